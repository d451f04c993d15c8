/*
 * Reads and writes chart settings as an XML file in a config folder, and finds the largest and
 * smallest first Y value over a range of chart points. Settings are read from disk again on every
 * get, and any load failure falls back to the defaults.
 */
using renritia.Charts.Model.Settings;
using renritia.Components.Settings;
using renritia.Components.Store;
using renritia.Controllers;
using renritia.Interfaces;
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace renritia.Charts.Controllers
{
    internal static class dmChartController
    {
        private static string mChartSettingsFolder = "config";
        private static string mChartSettingsFile = "chart";

        /// <summary>
        /// Each get runs a fresh load, so two reads can return different objects and changes made
        /// to a returned object persist only after it is assigned back.
        /// </summary>
        public static mChartSettings ChartSettings
        {
            get
            {
                return LoadChartSettingsData();
            }
            set
            {
                DataController.SaveSettingsData(value, mChartSettingsFolder, mChartSettingsFile, mSettings.Extension);
            }
        }

        private static mChartSettings LoadChartSettingsData()
        {
            mChartSettings retValue = new mChartSettings();
            try
            {
                // The folder is created before the manager builds its file path and loads.
                DataController.CreateFolderIfNeed(mChartSettingsFolder);
                mSettingsManager settingsManager = new mSettingsManager(retValue, new mStoreXMLStrategy(), DataController.getSettingsFilePath(mChartSettingsFolder, mChartSettingsFile, mSettings.Extension));
                settingsManager.Load();
                retValue = (mChartSettings)(settingsManager.mSettingsObj);
                // A load that leaves no settings object yields the defaults rather than null.
                if (retValue == null){
                    retValue = mChartSettings.getDefault();
                }
            }
            catch (Exception e)
            {
                // Any load error is reported and then replaced by the defaults, so callers never
                // see the exception.
                dmGlobalEventController.NotifyBugs(e);
                retValue = mChartSettings.getDefault();
            }
            return retValue;
        }

        public static double FindMaxPointValue(DataPointCollection points, int start, int end)
        {
            // The scan is seeded with the start point, so a range where the loop never runs
            // returns that point's value.
            double max = points[start].YValues[0];
            // Max value
            for (int position = start; position < (end - 1); position++)
            {
                double pointValue = points[position].YValues[0];
                if (pointValue > max)
                {
                    max = pointValue;
                }
            }
            return max;
        }

        public static double FindMinPointValue(DataPointCollection points, int start, int end)
        {
            // As in the max search, the start point seeds the result.
            double min = points[start].YValues[0];
            // Min Value
            for (int position = start; position < (end - 1); position++)
            {
                double pointValue= points[position].YValues[0];
                if (pointValue < min)
                {
                    min = pointValue;
                }
            }
            return min;
        }
    }
}
