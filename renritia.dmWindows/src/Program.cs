using System;
using System.Windows.Forms;
using gLogger;
using renritia.Controllers;
using renritia.dmWindows.Controllers;
using renritia.Utilities;

namespace renritia.dmWindows
{
	static class Program
	{
		/// <summary>
		/// Modules, config\ and the remoting file are found in the working directory, so it is set
		/// to the exe's folder first. Reported errors and messages go to the log.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			dmGlobalEventController.BugsEvent += delegate(mBugsEventArgs args)
			{
				Logger.Write(args.Exception.ToString(), true, LogEvent.Exception);
			};
			dmGlobalEventController.MessageEvent += delegate(mMessageEventArgs args)
			{
				Logger.Write(args.Message, true, LogEvent.Information);
			};
			Application.Run(WindowController.MainWindow);
		}
	}
}
