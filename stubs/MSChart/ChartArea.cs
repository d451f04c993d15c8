// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. The plot area and its four axes with their settings.
using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A plot area with an X axis, a primary Y axis on the left and a secondary one on the right.</summary>
    public class ChartArea : ChartNamedElement
    {
        private Color mBackColor = Color.Empty;
        private GradientStyle mBackGradientStyle = GradientStyle.None;
        private Color mBackSecondaryColor = Color.Empty;
        private Color mBorderColor = Color.Black;
        private ChartDashStyle mBorderDashStyle = ChartDashStyle.NotSet;
        private Color mShadowColor = Color.Empty;

        public ChartArea()
        {
            Area3DStyle = new ChartArea3DStyle();
            Area3DStyle.ParentElement = this;
            CursorX = new ChartAreaCursor();
            CursorX.ParentElement = this;
            AxisX = new Axis(this, AxisName.X);
            AxisX2 = new Axis(this, AxisName.X2);
            AxisY = new Axis(this, AxisName.Y);
            AxisY2 = new Axis(this, AxisName.Y2);
        }

        public Color BackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; Changed(); }
        }

        public GradientStyle BackGradientStyle
        {
            get { return mBackGradientStyle; }
            set { mBackGradientStyle = value; Changed(); }
        }

        public Color BackSecondaryColor
        {
            get { return mBackSecondaryColor; }
            set { mBackSecondaryColor = value; Changed(); }
        }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Changed(); }
        }

        public ChartDashStyle BorderDashStyle
        {
            get { return mBorderDashStyle; }
            set { mBorderDashStyle = value; Changed(); }
        }

        /// <summary>Drawn as a shadow below and right of the plot area unless empty or transparent.</summary>
        public Color ShadowColor
        {
            get { return mShadowColor; }
            set { mShadowColor = value; Changed(); }
        }

        /// <summary>Kept only: the stand-in draws in 2D.</summary>
        public ChartArea3DStyle Area3DStyle { get; private set; }

        /// <summary>Kept only: no cursor line is drawn.</summary>
        public ChartAreaCursor CursorX { get; private set; }

        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
    }

    /// <summary>3D settings of a chart area; kept, not drawn.</summary>
    public class ChartArea3DStyle : ChartElement
    {
        public int Inclination { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    /// <summary>Cursor settings of a chart area; kept, not drawn.</summary>
    public class ChartAreaCursor : ChartElement
    {
        public Color LineColor { get; set; }
    }

    internal enum AxisName
    {
        X,
        X2,
        Y,
        Y2
    }

    /// <summary>One axis of a chart area.</summary>
    public class Axis : ChartElement
    {
        private Color mInterlacedColor = Color.Empty;
        private bool mIsInterlaced;
        private Color mLineColor = Color.Black;
        private bool mIsStartedFromZero = true;
        private string mTitle = string.Empty;
        private Font mTitleFont = new Font(FontFamily.GenericSansSerif, 8F);

        internal readonly AxisName AxisName;

        internal Axis(ChartArea area, AxisName axisName)
        {
            ParentElement = area;
            AxisName = axisName;
            LabelStyle = new AxisLabelStyle();
            LabelStyle.ParentElement = this;
            MajorGrid = new AxisGrid();
            MajorGrid.ParentElement = this;
            ScrollBar = new AxisScrollBar();
            ScrollBar.ParentElement = this;
            ScaleView = new AxisScaleView(this);
            ToolTip = string.Empty;
        }

        internal ChartArea Area
        {
            get { return (ChartArea)ParentElement; }
        }

        internal bool IsVertical
        {
            get { return AxisName == AxisName.Y || AxisName == AxisName.Y2; }
        }

        /// <summary>Colour of every second band between X grid lines when IsInterlaced is set.</summary>
        public Color InterlacedColor
        {
            get { return mInterlacedColor; }
            set { mInterlacedColor = value; Changed(); }
        }

        public bool IsInterlaced
        {
            get { return mIsInterlaced; }
            set { mIsInterlaced = value; Changed(); }
        }

        public Color LineColor
        {
            get { return mLineColor; }
            set { mLineColor = value; Changed(); }
        }

        /// <summary>Kept only.</summary>
        public IntervalAutoMode IntervalAutoMode { get; set; }

        /// <summary>Kept only.</summary>
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }

        public AxisLabelStyle LabelStyle { get; private set; }

        public AxisGrid MajorGrid { get; private set; }

        public AxisScrollBar ScrollBar { get; private set; }

        /// <summary>The visible part of the axis (zoom).</summary>
        public AxisScaleView ScaleView { get; private set; }

        /// <summary>When true (the default) the automatic range of a Y axis includes zero.</summary>
        public bool IsStartedFromZero
        {
            get { return mIsStartedFromZero; }
            set { mIsStartedFromZero = value; Changed(); }
        }

        public string Title
        {
            get { return mTitle; }
            set { mTitle = value ?? string.Empty; Changed(); }
        }

        public Font TitleFont
        {
            get { return mTitleFont; }
            set { mTitleFont = value; Changed(); }
        }

        /// <summary>Shown when the mouse rests over the axis labels.</summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// The whole range of the axis from the enabled series of its area: for indexed X values
        /// 0 to point count + 1 (point i sits at i + 1); for Y values rounded out to a tidy step.
        /// </summary>
        internal void GetDataRange(out double minimum, out double maximum)
        {
            minimum = double.MaxValue;
            maximum = double.MinValue;
            Chart chart = FindChart();
            bool any = false;
            if (chart != null)
            {
                bool indexed = false;
                int maxCount = 0;
                foreach (Series series in chart.SeriesOfArea(Area))
                {
                    if (series.Points.Count == 0)
                    {
                        continue;
                    }
                    if (IsVertical)
                    {
                        bool secondary = series.YAxisType == AxisType.Secondary;
                        if (secondary != (AxisName == AxisName.Y2))
                        {
                            continue;
                        }
                        foreach (DataPoint point in series.Points.Items)
                        {
                            foreach (double y in point.YValues)
                            {
                                if (double.IsNaN(y) || double.IsInfinity(y))
                                {
                                    continue;
                                }
                                minimum = Math.Min(minimum, y);
                                maximum = Math.Max(maximum, y);
                                any = true;
                            }
                        }
                    }
                    else if (series.IsXValueIndexed)
                    {
                        indexed = true;
                        maxCount = Math.Max(maxCount, series.Points.Count);
                        any = true;
                    }
                    else
                    {
                        foreach (DataPoint point in series.Points.Items)
                        {
                            minimum = Math.Min(minimum, point.XValue);
                            maximum = Math.Max(maximum, point.XValue);
                            any = true;
                        }
                    }
                }
                if (indexed)
                {
                    minimum = 0;
                    maximum = maxCount + 1;
                    return;
                }
            }
            if (!any)
            {
                minimum = 0;
                maximum = 1;
                return;
            }
            if (IsVertical)
            {
                if (IsStartedFromZero)
                {
                    minimum = Math.Min(minimum, 0);
                    maximum = Math.Max(maximum, 0);
                }
                if (maximum - minimum <= 0)
                {
                    double pad = Math.Abs(maximum) * 0.1;
                    if (pad == 0)
                    {
                        pad = 1;
                    }
                    minimum -= pad;
                    maximum += pad;
                }
                double step = ChartPainter.NiceStep((maximum - minimum) / 5);
                minimum = Math.Floor(minimum / step) * step;
                maximum = Math.Ceiling(maximum / step) * step;
            }
            else if (maximum - minimum <= 0)
            {
                minimum -= 1;
                maximum += 1;
            }
        }
    }

    /// <summary>Font of the axis labels.</summary>
    public class AxisLabelStyle : ChartElement
    {
        private Font mFont = new Font(FontFamily.GenericSansSerif, 8F);

        public Font Font
        {
            get { return mFont; }
            set { mFont = value; Changed(); }
        }
    }

    /// <summary>Grid lines at the label positions of an axis.</summary>
    public class AxisGrid : ChartElement
    {
        private Color mLineColor = Color.Black;
        private ChartDashStyle mLineDashStyle = ChartDashStyle.Solid;
        private bool mEnabled = true;

        public Color LineColor
        {
            get { return mLineColor; }
            set { mLineColor = value; Changed(); }
        }

        public ChartDashStyle LineDashStyle
        {
            get { return mLineDashStyle; }
            set { mLineDashStyle = value; Changed(); }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Changed(); }
        }
    }

    /// <summary>The scroll bar drawn inside the plot area while the axis is zoomed.</summary>
    public class AxisScrollBar : ChartElement
    {
        private Color mButtonColor = Color.Silver;
        private double mSize = 14;

        public Color ButtonColor
        {
            get { return mButtonColor; }
            set { mButtonColor = value; Changed(); }
        }

        /// <summary>Thickness in pixels.</summary>
        public double Size
        {
            get { return mSize; }
            set { mSize = value; Changed(); }
        }
    }

    /// <summary>
    /// The visible range of an axis. Without a zoom it is the whole data range; Zoom narrows it,
    /// clamped to the data range, and ZoomReset shows everything again.
    /// </summary>
    public class AxisScaleView : ChartElement
    {
        private bool mIsZoomed;
        private double mZoomMinimum;
        private double mZoomMaximum;

        internal AxisScaleView(Axis axis)
        {
            ParentElement = axis;
        }

        internal Axis Axis
        {
            get { return (Axis)ParentElement; }
        }

        public double ViewMinimum
        {
            get
            {
                double minimum, maximum;
                GetView(out minimum, out maximum);
                return minimum;
            }
        }

        public double ViewMaximum
        {
            get
            {
                double minimum, maximum;
                GetView(out minimum, out maximum);
                return maximum;
            }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            double dataMinimum, dataMaximum;
            Axis.GetDataRange(out dataMinimum, out dataMaximum);
            double start = Math.Max(Math.Min(viewStart, viewEnd), dataMinimum);
            double end = Math.Min(Math.Max(viewStart, viewEnd), dataMaximum);
            if (end <= start)
            {
                return;
            }
            mIsZoomed = start > dataMinimum || end < dataMaximum;
            mZoomMinimum = start;
            mZoomMaximum = end;
            Changed();
        }

        public void ZoomReset()
        {
            mIsZoomed = false;
            Changed();
        }

        internal bool IsZoomed
        {
            get
            {
                double minimum, maximum, dataMinimum, dataMaximum;
                GetView(out minimum, out maximum);
                Axis.GetDataRange(out dataMinimum, out dataMaximum);
                return mIsZoomed && (minimum > dataMinimum || maximum < dataMaximum);
            }
        }

        /// <summary>Moves a zoomed view by delta, keeping its size and staying inside the data range.</summary>
        internal void Scroll(double delta)
        {
            if (!mIsZoomed)
            {
                return;
            }
            double dataMinimum, dataMaximum;
            Axis.GetDataRange(out dataMinimum, out dataMaximum);
            double size = mZoomMaximum - mZoomMinimum;
            double start = Math.Max(dataMinimum, Math.Min(dataMaximum - size, mZoomMinimum + delta));
            mZoomMinimum = start;
            mZoomMaximum = start + size;
            Changed();
        }

        internal void GetView(out double minimum, out double maximum)
        {
            double dataMinimum, dataMaximum;
            Axis.GetDataRange(out dataMinimum, out dataMaximum);
            if (!mIsZoomed)
            {
                minimum = dataMinimum;
                maximum = dataMaximum;
                return;
            }
            // The data may have changed since the zoom; keep the view inside it.
            minimum = Math.Max(mZoomMinimum, dataMinimum);
            maximum = Math.Min(mZoomMaximum, dataMaximum);
            if (maximum <= minimum)
            {
                minimum = dataMinimum;
                maximum = dataMaximum;
            }
        }
    }

    /// <summary>A legend listing the enabled series that name it (or, with no name, the first legend).</summary>
    public class Legend : ChartNamedElement
    {
        private bool mEnabled = true;
        private StringAlignment mAlignment = StringAlignment.Near;
        private Color mBackColor = Color.Empty;
        private string mDockedToChartArea = string.Empty;
        private Font mFont = new Font(FontFamily.GenericSansSerif, 8F);
        private LegendStyle mLegendStyle = LegendStyle.Column;

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Changed(); }
        }

        /// <summary>Near = top, Center = middle, Far = bottom of the right edge of the area.</summary>
        public StringAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; Changed(); }
        }

        public Color BackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; Changed(); }
        }

        /// <summary>The area whose plot the legend is drawn inside; empty means the first area.</summary>
        public string DockedToChartArea
        {
            get { return mDockedToChartArea; }
            set { mDockedToChartArea = value ?? string.Empty; Changed(); }
        }

        public Font Font
        {
            get { return mFont; }
            set { mFont = value; Changed(); }
        }

        /// <summary>Kept only.</summary>
        public bool IsTextAutoFit { get; set; }

        /// <summary>Kept only: items are always listed one under another.</summary>
        public LegendStyle LegendStyle
        {
            get { return mLegendStyle; }
            set { mLegendStyle = value; }
        }
    }

    /// <summary>A line of text above the chart areas.</summary>
    public class Title : ChartNamedElement
    {
        private string mText = string.Empty;
        private bool mVisible = true;
        private Color mForeColor = Color.Black;
        private Font mFont = new Font(FontFamily.GenericSansSerif, 8F);
        private ContentAlignment mAlignment = ContentAlignment.MiddleCenter;
        private int mShadowOffset;
        private TextStyle mTextStyle = TextStyle.Default;

        public string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; Changed(); }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return mForeColor; }
            set { mForeColor = value; Changed(); }
        }

        public Font Font
        {
            get { return mFont; }
            set { mFont = value; Changed(); }
        }

        /// <summary>Only the horizontal part (left, centre, right) is used.</summary>
        public ContentAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; Changed(); }
        }

        /// <summary>Pixel offset of the shadow drawn with TextStyle.Shadow.</summary>
        public int ShadowOffset
        {
            get { return mShadowOffset; }
            set { mShadowOffset = value; Changed(); }
        }

        public TextStyle TextStyle
        {
            get { return mTextStyle; }
            set { mTextStyle = value; Changed(); }
        }
    }

    /// <summary>The frame around the whole chart.</summary>
    public class BorderSkin : ChartElement
    {
        private BorderSkinStyle mSkinStyle = BorderSkinStyle.None;

        public BorderSkinStyle SkinStyle
        {
            get { return mSkinStyle; }
            set { mSkinStyle = value; Changed(); }
        }
    }
}
