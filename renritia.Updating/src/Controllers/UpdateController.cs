using renritia.Updating.Model;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Store;
using System;
using System.Collections.Generic;
using System.IO;

namespace renritia.Updating.Controllers
{
    public static class UpdateController
    {
        #region Public Fields

        public const string mScenarioFolder = "update";
        public const string mScenarioFile = "upd";

        #endregion Public Fields

        #region Public Methods

        public static string getScenarioFilePath()
        {
            //Path
            string strFullPath = string.Format
                ("{0}\\{1}\\{2}.{3}",
                Directory.GetCurrentDirectory(), mScenarioFolder, mScenarioFile, Scenario.Extension);
            return strFullPath;
        }

        /// <summary>
        /// Resolves inFolderName against the current working directory; a folder that already
        /// exists is left as it is.
        /// </summary>
        public static void CreateFolderIfNeed(string inFolderName)
        {
            string strFileDestDir = string.Format
                ("{0}\\{1}\\",
                Directory.GetCurrentDirectory(), inFolderName);
            if (!Directory.Exists(strFileDestDir))
            {
                Directory.CreateDirectory(strFileDestDir);
            }
        }

        public static Scenario LoadScenarioData()
        {
            Scenario scenario = new Scenario();
            try
            {
                CreateFolderIfNeed(mScenarioFolder);
                UpdateScenarioStoreManager store = new UpdateScenarioStoreManager
                    (scenario, new mUpdateStoreXMLStrategy(), getScenarioFilePath());
                store.Load();

                // If the file is missing or cannot be parsed, the XML strategy yields null and
                // this cast passes the null through, so the method returns null; the new empty
                // Scenario is returned only when an exception is thrown before this line.
                scenario = (Scenario)store.ScenarioObj;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return scenario;
        }

        public static void SaveScenarioData(Scenario inScenario)
        {
            try
            {
                CreateFolderIfNeed(mScenarioFolder);
                // Saving replaces the whole file with the serialized inScenario.
                UpdateScenarioStoreManager store = new UpdateScenarioStoreManager
                    (inScenario, new mUpdateStoreXMLStrategy(), getScenarioFilePath());
                store.Save();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #region Update Content

        public static void LogException(OperationFactory inOperation, Exception inException)
        {
            try
            {
                //Log File Path
                String strLogDir = Path.Combine(Directory.GetCurrentDirectory(), "log");
                if (!Directory.Exists(strLogDir)) Directory.CreateDirectory(strLogDir);

                String strLogFile = Path.Combine(strLogDir, "updatelog.txt");

                //Write log to File
                using (StreamWriter sw = new StreamWriter(strLogFile, true))
                {
                    sw.Write(String.Format("File: {0}, Operation: {1}, Exception: {2}",
                        inOperation.fsItem.GetSourcePath(),
                        inOperation.OperationType.ToString(),
                        inException.Message));
                    sw.Close();
                }
            }
            catch //Cannot log error of error
            { }
        }

        /// <summary>
        /// Returns the file's last write time, not its creation time; when FileInfo throws, for
        /// instance on an invalid path, DateTime.MinValue comes back instead.
        /// </summary>
        public static DateTime getFileCreationDate(string inSourceFile)
        {
            try
            {
                return new FileInfo(inSourceFile).LastWriteTime;
            }
            catch
            { }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns a new list holding the same operation objects, so changes to those objects show
        /// in the scenario.
        /// </summary>
        public static List<OperationFactory> GetOperationListByType(Scenario inScenario, OperationType inOperationType)
        {
            return (inScenario.OperationList.FindAll(
                delegate(OperationFactory item) { return (item.OperationType == inOperationType); }));
        }

        /// <summary>
        /// Removes matches in place from the scenario's own list; the method never reassigns the
        /// ref parameter.
        /// </summary>
        public static void ClearFromOperationType(OperationType inOperationType, ref Scenario outScenario)
        {
            outScenario.OperationList.RemoveAll(
                delegate(OperationFactory item) { return (item.OperationType == inOperationType); });
        }

        #endregion Update Content

        #endregion Public Methods
    }
}
