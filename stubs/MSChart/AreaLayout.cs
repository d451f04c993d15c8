// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. Where the last paint put a chart area, for mouse hit tests.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Pixel layout and visible ranges of one chart area as painted.</summary>
    internal class AreaLayout
    {
        public ChartArea Area;
        public Rectangle Plot;
        public Rectangle XLabels;
        public Rectangle YLabels;
        public Rectangle Y2Labels;
        public double XMinimum, XMaximum;
        public double YMinimum, YMaximum;
        public double Y2Minimum, Y2Maximum;
        public List<Series> Series = new List<Series>();
        public List<ScrollBarLayout> ScrollBars = new List<ScrollBarLayout>();

        /// <summary>X position of a point: i + 1 for indexed series, else its X value.</summary>
        public static double Position(Series series, int index)
        {
            return series.IsXValueIndexed ? index + 1 : series.Points.Items[index].XValue;
        }

        public float XPixel(double position)
        {
            return (float)(Plot.Left + (position - XMinimum) / (XMaximum - XMinimum) * Plot.Width);
        }

        public float YPixel(Series series, double value)
        {
            double minimum = series.YAxisType == AxisType.Secondary ? Y2Minimum : YMinimum;
            double maximum = series.YAxisType == AxisType.Secondary ? Y2Maximum : YMaximum;
            return (float)(Plot.Bottom - (value - minimum) / (maximum - minimum) * Plot.Height);
        }

        /// <summary>Pixels between neighbouring points of the series.</summary>
        public float PointSpacing(Series series)
        {
            double unit = 1;
            if (!series.IsXValueIndexed && series.Points.Count > 1)
            {
                List<DataPoint> items = series.Points.Items;
                unit = Math.Abs(items[items.Count - 1].XValue - items[0].XValue) / (items.Count - 1);
            }
            return (float)(unit / (XMaximum - XMinimum) * Plot.Width);
        }

        /// <summary>The point of the series under location, or null.</summary>
        public DataPoint PointAt(Series series, Point location)
        {
            List<DataPoint> items = series.Points.Items;
            if (items.Count == 0)
            {
                return null;
            }
            int index = NearestIndex(series, location.X);
            if (index < 0)
            {
                return null;
            }
            DataPoint point = items[index];
            float spacing = PointSpacing(series);
            float x = XPixel(Position(series, index));
            if (series.ChartType != SeriesChartType.FastLine && point.YValues.Length >= 2)
            {
                float half = Math.Max(3, spacing * (float)series.PointWidth / 2 + 1);
                float top = YPixel(series, Math.Max(point.YValues[0], point.YValues[1])) - 3;
                float bottom = YPixel(series, Math.Min(point.YValues[0], point.YValues[1])) + 3;
                return Math.Abs(location.X - x) <= half && location.Y >= top && location.Y <= bottom ? point : null;
            }
            float y = YPixel(series, point.YValues[0]);
            return Math.Abs(location.X - x) <= Math.Max(4, spacing / 2) && Math.Abs(location.Y - y) <= 5 ? point : null;
        }

        private int NearestIndex(Series series, int pixelX)
        {
            double position = XMinimum + (pixelX - Plot.Left) / (double)Plot.Width * (XMaximum - XMinimum);
            List<DataPoint> items = series.Points.Items;
            if (series.IsXValueIndexed)
            {
                int index = (int)Math.Round(position) - 1;
                return index >= 0 && index < items.Count ? index : -1;
            }
            int best = -1;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < items.Count; i++)
            {
                double distance = Math.Abs(items[i].XValue - position);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }
            return best;
        }
    }

    /// <summary>A painted scroll bar of a zoomed axis and its parts.</summary>
    internal class ScrollBarLayout
    {
        public Axis Axis;
        public bool Vertical;
        public Rectangle Bar, ZoomReset, Decrement, Increment, Track, Thumb;
        public double DataMinimum, DataMaximum, ViewMinimum, ViewMaximum;

        /// <summary>
        /// Lays the bar out: horizontal bars run left to right as reset, decrement, track, increment;
        /// vertical bars run bottom to top in the same order, since values grow upwards.
        /// </summary>
        public ScrollBarLayout(Axis axis, Rectangle bar, bool vertical)
        {
            Axis = axis;
            Vertical = vertical;
            Bar = bar;
            axis.GetDataRange(out DataMinimum, out DataMaximum);
            axis.ScaleView.GetView(out ViewMinimum, out ViewMaximum);
            double span = Math.Max(DataMaximum - DataMinimum, double.Epsilon);
            if (!vertical)
            {
                int s = bar.Height;
                ZoomReset = new Rectangle(bar.Left, bar.Top, s, s);
                Decrement = new Rectangle(bar.Left + s, bar.Top, s, s);
                Increment = new Rectangle(bar.Right - s, bar.Top, s, s);
                Track = new Rectangle(bar.Left + 2 * s, bar.Top, Math.Max(0, bar.Width - 3 * s), s);
                int left = Track.Left + (int)((ViewMinimum - DataMinimum) / span * Track.Width);
                int width = Math.Max(6, (int)((ViewMaximum - ViewMinimum) / span * Track.Width));
                Thumb = new Rectangle(Math.Min(left, Track.Right - width), bar.Top, width, s);
            }
            else
            {
                int s = bar.Width;
                ZoomReset = new Rectangle(bar.Left, bar.Bottom - s, s, s);
                Decrement = new Rectangle(bar.Left, bar.Bottom - 2 * s, s, s);
                Increment = new Rectangle(bar.Left, bar.Top, s, s);
                Track = new Rectangle(bar.Left, bar.Top + s, s, Math.Max(0, bar.Height - 3 * s));
                int top = Track.Bottom - (int)((ViewMaximum - DataMinimum) / span * Track.Height);
                int height = Math.Max(6, (int)((ViewMaximum - ViewMinimum) / span * Track.Height));
                Thumb = new Rectangle(bar.Left, Math.Max(Track.Top, Math.Min(top, Track.Bottom - height)), s, height);
            }
        }

        public ScrollBarButtonType PartAt(Point location)
        {
            if (ZoomReset.Contains(location))
            {
                return ScrollBarButtonType.ZoomReset;
            }
            if (Decrement.Contains(location))
            {
                return ScrollBarButtonType.SmallDecrement;
            }
            if (Increment.Contains(location))
            {
                return ScrollBarButtonType.SmallIncrement;
            }
            if (Thumb.Contains(location))
            {
                return ScrollBarButtonType.ThumbTracker;
            }
            bool beforeThumb = Vertical ? location.Y > Thumb.Bottom : location.X < Thumb.Left;
            return beforeThumb ? ScrollBarButtonType.LargeDecrement : ScrollBarButtonType.LargeIncrement;
        }
    }
}
