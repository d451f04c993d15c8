/*
 * Appends lines of text to log files under the current working directory. Every shorter Write
 * overload forwards to the six-argument one, filling in defaults from the static fields: folder
 * "logs", base name "glog", no event subfolder and no period suffix. The six-argument overload
 * builds the folder path, creates any missing folders, picks the file name by period, can prefix
 * the time, and appends the line as UTF-8. Any exception is printed to the console instead of
 * being thrown.
 */
using System;
using System.IO;
using System.Text;

namespace gLogger
{
    public enum LogEvent
    {
       None,Exception,Information,Warning
    }

    public enum LogPeriod
    {
        None, Day,Month,Year
    }

    public static class Logger
    {
        private static string mExtension = ".log";
        private static string mSplit = "_";
        private static string mDirectory = "logs";
        private static string mLofFile = "glog";

        public static void Write(string inText)
        {
            // Only this overload turns the time prefix on by default; the others pass addDate
            // through.
            Write(inText, true, LogEvent.None, LogPeriod.None, mDirectory, mLofFile);
        }


        public static void Write(string inText, bool addDate)
        {
            Write(inText, addDate, LogEvent.None, LogPeriod.None, mDirectory, mLofFile);
        }

        public static void Write(string inText, bool addDate, LogEvent inEvent)
        {
            Write(inText, addDate, inEvent, LogPeriod.None, mDirectory, mLofFile);
        }

        public static void Write(string inText, bool addDate, LogEvent inEvent, LogPeriod inPeriod)
        {
            Write(inText, addDate, inEvent, inPeriod, mDirectory, mLofFile);
        }

        public static void Write(string inText, bool addDate, LogEvent inEvent, LogPeriod inPeriod, string inPath)
        {
            Write(inText, addDate, inEvent, inPeriod, inPath, mLofFile);
        }

        public static void Write(string inText, bool addDate, LogEvent inEvent, LogPeriod inPeriod, string inPath, string inLogFileName)
        {

            try
            {
                // The folder is always taken relative to the current directory, joined with a
                // backslash.
                inPath = Directory.GetCurrentDirectory() + "\\" + inPath;
                mCreateDirectory(inPath);

                inLogFileName = GetLogFileName(inLogFileName, inPeriod);

                // A non-None event adds a subfolder named after the enum value, such as
                // "logs\Warning\"; None writes straight into the base folder.
                inPath += (inEvent == LogEvent.None) ? "\\" : "\\" +  inEvent.ToString() + "\\";
                mCreateDirectory(inPath);

                string path = inPath + inLogFileName;

                if (addDate)
                {
                    // Only the time of day is added, so the date shows only through a period
                    // suffix in the file name.
                    inText = DateTime.Now.ToLongTimeString() + "\t" + inText;
                }

                inText += "\r\n";

                // FileMode.Append creates the file if it is missing and writes after any existing
                // content.
                using (FileStream sw = new FileStream(path, FileMode.Append, FileAccess.Write))
                {
                    var b = Encoding.UTF8.GetBytes(inText);

                    sw.Write(b, 0, b.Length);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }
        }

        private static string GetLogFileName(string inLogFileName, LogPeriod inPeriod)
        {
            string result = inLogFileName;
            // The parts are not zero-padded and run day, month, year, so Day on day 5 of month 3
            // gives "glog_5_3_" followed by the year, then ".log".
            switch (inPeriod)
            {
                case LogPeriod.Day:
                    result += mSplit + DateTime.Now.Day + mSplit + DateTime.Now.Month + mSplit + DateTime.Now.Year;
                    break;
                case LogPeriod.Month:
                    result += mSplit + DateTime.Now.Month + mSplit + DateTime.Now.Year;
                    break;
                case LogPeriod.Year:
                    result += mSplit + DateTime.Now.Year;
                    break;
            }
            result += mExtension;
            return result;
        }


        private static void mCreateDirectory(string inPath)
        {
            if (!Directory.Exists(inPath))
            {
                Directory.CreateDirectory(inPath);
            }
        }

        private static void mCreateFile(string inPath)
        {
            if (!File.Exists(inPath))
            { 
                File.Create(inPath);
            }
        }
    }
}
