// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. Arguments of the chart's tooltip and scroll-bar events.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>What lies under the mouse: a data point (Object is the DataPoint) or an axis (Object is the Axis).</summary>
    public class HitTestResult
    {
        internal HitTestResult(ChartElementType type, object element, Series series)
        {
            ChartElementType = type;
            Object = element;
            Series = series;
        }

        public ChartElementType ChartElementType { get; private set; }

        public object Object { get; private set; }

        /// <summary>The series of a hit data point, else null.</summary>
        public Series Series { get; private set; }
    }

    /// <summary>Chart.GetToolTipText: Text starts as the tooltip of the element under the mouse; the handler may change it.</summary>
    public class ToolTipEventArgs : EventArgs
    {
        internal ToolTipEventArgs(HitTestResult result, string text)
        {
            HitTestResult = result;
            Text = text;
        }

        public HitTestResult HitTestResult { get; private set; }

        public string Text { get; set; }
    }

    /// <summary>Chart.AxisScrollBarClicked: which part of a scroll bar was clicked.</summary>
    public class ScrollBarEventArgs : EventArgs
    {
        internal ScrollBarEventArgs(ScrollBarButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public ScrollBarButtonType ButtonType { get; private set; }
    }
}
