// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. Only the values that renritia.Charts and the chart module use.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn.</summary>
    public enum SeriesChartType
    {
        /// <summary>A polyline through the first Y value of each point.</summary>
        FastLine,
        /// <summary>High-low bar with an open tick on the left and a close tick on the right.</summary>
        Stock,
        /// <summary>High-low wick with an open-close body.</summary>
        Candlestick
    }

    /// <summary>
    /// Colours given to series without a colour of their own. frmChartSettings casts the combo index
    /// plus one to this type and shows the value's name, so the order 1..12 is fixed.
    /// </summary>
    public enum ChartColorPalette
    {
        None,
        Bright,
        Grayscale,
        Excel,
        Light,
        Pastel,
        EarthTones,
        SemiTransparent,
        Berry,
        Chocolate,
        Fire,
        SeaGreen,
        BrightPastel
    }

    /// <summary>What is drawn smoothed.</summary>
    [Flags]
    public enum AntiAliasingStyles
    {
        None = 0,
        Text = 1,
        Graphics = 2,
        All = Text | Graphics
    }

    /// <summary>How X values are shown on the axis.</summary>
    public enum ChartValueType
    {
        Auto,
        DateTime
    }

    /// <summary>Which Y axis a series is drawn against.</summary>
    public enum AxisType
    {
        Primary,
        Secondary
    }

    /// <summary>What lies under a point of the chart.</summary>
    public enum ChartElementType
    {
        Nothing,
        DataPoint,
        Axis
    }

    /// <summary>The parts of an axis scroll bar.</summary>
    public enum ScrollBarButtonType
    {
        ThumbTracker,
        SmallDecrement,
        SmallIncrement,
        LargeDecrement,
        LargeIncrement,
        ZoomReset
    }

    /// <summary>File formats of Chart.SaveImage.</summary>
    public enum ChartImageFormat
    {
        Bmp,
        Jpeg,
        Png,
        Gif,
        Tiff,
        Emf
    }

    /// <summary>Background fill.</summary>
    public enum GradientStyle
    {
        None,
        TopBottom
    }

    /// <summary>Line styles.</summary>
    public enum ChartDashStyle
    {
        NotSet,
        Solid,
        Dash
    }

    /// <summary>Frame around the whole chart.</summary>
    public enum BorderSkinStyle
    {
        None,
        Emboss
    }

    /// <summary>Kept only; the stand-in always fits the label count to the axis length.</summary>
    public enum IntervalAutoMode
    {
        FixedCount,
        VariableCount
    }

    /// <summary>Kept only; labels are drawn in the font set on the axis.</summary>
    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0,
        DecreaseFont = 1
    }

    /// <summary>Legend items one under another.</summary>
    public enum LegendStyle
    {
        Column
    }

    /// <summary>Title text drawing.</summary>
    public enum TextStyle
    {
        Default,
        Shadow
    }
}
