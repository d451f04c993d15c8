/*
 * Serves an in-memory List<T> to a grid one page at a time through IDataPageRetriever. getColumns
 * and ToDataTable both read T's properties through TypeDescriptor, so the column names and the
 * DataTable columns line up in the same order. SupplyPageOfData slices the list at a row offset
 * and turns just that slice into a DataTable. ReportItem flattens a ReportResult into strings for
 * this kind of display. It derives Volume and leaves the close fields blank for positions that
 * have no close date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using dmGridView.Model;

using renritia.Components;

namespace renritia.Modules.ChartModule.Model.Report {
    #region LinqDataPageRetriever
    public class ListPageRetriever<T> : IDataPageRetriever where T : class {
        #region Fields
        /// <summary>
        /// The list passed in is kept as-is, not copied. Later changes to it show up in RowCount
        /// and in later pages.
        /// </summary>
        private List<T> _data;
        #endregion Fields

        #region Constructor
        public ListPageRetriever(List<T> data) {
            _data = data;
        }
        #endregion Constructor

        #region Interface Methods
        /// <summary>
        /// Read the columns
        /// </summary>
        /// <returns>Return the columns from Data</returns>
        public List<string> getColumns() {
            List<string> result = new List<string>();

            PropertyDescriptorCollection cols = TypeDescriptor.GetProperties(typeof(T));
            for (int i = 0; i < cols.Count; i++) {
                PropertyDescriptor c = cols[i];
                result.Add(c.Name);
            }

            return result;
        }

        private DataTable ToDataTable(List<T> data) {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();

            for (int i = 0; i < props.Count; i++) {
                PropertyDescriptor prop = props[i];
                // Each column gets the property's runtime type, so for ReportItem every column is
                // a string column.
                table.Columns.Add(prop.Name, prop.PropertyType);
            }

            // One buffer is reused for every item. Rows.Add copies the values into a new row, so
            // overwriting the buffer for the next item leaves earlier rows unchanged.
            object[] values = new object[props.Count];

            data.ForEach(item => {
                for (int i = 0; i < values.Length; i++) {
                    values[i] = props[i].GetValue(item);
                }

                table.Rows.Add(values);
            });

            return table;
        }

        /// <summary>
        /// Return a datatable for the current page
        /// </summary>
        /// <param name="lowerPageBoundary">The lower page boundary</param>
        /// <param name="rowsPerPage">Rows per page</param>
        /// <returns>A datatable representing the page data</returns>
        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage) {
            DataTable result = new DataTable();
            result.Locale = System.Globalization.CultureInfo.InvariantCulture;

            List<T> data = new List<T>();
            // If the boundary is at or past the end, the empty list is kept, and the result is a
            // table with columns but no rows. For example, with 25 items, a boundary of 20 and 10
            // rows per page, the count is Min(10, 5) = 5, which gives items 20 through 24. A
            // negative boundary or row count makes GetRange throw.
            if (lowerPageBoundary < _data.Count ) {
                data = _data.GetRange(lowerPageBoundary, Math.Min(rowsPerPage, _data.Count - lowerPageBoundary));
            }
            result = ToDataTable(data);

            return result;
        }

        /// <summary>
        /// Return the row count in the data
        /// </summary>
        public int RowCount {
            // This is the total number of items in the list, not the size of one page.
            get { return _data.Count; }
        }
        #endregion Interface Methods
    }
#endregion LinqDataPageRetriever

    #region ReportItem
    public class ReportItem {
        #region Fields
        //ExpertID, OpenDate, OpenPrice, Forecast, Volume, Brokerage, Margin, WarrantyProvision, CloseDate, ClosePrice, Profit, Lot
        //№советника, Дата открытия, Цена открытия, Прогноз, Объем, Брокерские, Маржа, Страховое обеспечение, Дата закрытия, Цена закрытия, Прибыль, Контрактов
        #endregion Fields

        #region Properties
        public string ExpertNumber { get; set; }

        public string OpenDate { get; set; }

        public string OpenPrice { get; set; }

        public string Forecast { get; set; }

        public string CloseDate { get; set; }

        public string ClosePrice { get; set; }

        public string Lot { get; set; }

        public string Volume { get; set; }

        public string Brokerage { get; set; }

        public string Margin { get; set; }

        public string WarrantyProvision { get; set; }

        public string Profit { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// ToString runs with the current culture, so dates and numbers follow the running thread's
        /// formatting.
        /// </summary>
        public void FromReportResult( renritia.Components.ReportResult rr ) {
            this.ExpertNumber = rr.ExpertNumber.ToString();
            this.OpenDate = rr.OpenDate.ToString();
            this.OpenPrice = rr.OpenPrice.ToString();
            this.Forecast = rr.Forecast.ToString();
            this.Lot = rr.Lot.ToString();
            // Volume is Lot times OpenPrice rounded to two decimals. For example, a Lot of 2 and
            // an OpenPrice of 1.2345 give 2.469, which becomes 2.47.
            this.Volume = Math.Round(rr.Lot * rr.OpenPrice, 2).ToString();
            this.Brokerage = rr.Brokerage.ToString();
            this.Margin = rr.Margin.ToString();
            // The percent sign is added to the raw value, so 15 is shown as "15%".
            this.WarrantyProvision = string.Format("{0}%", rr.WarrantyProvision.ToString());

            // A CloseDate equal to DateTime.MinValue is treated as not closed. CloseDate,
            // ClosePrice and Profit are all left empty instead of showing the default date and
            // zero values.
            if (rr.CloseDate == DateTime.MinValue) {
                this.CloseDate = string.Empty;
                this.ClosePrice = string.Empty;
                this.Profit = string.Empty;
            }
            else {
                this.CloseDate = rr.CloseDate.ToString();
                this.ClosePrice = rr.ClosePrice.ToString();
                this.Profit = Math.Round(rr.Profit, 2).ToString();
            }
        }
        #endregion Methods
    }
#endregion ReportItem
}
