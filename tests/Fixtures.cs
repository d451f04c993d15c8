using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Utilities;

namespace renritia.Tests
{
    /// <summary>
    /// What the test fixtures share: a copy of the server stand-in's sample data, the one
    /// dmCommunicationManager pointed at a published stand-in, the sample account's sign-in, a UI
    /// thread that pumps messages as the client's does, and private members of the forms.
    /// </summary>
    static class Fixtures
    {
        /// <summary>A new temp folder holding a copy of stubs/ForecastServer/sample.</summary>
        public static string CopySample(string inName)
        {
            string folder = Path.Combine(Path.GetTempPath(), "renritia-" + inName + "-" + Guid.NewGuid().ToString("N"));
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "ForecastServer", "sample");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(folder, file.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return folder;
        }

        /// <summary>The process's one manager, pointed at the stand-in published on this port and URI.</summary>
        public static dmCommunicationManager ManagerAt(int inPort, string inUri)
        {
            return dmCommunicationManager.getController((ICommunicationController)Activator.GetObject(typeof(ICommunicationController), "tcp://127.0.0.1:" + inPort + "/" + inUri));
        }

        /// <summary>The sample's account 100001 with its password.</summary>
        public static mAuthEventArgs DemoAuth()
        {
            return new mAuthEventArgs { Login = 100001, CryptHash = DataController.getCryptHashForPlainLogin("100001", "demo2026") };
        }

        /// <summary>
        /// Starts an STA thread that runs inStart (if any) and then pumps messages; gives the
        /// control through which work is invoked on it.
        /// </summary>
        public static Control StartUiThread(Action inStart)
        {
            Control ui = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                ui = new Control();
                IntPtr handle = ui.Handle;
                if (inStart != null) inStart();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }

        /// <summary>Runs inAction on inUi's thread and waits for it; its exception is thrown here.</summary>
        public static void OnUi(Control inUi, Action inAction)
        {
            Exception error = null;
            inUi.Invoke((MethodInvoker)delegate { try { inAction(); } catch (Exception e) { error = e; } });
            if (error != null) throw new Exception("on the UI thread", error);
        }

        public static T OnUi<T>(Control inUi, Func<T> inFunc)
        {
            T result = default(T);
            OnUi(inUi, () => { result = inFunc(); });
            return result;
        }

        /// <summary>The control of this name anywhere inside inParent.</summary>
        public static T Find<T>(Control inParent, string inName) where T : Control
        {
            return (T)inParent.Controls.Find(inName, true)[0];
        }

        /// <summary>A field or property of any access, declared by the object's type or a base.</summary>
        public static T Get<T>(object inObject, string inName)
        {
            for (Type t = inObject.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(inName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(inObject);
                PropertyInfo property = t.GetProperty(inName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (property != null) return (T)property.GetValue(inObject);
            }
            throw new MissingMemberException(inObject.GetType().Name, inName);
        }
    }
}
