// Stand-in for the forecast server's host program (not available): publishes the stand-in
// CommunicationController over .NET Remoting and runs until stopped.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace renritia.Stubs.ForecastServer
{
    public static class Program
    {
        public const int Port = 50700;
        public const string Uri = "CommunicationController";

        /// <summary>
        /// Usage: renritia.Stubs.ForecastServer.exe DATA_FOLDER. Serves tcp://127.0.0.1:50700/CommunicationController.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: renritia.Stubs.ForecastServer.exe DATA_FOLDER");
                return 2;
            }
            Host(new CommunicationController(args[0]), Port);
            Console.WriteLine("forecast server stand-in: tcp://127.0.0.1:{0}/{1}, data {2}", Port, Uri, args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Publishes the server as the well-known Singleton on a TcpChannel bound to 127.0.0.1.
        /// Full type filtering lets clients pass their callback delegates for ForecastNotificationsEvent.
        /// </summary>
        public static TcpChannel Host(CommunicationController inServer, int inPort, string inUri = Uri)
        {
            IDictionary props = new Hashtable();
            props["port"] = inPort;
            props["bindTo"] = "127.0.0.1";
            props["name"] = "ForecastServer" + inPort;
            BinaryServerFormatterSinkProvider serverSink = new BinaryServerFormatterSinkProvider();
            serverSink.TypeFilterLevel = TypeFilterLevel.Full;
            TcpChannel channel = new TcpChannel(props, new BinaryClientFormatterSinkProvider(), serverSink);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(inServer, inUri, typeof(CommunicationController));
            return channel;
        }
    }
}
