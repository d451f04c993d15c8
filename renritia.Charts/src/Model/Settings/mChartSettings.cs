using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

using renritia.Components;
using renritia.Components.Settings;

namespace renritia.Charts.Model.Settings
{
    /// <summary>
    /// XmlInclude lists the enum types so the serializer knows them when these settings are written
    /// to or read from XML.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ChartQuolity))]
    [XmlInclude(typeof(TimeFrame))]
    [XmlInclude(typeof(SeriesChartType))]
    [XmlInclude(typeof(ChartColorPalette))]
    public class mChartSettings : mSettings
    {
        public mChartSettings(){ }

        /// <summary>
        /// Shallow copy: every member is a value type, so a copy can be edited without touching the
        /// source settings.
        /// </summary>
        public mChartSettings Clone() { return (mChartSettings)MemberwiseClone(); }

        /// <summary>
        /// Builds a fresh object on each call, so callers may change the result freely; every
        /// visibility switch starts on.
        /// </summary>
        public static mChartSettings getDefault()
        {
            return new mChartSettings//Считываемый объект
            {
                ColorQuotes = System.Drawing.Color.Black.ToArgb(),
                ColorFunds = System.Drawing.Color.Maroon.ToArgb(),//Цвет шкалы фондовых индексов
                ColorStripes = System.Drawing.Color.LightSteelBlue.ToArgb(),//Цвет полосок фона графика
                ColorBack = System.Drawing.Color.FromArgb(211, 223, 240).ToArgb(),//Цвет фона графика
                ColorAxisX = System.Drawing.Color.Black.ToArgb(),
                ColorAxisX2 = System.Drawing.Color.Black.ToArgb(),
                ColorAxisY = System.Drawing.Color.Black.ToArgb(),
                ColorAxisY2 = System.Drawing.Color.Black.ToArgb(),

                ColorBorder = System.Drawing.Color.FromArgb(26, 59, 105).ToArgb(),//Цвет границ графика

                ColorTitle = System.Drawing.SystemColors.ActiveCaption.ToArgb(),//Цвет текста заголовка графика
                ColorGridX = System.Drawing.Color.Gray.ToArgb(),//Цвет сетки по оси Х
                ColorGridY = System.Drawing.Color.Gray.ToArgb(),//Цвет сетки по оси Y

                Palette = ChartColorPalette.Chocolate,
                SeriesChartType = SeriesChartType.Stock,//Тип отображения цен на фонд. инструмент
                
                TimeFrame = TimeFrame.M1,
                ChartQuolity = ChartQuolity.High,
                
                IsForecastsShow = true,//Отображать прогнозные цены?
                IsTitleShow = true,//Отображать строку заголовка?
                IsLegendShow = true,//Отображать условные обозначения?
                IsDescriptionsShow = true,//Отображать подписи осей?
                IsGridXShow = true,//Отображать сетку по оси X ?
                IsGridYShow = true,//Отображать сетку по оси Y ?
                IsStripesShow = true//Отображать полоски фона?
            };
        }
        //Цвета 
        public int ColorQuotes { get; set; }//Цвет цен на фонд. инструмент
        /// <summary>
        /// Colours are stored as ARGB integers from Color.ToArgb so they serialize as plain
        /// numbers; restore them with Color.FromArgb. For example, FromArgb(211, 223, 240) has
        /// alpha 255, giving 0xFFD3DFF0.
        /// </summary>
        public int ColorFunds { get; set; }
        public int ColorStripes { get; set; }
        public int ColorBack { get; set; }
        /// <summary>
        /// Not set in getDefault, so the default is zero, which is fully transparent black.
        /// </summary>
        public int ColorLines { get; set; }
        public int ColorAxisX { get; set; }
        public int ColorAxisX2 { get; set; }
        public int ColorAxisY { get; set; }
        public int ColorAxisY2 { get; set; }
        public int ColorBorder { get; set; }
        public int ColorTitle { get; set; }
        public int ColorGridX { get; set; }
        public int ColorGridY { get; set; }
        /// <summary>
        /// Applied together with the individual colours above.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public SeriesChartType SeriesChartType { get; set; }//Тип отображения цен на фонд. инструмент
        public TimeFrame TimeFrame { get; set; }
        public bool IsForecastsShow { get; set; }//Отображать прогнозные цены?
        public bool IsTitleShow { get; set; }//Отображать строку заголовка?
        public bool IsLegendShow { get; set; }//Отображать условные обозначения?
        public bool IsDescriptionsShow { get; set; }//Отображать подписи осей?
        public bool IsGridXShow { get; set; }//Отображать сетку по оси X ?
        public bool IsGridYShow { get; set; }//Отображать сетку по оси Y ?
        public bool IsStripesShow { get; set; }//Отображать полоски фона?
        /// <summary>
        /// Defaults to HIGH in getDefault.
        /// </summary>
        public ChartQuolity ChartQuolity { get; set; }
    }
}
