using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using renritia.Components;
using renritia.Components.Trade;
using renritia.Components.Settings;
using renritia.Controllers;
using renritia.Serialiazer;
using renritia.Interfaces;
using System.Drawing.Printing;

#region Microsoft Office Excel 12.0 Object Library
using ExApplication = Microsoft.Office.Interop.Excel.Application;
using ExWorkbook = Microsoft.Office.Interop.Excel.Workbook;
using ExWorkbooks = Microsoft.Office.Interop.Excel.Workbooks;
using ExWorksheet = Microsoft.Office.Interop.Excel.Worksheet;
using ExRange = Microsoft.Office.Interop.Excel.Range;
#endregion

namespace renritia.Modules.ChartModule.Controllers
{
    public static class ChartModuleController
    {

        #region print document fields

        private static dmCommunicationManager _communicationManager;

        private static PrintDocument mPrintDocument;

        private static StreamReader mPrintStreamReader;

        private static Font mPrintFont;

        private static PrintPreviewDialog mPrintPreviewDialog;
        
        #endregion

        #region Global methods

        /// <summary>
        /// Method for deleting all history data
        /// </summary>
        public static void DeleteHistory()
        {

            try
            {
                // deleting quotes file
                // on close if file open it spawns out an exception
                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show(ViewController.ResourceManager.GetString("DeleteQuestionText",
                            Modules.ChartModule.Properties.Resources.Culture), string.Empty,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    // Deletes the whole history folder with every file in it, recursively; the
                    // in-memory map is not cleared, so cached quotes remain until pulled.
                    string fileName = Path.Combine(Directory.GetCurrentDirectory(), HistoryFolder);
                    if (Directory.Exists(fileName))
                    {
                        Directory.Delete(fileName, true);
                    }
                }
            }
            catch (Exception exception)//here can be errors on deleting files while the application is build without errors.
            {
                dmGlobalEventController.NotifyBugs(exception);
            }
        }

