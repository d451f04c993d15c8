// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. A series, its points and data binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A named list of points drawn in one chart area against the primary or secondary Y axis.</summary>
    public class Series : ChartNamedElement
    {
        private string mChartArea = string.Empty;
        private SeriesChartType mChartType = SeriesChartType.FastLine;
        private Color mColor = Color.Empty;
        private Color mBorderColor = Color.Empty;
        private int mBorderWidth = 1;
        private string mCustomProperties = string.Empty;
        private bool mIsXValueIndexed;
        private ChartValueType mXValueType = ChartValueType.Auto;
        private AxisType mYAxisType = AxisType.Primary;
        private int mYValuesPerPoint = 1;
        private string mLegend = string.Empty;
        private bool mEnabled = true;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>Name of the chart area; empty means the first area.</summary>
        public string ChartArea
        {
            get { return mChartArea; }
            set { mChartArea = value ?? string.Empty; Changed(); }
        }

        public SeriesChartType ChartType
        {
            get { return mChartType; }
            set { mChartType = value; Changed(); }
        }

        /// <summary>Line, bar or body colour; when empty the chart palette gives one.</summary>
        public Color Color
        {
            get { return mColor; }
            set { mColor = value; Changed(); }
        }

        /// <summary>Outline and wick colour of candlesticks; when empty Color is used.</summary>
        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Changed(); }
        }

        /// <summary>Pen width in pixels of lines and bars.</summary>
        public int BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; Changed(); }
        }

        /// <summary>"Name=Value" pairs separated by commas; only PointWidth (bar width as a share of the point spacing) is read.</summary>
        public string CustomProperties
        {
            get { return mCustomProperties; }
            set { mCustomProperties = value ?? string.Empty; Changed(); }
        }

        /// <summary>When true, point i is placed at X position i + 1 whatever its X value.</summary>
        public bool IsXValueIndexed
        {
            get { return mIsXValueIndexed; }
            set { mIsXValueIndexed = value; Changed(); }
        }

        /// <summary>DateTime shows X values (OLE automation dates) as dates on the axis.</summary>
        public ChartValueType XValueType
        {
            get { return mXValueType; }
            set { mXValueType = value; Changed(); }
        }

        public AxisType YAxisType
        {
            get { return mYAxisType; }
            set { mYAxisType = value; Changed(); }
        }

        /// <summary>Kept; the number of Y values of a bound point follows the bound Y field list.</summary>
        public int YValuesPerPoint
        {
            get { return mYValuesPerPoint; }
            set { mYValuesPerPoint = value; }
        }

        /// <summary>Name of the legend that lists this series; empty means the first legend.</summary>
        public string Legend
        {
            get { return mLegend; }
            set { mLegend = value ?? string.Empty; Changed(); }
        }

        /// <summary>A disabled series is neither drawn nor listed in a legend.</summary>
        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Changed(); }
        }

        public DataPointCollection Points { get; private set; }

        /// <summary>Set by DataBindXY when the X values were DateTime.</summary>
        internal bool XValuesAreDates;

        internal double PointWidth
        {
            get
            {
                foreach (string pair in mCustomProperties.Split(','))
                {
                    string[] parts = pair.Split('=');
                    double width;
                    if (parts.Length == 2 && parts[0].Trim() == "PointWidth"
                        && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out width)
                        && width > 0)
                    {
                        return Math.Min(width, 2);
                    }
                }
                return 0.8;
            }
        }

        internal bool ShowsXAsDates
        {
            get { return mXValueType == ChartValueType.DateTime || XValuesAreDates; }
        }
    }

    /// <summary>The points of a series.</summary>
    public class DataPointCollection
    {
        private readonly Series mSeries;
        internal readonly List<DataPoint> Items = new List<DataPoint>();

        internal DataPointCollection(Series series)
        {
            mSeries = series;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public DataPoint this[int index]
        {
            get { return Items[index]; }
        }

        public void Clear()
        {
            Items.Clear();
            mSeries.Changed();
        }

        /// <summary>
        /// Replaces the points with one point per pair of items of the two sources. xField and each
        /// comma-separated name of yFields name a property or field of the items; an empty name
        /// takes the item itself. DateTime values are stored as OLE automation dates. When the
        /// sources differ in length the extra items are ignored.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, string xField, IEnumerable yValue, string yFields)
        {
            if (xValue == null)
            {
                throw new ArgumentNullException("xValue");
            }
            if (yValue == null)
            {
                throw new ArgumentNullException("yValue");
            }
            string[] yNames = string.IsNullOrEmpty(yFields) ? new string[] { string.Empty } : yFields.Split(',');
            for (int i = 0; i < yNames.Length; i++)
            {
                yNames[i] = yNames[i].Trim();
            }
            List<DataPoint> points = new List<DataPoint>();
            bool datesSeen = false;
            IEnumerator xs = xValue.GetEnumerator();
            IEnumerator ys = yValue.GetEnumerator();
            while (xs.MoveNext() && ys.MoveNext())
            {
                bool isDate;
                DataPoint point = new DataPoint();
                point.ParentElement = mSeries;
                point.XValue = ToDouble(ReadMember(xs.Current, xField), out isDate);
                datesSeen |= isDate;
                double[] values = new double[yNames.Length];
                for (int i = 0; i < yNames.Length; i++)
                {
                    values[i] = ToDouble(ReadMember(ys.Current, yNames[i]), out isDate);
                }
                point.YValues = values;
                points.Add(point);
            }
            Items.Clear();
            Items.AddRange(points);
            mSeries.XValuesAreDates = datesSeen;
            mSeries.Changed();
        }

        private static object ReadMember(object item, string member)
        {
            if (string.IsNullOrEmpty(member) || item == null)
            {
                return item;
            }
            Type type = item.GetType();
            PropertyInfo property = type.GetProperty(member, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                return property.GetValue(item, null);
            }
            FieldInfo field = type.GetField(member, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                return field.GetValue(item);
            }
            throw new ArgumentException(string.Format("Data binding: '{0}' has no property or field '{1}'.", type.Name, member));
        }

        private static double ToDouble(object value, out bool isDate)
        {
            isDate = false;
            if (value == null || value is DBNull)
            {
                return double.NaN;
            }
            if (value is DateTime)
            {
                isDate = true;
                return ((DateTime)value).ToOADate();
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>One point: an X value, one or more Y values (High, Low, Open, Close for prices), a marker image and a tooltip.</summary>
    public class DataPoint : ChartElement
    {
        private string mMarkerImage = string.Empty;

        internal DataPoint()
        {
            YValues = new double[] { 0 };
            ToolTip = string.Empty;
        }

        public double XValue { get; set; }

        public double[] YValues { get; set; }

        /// <summary>Path of an image drawn above the point; a file that cannot be read is skipped.</summary>
        public string MarkerImage
        {
            get { return mMarkerImage; }
            set { mMarkerImage = value ?? string.Empty; Changed(); }
        }

        /// <summary>Text offered to Chart.GetToolTipText when the mouse rests on the point.</summary>
        public string ToolTip { get; set; }

        internal Series Series
        {
            get { return (Series)ParentElement; }
        }
    }
}
