// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. Base of every chart part and the named collections of the chart.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A part of a chart. It knows its parent so that a changed setting repaints the chart it
    /// belongs to; it has no public members.
    /// </summary>
    public abstract class ChartElement
    {
        internal ChartElement ParentElement;
        internal Chart OwnerChart;

        internal Chart FindChart()
        {
            ChartElement element = this;
            while (element != null)
            {
                if (element.OwnerChart != null)
                {
                    return element.OwnerChart;
                }
                element = element.ParentElement;
            }
            return null;
        }

        /// <summary>Asks the owning chart, if any, to paint again.</summary>
        internal void Changed()
        {
            Chart chart = FindChart();
            if (chart != null)
            {
                chart.InvalidateChart();
            }
        }
    }

    /// <summary>A chart part looked up by name in its chart's collection.</summary>
    public abstract class ChartNamedElement : ChartElement
    {
        private string mName = string.Empty;

        public string Name
        {
            get { return mName; }
            set { mName = value ?? string.Empty; Changed(); }
        }
    }

    /// <summary>
    /// Chart areas, series, legends or titles of one chart. The indexer throws ArgumentException for
    /// an unknown name.
    /// </summary>
    public class ChartNamedElementCollection<T> : IEnumerable<T> where T : ChartNamedElement
    {
        private readonly List<T> mItems = new List<T>();
        private readonly Chart mChart;
        private readonly string mDefaultNamePrefix;

        internal ChartNamedElementCollection(Chart chart, string defaultNamePrefix)
        {
            mChart = chart;
            mDefaultNamePrefix = defaultNamePrefix;
        }

        public T this[string name]
        {
            get
            {
                T item = FindByName(name);
                if (item == null)
                {
                    throw new ArgumentException(string.Format("A chart element with the name '{0}' could not be found in the '{1}'.",
                        name, GetType().Name), "name");
                }
                return item;
            }
        }

        public void Add(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (item.Name.Length == 0)
            {
                item.Name = NextFreeName();
            }
            else if (FindByName(item.Name) != null)
            {
                throw new ArgumentException(string.Format("A chart element with the name '{0}' already exists in the '{1}'.",
                    item.Name, GetType().Name), "item");
            }
            item.OwnerChart = mChart;
            mItems.Add(item);
            mChart.InvalidateChart();
        }

        public bool Remove(T item)
        {
            bool removed = mItems.Remove(item);
            if (removed)
            {
                item.OwnerChart = null;
                mChart.InvalidateChart();
            }
            return removed;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        internal int Count
        {
            get { return mItems.Count; }
        }

        internal T ItemAt(int index)
        {
            return mItems[index];
        }

        internal int IndexOf(T item)
        {
            return mItems.IndexOf(item);
        }

        /// <summary>The named item, or the first one when the name is empty; null if there is none.</summary>
        internal T FindByNameOrFirst(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return mItems.Count > 0 ? mItems[0] : null;
            }
            return FindByName(name);
        }

        internal T FindByName(string name)
        {
            foreach (T item in mItems)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        private string NextFreeName()
        {
            int number = mItems.Count + 1;
            while (FindByName(mDefaultNamePrefix + number) != null)
            {
                number++;
            }
            return mDefaultNamePrefix + number;
        }
    }
}