        /// <summary>
        /// Метод удаляет историю.
        /// </summary>
        /// <param name="inFinanceInstrument">Финансовый инструмент</param>
        /// <param name="inTimeFrame">Период</param>
        public static void DeleteHistory(FinanceInstrument inFinanceInstrument, TimeFrame inTimeFrame)
        {
            try
            {
                string historyDirectory = Path.Combine(Directory.GetCurrentDirectory(), HistoryFolder);
                // The file name must follow the same "{ShortName}_{TimeFrame}.{Extension}" pattern
                // as getHistoryFilePath, or this deletes nothing.
                string historyFileName = Path.Combine(historyDirectory, string.Format(@"{0}_{1}.{2}", inFinanceInstrument.ShortName,
                        inTimeFrame.ToString(), CandleDataStorageDevice.Extension));               
                if (File.Exists(historyFileName))
                {
                    File.Delete(historyFileName);
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        #endregion

        #region history application methods

        /// <summary>
        /// Метод создаёт папку для истории и отчётов, если её нет
        /// </summary>
        public static void CreateFolderIfNeed(string inFolderName)
        {
            // The path is built relative to the current working directory, so changing the working
            // directory at runtime moves where history and reports are read and written.
            string fileName = string.Format(@"{0}\{1}\", Directory.GetCurrentDirectory(), inFolderName);
            if (!Directory.Exists(fileName))
            {
                Directory.CreateDirectory(fileName);
            }
        }

        /// <summary>
        /// Method returns history files path 
        /// </summary>
        /// <param name="inFI"></param>
        /// <param name="inTF"></param>
        /// <returns></returns>
        public static string getHistoryFilePath(FinanceInstrument inFI, TimeFrame inTF)
        {
            string historyFile = string.Format(@"{0}\{1}\{2}_{3}.{4}",
                    Directory.GetCurrentDirectory(), HistoryFolder, inFI.ShortName, inTF.ToString(),
                    CandleDataStorageDevice.Extension);
            return historyFile;
        }

        /// <summary>
        /// Этод мето загружает списки котировок по всем таймфреймам на выбранный инструмениар
        /// </summary>
        /// <param name="inFinanceInstrument"></param>
        /// <param name="inTimeFrame"></param>
        /// <returns> Сслыку на список котировок</returns>
        public static CandleDataStorageDevice LoadChartData(FinanceInstrument fi, TimeFrame tf)
        {
            // Checks map for requested pair {financial instrument - time-frame}.             
            CandleDataStorageDevice result = getCSD(fi, tf);           
            if (result != null)
            {
                // The cached instance stays owned by the map, so callers get a clone they may
                // change; only pullCSD hands out the cached object itself and drops it from the
                // map.
                return result.Clone(); //Map do not distribute its own data!!!
            }

            result = new CandleDataStorageDevice();
            try
            {
                CreateFolderIfNeed(HistoryFolder);
                string historyFile = getHistoryFilePath(fi, tf);
                if (File.Exists(historyFile))//если файл существует читаем его
                {
                    IQuotesSerializable deserializer = new QuotesSerializer(historyFile);
                    result.CandleDataList.AddRange(deserializer.Read()); 
                }
                // The cache entry is added even when no history file exists, so an empty device is
                // cached and later loads return clones of it instead of reading the disk again.
                lock (csdDict)
                {
                    // Dictionary.Add throws if another thread cached the same key between the
                    // getCSD check and here; the exception is reported through NotifyBugs and the
                    // freshly loaded device is still returned, just not cached.
                    csdDict.Add(generateCSDKey(fi, tf), result);
                }
                result = result.Clone(); //Map do not distribute its own data!!!
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            return result;

        }//method LoadChartData

        /// <summary>
        /// Этод мето сохраняет списки котировок по всем таймфреймам на выбранный инструмениар
        /// </summary>
        /// <param name="inFinanceInstrument"></param>
        /// <param name="inTimeFrame"></param>
        public static void SaveChartData(FinanceInstrument fi, TimeFrame tf, CandleDataStorageDevice csd)
        {
            try
            {
                CreateFolderIfNeed(HistoryFolder);//СОздаёт папку с историей если её нет
                IQuotesSerializable serializer = new QuotesSerializer(getHistoryFilePath(fi, tf));
                serializer.Write(csd.CandleDataList);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
          


        }//method SaveChartData

        /// <summary>
        /// Returns requested CandleDataStorageDevice from the repository and removes it
        /// from the map after.
        /// </summary>
        public static CandleDataStorageDevice pullCSD(FinanceInstrument fi, TimeFrame tf)
        {
            CandleDataStorageDevice csd;           
            // getCSD takes the same lock again; this works because C# lock is re-entrant on the
            // same thread, and holding it across both steps keeps another thread from adding the
            // key between the read and the removal.
            lock (csdDict)
            {
                csd = getCSD(fi, tf);
                // Remove on a missing key returns false without throwing, so pulling an uncached
                // pair yields null and leaves the map unchanged.
                csdDict.Remove(generateCSDKey(fi, tf));                
            }                        
            return csd;
        }

        /// <summary>
        /// Converts {fi} and {tf} into string key   
        /// </summary>
        /// <returns></returns>
        private static string generateCSDKey(FinanceInstrument fi, TimeFrame tf) { return fi.ShortName + "_" + tf.ToString(); }

        /// <summary>
        /// Uses in-lock operations cause otherwise exists chance of exceptions 
        /// while removing value from the dictionary while reading. 
        /// </summary>
        /// <param name="fi">Finance instrument</param>
        /// <param name="tf">Time frame</param>
        /// <returns></returns>
        private static CandleDataStorageDevice getCSD(FinanceInstrument fi, TimeFrame tf)
        {
            try
            {
                CandleDataStorageDevice csd = null;
                string key = generateCSDKey(fi, tf);
                lock (csdDict)
                {
                    // Checking ContainsKey before TryGetValue keeps the null return path for a
                    // missing key; TryGetValue alone would also leave csd null.
                    if (csdDict.ContainsKey(key))
                    {
                        csdDict.TryGetValue(key, out csd);
                        return csd;
                    }                    
                }
            } catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
           return null;
        }
        #endregion

        #region toString
        /// <summary>
        /// Method converts a report list into  a serialized list of report strings. 
        /// </summary>
        /// <param name="inReportResultList"></param>
        /// <returns></returns>
        public static string GetReportToStringText(List<ReportResult> inReportResultList)
        {

            string reportString = "ID\tExpert\tOpenDate\t\t\t\tOpenPrice\tForecast\tCloseDate\t\t\t\tClosePrice\t\tLot\tVolume\t\tBrokerage\tMargin\tProfit\n---------------\n";
            double totalProfit = 0;
            foreach (ReportResult reportResult in inReportResultList)
            {
                // IndexOf scans the list for each item, so numbering is quadratic in the list
                // length and gives the first match's position when the same ReportResult appears
                // twice.
                reportString += (inReportResultList.IndexOf(reportResult) + 1).ToString() + "\t"
                    + reportResult.ExpertNumber.ToString() + "\t\t" + reportResult.OpenDate + "\t\t"
                    + reportResult.OpenPrice + "\t\t" + reportResult.Forecast + "\t\t";
                // One extra tab for an up forecast keeps the following columns aligned, since its
                // text prints shorter than the other forecast value.
                if (reportResult.Forecast == ForecastType.Buy)
                {
                    reportString += "\t";
                }
                reportString += "" + reportResult.CloseDate + "\t\t" + reportResult.ClosePrice + "\t\t";
                // A close price of zero prints as the single character "0", so an extra tab pads
                // that column back into alignment.
                if (reportResult.ClosePrice == 0)
                {
                    reportString += "\t";
                }
                // Volume is lot times open price rounded to two places, e.g. lot 2 at price
                // 1.23456 gives 2.47.
                reportString += "" + reportResult.Lot + "\t\t" + Math.Round(reportResult.Lot * reportResult.OpenPrice, 2) + "\t\t"
                                + reportResult.Brokerage + "\t\t\t" + reportResult.Margin + "\t\t\t" + Math.Round(reportResult.Profit, 2) + "\n";

                // The total sums unrounded profits and rounds once at the end, so it may differ
                // from the sum of the printed rounded values.
                totalProfit += reportResult.Profit;
            }

            reportString += "--------------\nTotal Profit:\t" + Math.Round(totalProfit, 2);
            return reportString;
        }

        #endregion

        #region raports to file

        /// <summary>
        /// This method saves report to disk and opens it to view.
        /// </summary>
        /// <param name="inReportResultList">Input parameter.</param>
        public static void SaveReport(List<ReportResult> inReportResultList, string inFileName)
        {
            SaveToFile(GetReportToStringText(inReportResultList), inFileName);

            // SaveToFile reports its own errors and does not throw, so the existence check is what
            // keeps Process.Start from opening a file that was never written.
            if (File.Exists(inFileName))
            {
                // Open the text file with its associated application. A failed opener is reported,
                // so print and preview still get the saved file.
                try
                {
                    System.Diagnostics.Process.Start(inFileName);
                }
                catch (Exception exception)
                {
                    dmGlobalEventController.NotifyBugs(exception);
                }
            }
        }

        /// <summary>
        /// Method save text to file.
        /// </summary>
        /// <param name="inText">Text.</param>
        /// <param name="inFileName">FileName.</param>
        public static void SaveToFile(string text, string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    // ASCII encoding turns every non-ASCII character, such as localized text, into
                    // '?'.
                    Byte[] info = new System.Text.ASCIIEncoding().GetBytes(text);
                    fs.Write(info, 0, info.Length);
                    fs.Close();
                }
            }
            catch (Exception exception)
            {
                dmGlobalEventController.NotifyBugs(exception);
            }
        }

        /// <summary>
        /// Свойство возвращает путь к папке с отчётами.
        /// </summary>
        public static string GetReportDirectorySource
        {
            get
            {
                // This is the folder used for generated report names; it is created when missing.
                CreateFolderIfNeed(DataController.reportFolder);
                return Directory.GetCurrentDirectory() + @"\reports";
            }
        }
        #endregion
        #region print methods
        /// <summary>
        /// Выводит окно предварительного просмотра.
        /// </summary>
        public static void PrintPreview(List<ReportResult> inReportResultList, string inFileName)
        {

            PrintDocument pd;

            if ((pd = GetPrintDocument(inReportResultList, inFileName)) != null)
            {
                PrintPreviewDialog.Document = pd;
                PrintPreviewDialog.ShowDialog();
            }

        }//method PrintPreview

        /// <summary>
        /// Returns print preview dialog               
        /// </summary>
        /// <returns></returns>
        private static PrintPreviewDialog getPrintPreviewDialog()
        {
            return new PrintPreviewDialog()
            {
                ClientSize = new System.Drawing.Size(400, 300),
                Location = new System.Drawing.Point(29, 29),
                MinimumSize = new System.Drawing.Size(375, 250),
                UseAntiAlias = true
            };
        }
        /// <summary>
        /// Выводит отчёт на печать.
        /// </summary>
        public static void PrintReport(List<ReportResult> inReportResultList, string inFileName)
        {

            PrintDocument pd;

            if ((pd = GetPrintDocument(inReportResultList, inFileName)) != null)
            {
                pd.Print();
            }

        }//method PrintReport

        /// <summary>
        /// Метод возвращает документ для печати отчёта
        /// </summary>
        /// <param name="inReportResultList"></param>
        /// <returns></returns>
        private static PrintDocument GetPrintDocument(List<ReportResult> inReportResultList, string inFileName)
        {
            PrintDocument pd = new PrintDocument();

            try
            {
                // Only an empty string selects a generated name; a null file name is passed on and
                // fails inside SaveReport.
                if (inFileName == string.Empty)
                {
                    // A new Guid per call gives each auto-named report its own file, so repeated
                    // prints never overwrite each other.
                    inFileName = Path.Combine(GetReportDirectorySource,
                        string.Format("report_{0}.txt", Guid.NewGuid().ToString()));
                }

                //Сохраняем отчёт
                SaveReport(inReportResultList, inFileName);
                //проверяем существует ли файл
                if (!File.Exists(inFileName))
                {
                    return null;
                }

                // The reader is shared static state that pd_PrintPage consumes line by line; a
                // second print started before the first finishes replaces it, and the old reader
                // is not disposed here.
                PrintStreamReader = new StreamReader(inFileName);//создаём экземпляр класса

                //подключаем событие обработки печатаемой страницы
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

                // Each printing pass reads the report from its start and closes the file when done.
                pd.BeginPrint += delegate
                {
                    if (PrintStreamReader != null) PrintStreamReader.Dispose();
                    PrintStreamReader = new StreamReader(inFileName);
                };
                pd.EndPrint += delegate
                {
                    if (PrintStreamReader != null) PrintStreamReader.Dispose();
                    PrintStreamReader = null;
                };
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            // If an exception occurs before the handler is attached, a document with no PrintPage
            // handler is still returned.
            return pd;
        }//method GetPrintDocument
       
        /// <summary>
        /// Обработчик события печати страницы.
        /// </summary>
        private static void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            float YPos = 0;
            int count = 0;

            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            string line = null;

            //Calculate the amount of lines for one page
            float linesPerPage = e.MarginBounds.Height / PrintFont.GetHeight(e.Graphics);

            // Print each line of the file.
            while (count < linesPerPage)
            {
                //read line by line
                line = PrintStreamReader.ReadLine();
                // End of file ends the page early; line stays null so HasMorePages stays false and
                // printing stops.
                if (line == null)
                {
                    break;
                }

                //increase for one line
                YPos = topMargin + count * PrintFont.GetHeight(e.Graphics);

                //print line
                e.Graphics.DrawString(line, PrintFont, Brushes.Black, leftMargin, YPos, new StringFormat());

                count++;
            }

            // for multi pages print
            if (line != null)
            {
                e.HasMorePages = true;
            }
        }//method pd_PrintPage

        #endregion

        #region export to Excel

        public static void ExportToExcel(List<ReportResult> inReportResultList, int inColumnsCount)
        {
            try
            {
                // Инициализация объекта Missing.Value для всех незаполненных параметров
                object oMissing = System.Reflection.Missing.Value;

                // Запустить Excel и получить интерфейс Application
                ExApplication ExcelApp = new ExApplication();

                // Сделать Excel видимым
                ExcelApp.Visible = true;

                // Количество листов в рабочей книге
                ExcelApp.SheetsInNewWorkbook = 3;

                // Добавить рабочую книгу
                ExcelApp.Workbooks.Add(Type.Missing);

                // Получить коллекцию рабочих книг
                ExWorkbooks workbooks = ExcelApp.Workbooks;

                // Добавить рабочую книгу
                ExWorkbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                // Получить коллекцию листов в рабочей книге
                // З.Ы. Наименование первого листа "Лист1" (можно получить через узел Application.get_Item)
                ExWorksheet firstWorksheet = (ExWorksheet)workbook.ActiveSheet; // рабочий лист (первый)

                // получить диапазон начиная с левой верхней ячейки
                // количество строк и столбцов (вообще в Excel-листе)
                // для примера 1 - 1 таблица
                int rows = inReportResultList.Count + 2;
                // The header and totals write fixed columns up to index 12, so inColumnsCount
                // below 13 throws an index error that is reported and no data is written.
                int cols = inColumnsCount;

                // The range spans the header, one row per result and a totals row, which is why
                // rows is Count + 2.
                ExRange range = firstWorksheet.get_Range("A1", oMissing).get_Resize(rows, cols);
                // вывод данных в диапазон
                object[,] data = new object[rows, cols];
                data[0, 0] = "Number";
                data[0, 1] = "Expert";
                data[0, 2] = "Open date";
                data[0, 3] = "Open price";
                data[0, 4] = "Forecast";
                data[0, 5] = "Close date";
                data[0, 6] = "Close price";
                data[0, 7] = "Amount";
                data[0, 8] = "Volume";
                data[0, 9] = "Brokerage";
                data[0, 10] = "Margin";
                data[0, 11] = "WarrantyProvision";
                data[0, 12] = "Profit";

                int rowIndex = 1;
                double k = 0;

                foreach (ReportResult reportResult in inReportResultList)
                {
                    data[rowIndex, 0] = rowIndex.ToString();
                    data[rowIndex, 1] = reportResult.ExpertNumber.ToString();
                    data[rowIndex, 2] = reportResult.OpenDate.ToString();
                    data[rowIndex, 3] = reportResult.OpenPrice.ToString();
                    data[rowIndex, 4] = reportResult.Forecast.ToString();
                    data[rowIndex, 7] = reportResult.Lot.ToString();
                    data[rowIndex, 8] = Math.Round(reportResult.Lot * reportResult.OpenPrice, 2).ToString();
                    data[rowIndex, 9] = reportResult.Brokerage.ToString();
                    data[rowIndex, 10] = reportResult.Margin.ToString();
                    data[rowIndex, 11] = string.Format("{0}%", reportResult.WarrantyProvision.ToString());
                    // DateTime.MinValue marks a trade that is not closed, so its close date, close
                    // price and profit cells stay blank.
                    if (reportResult.CloseDate == DateTime.MinValue)
                    {
                        data[rowIndex, 5] = string.Empty;
                        data[rowIndex, 6] = string.Empty;
                        data[rowIndex, 12] = string.Empty;
                    }
                    else
                    {
                        data[rowIndex, 5] = reportResult.CloseDate.ToString();
                        data[rowIndex, 6] = reportResult.ClosePrice.ToString();
                        data[rowIndex, 12] = Math.Round(reportResult.Profit, 2).ToString();
                    }

                    // Profit of open trades is still added to the total even though their profit
                    // cell is left blank.
                    k += reportResult.Profit;
                    rowIndex++;
                }
                data[rowIndex, 7] = string.Format("{0}:", ViewController.ResourceManager.GetString("Report_TotalVolumeText",
                            ChartModule.Properties.Resources.Culture));
                data[rowIndex, 8] = Math.Round(DataController.GetFinalVolume(inReportResultList), 2).ToString();
                data[rowIndex, 9] = Math.Round(DataController.GetFinalBrokerage(inReportResultList), 2).ToString();
                data[rowIndex, 10] = Math.Round(DataController.GetFinalMargin(inReportResultList), 2).ToString();
                data[rowIndex, 11] = string.Format("{0}:", ViewController.ResourceManager.GetString("Report_TotalProfitText",
                            ChartModule.Properties.Resources.Culture));
                data[rowIndex, 12] = Math.Round(k, 2).ToString();

                // Writing the whole array in one call sends all cells to Excel at once instead of
                // one interop call per cell.
                range.set_Value(oMissing, data);
            }
            catch (Exception exception)
            {
                dmGlobalEventController.NotifyBugs(exception);
            }
        }

        #endregion

        #region properties

        public static dmCommunicationManager CommunicationManager
        {
            get { return _communicationManager; }
            set { _communicationManager = value; }
        }

        //свойство класса StreamReader
        private static StreamReader PrintStreamReader
        {
            get
            {
                return mPrintStreamReader;
            }
            set
            {
                mPrintStreamReader = value;
            }
        }

        //свойство позволяжщее задать или вернуть шрифт для печати
        private static Font PrintFont
        {
            get
            {
                if (mPrintFont == null)
                {
                    // The font is created once on first use and kept for every later print.
                    mPrintFont = new Font("Arial", 10);
                }
                return mPrintFont;
            }
            set
            {
                mPrintFont = value;
            }
        }

        //свойство возвращающее окно предварительного просмотра
        private static PrintPreviewDialog PrintPreviewDialog
        {
            get
            {
                // The preview dialog is created once and reused, so every preview shows in the
                // same window and its size settings apply only the first time.
                if (mPrintPreviewDialog == null) mPrintPreviewDialog = getPrintPreviewDialog();
                return mPrintPreviewDialog;
            }
        }

        private static Dictionary<string, CandleDataStorageDevice> _csdDict;

        private static Dictionary<string, CandleDataStorageDevice> csdDict
        {
            // The map is created on first access; the null check is outside any lock, so first use
            // from several threads at once could create separate dictionaries.
            get { return _csdDict ?? (_csdDict = new Dictionary<string, CandleDataStorageDevice>()); }
        }

        private static string HistoryFolder = "history";

        #endregion
    }
}
