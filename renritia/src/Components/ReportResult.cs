/*
 * Records one trade by an expert: its open and close date and price, lot, brokerage, margin,
 * warranty provision, forecast direction and profit. A ClosePrice of 0 marks a trade that is still
 * open. Save turns a list of results into a tab-separated text report that ends with a total, and
 * writes it through SaveToFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace renritia.Components
{
    public class ReportResult
    {
        public ReportResult()
        { }

        public ReportResult(
            int expertnumber,
            DateTime opentime,
            double openprice,
            double lot,
            BrokerageType inBrokerageType,
            double inBrokerage,
            double inMargin,
            double inWarrantyProvision,
            ForecastType forecast )
        {
            ExpertNumber = expertnumber;
            OpenDate = opentime;
            OpenPrice = openprice;
            ClosePrice = 0;
            Lot = lot;
            mBrokerageType = inBrokerageType;
            Brokerage = inBrokerage;
            Margin = inMargin;
            WarrantyProvision = inWarrantyProvision;
            Forecast = forecast;
        }

        public static void Save( List<ReportResult> inReportResultList, string inFileName )
        {
            string text = "ID\t" 
                            + "Expert\t" 
                            + "OpenTime\t" 
                            + "OpenPrice\t"
                            + "Forecast\t"
                            + "CloseTime\t"
                            + "ClosePrice\t"
                            + "Lot\t"
                            + "Brokerage\t"
                            + "Margin\t"
                            + "WarrantyProvision\t"
                            + "Profit\n"
                            + "---------------\n";

            double allProfit = 0;
            
            foreach( ReportResult r in inReportResultList )
            {
                // Row numbers are 1-based positions found by IndexOf, which compares references
                // here because Equals is not overridden; a result listed twice gets its first
                // position both times.
                text += ( inReportResultList.IndexOf( r ) + 1 ).ToString() + "\t" 
                    + r.ExpertNumber.ToString() + "\t" 
                    + r.OpenDate.ToString() + "\t" 
                    + r.OpenPrice.ToString() + "\t"
                    + r.Forecast + "\t" ;
                    
                // Buy rows get one extra tab after the forecast, so splitting those rows on tabs
                // gives one more empty field than other rows.
                if ( r.Forecast == ForecastType.Buy )
                    text += "\t";

                // Dates and numbers use the current culture's format; an open trade whose
                // CloseDate was never set shows DateTime.MinValue.
                text += r.CloseDate.ToString() + "\t" 
                    + r.ClosePrice.ToString() + "\t" ;

                // Open trades with a ClosePrice of 0 likewise get an extra empty field after the
                // price.
                if ( r.ClosePrice == 0.0 )
                    text += "\t";

                text += r.Lot.ToString() + "\t"
                + r.Brokerage.ToString() + "\t"
                + r.Margin.ToString() + "\t"
                + r.WarrantyProvision.ToString() + "\t"
                + Math.Round( r.Profit, 2 ).ToString() + "\n";
                
                // The total adds the unrounded profits and rounds once: two profits of 0.004 each
                // show as 0 on their rows but give a total of 0.01.
                allProfit += r.Profit;
            }
            
            text += "--------------\nTotal Profit:\t" + Math.Round( allProfit, 2 );            

            SaveToFile( text, inFileName );
        }

        public static void SaveToFile( string text, string path )
        {
            // FileMode.Create replaces any existing file, and ASCII encoding writes each non-ASCII
            // character as '?'.
            using ( FileStream fs = new FileStream( path, FileMode.Create, FileAccess.Write ) )
            {
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes( text );
                fs.Write( buffer, 0, buffer.Length );
                fs.Close();
            }
        }      

        /// <summary>
        /// Compares the calendar year and day of year and ignores the time of day, so a trade
        /// opened at 23:00 and closed at 01:00 the next day is not intraday.
        /// </summary>
        public bool IsIntraday
        {
            get { return ( OpenDate.DayOfYear == CloseDate.DayOfYear &&  OpenDate.Year == CloseDate.Year ); }
        }

        public bool IsClosed
        {
            // Open is marked by a ClosePrice of 0, as set by the constructor; any other value
            // counts as closed.
            get { return ( ClosePrice != 0.0 ); }            
        }   

        public int ExpertNumber { get; set; }
        public DateTime OpenDate { get; set; }
        public DateTime CloseDate { get; set; }
        public double OpenPrice { get; set; }
        public double ClosePrice { get; set; }
        public double Profit { get; set; }
        public double Lot { get; set; }
        public BrokerageType mBrokerageType { get; set; }
        public double Brokerage { get; set; }
        public double Margin { get; set; }
        public double WarrantyProvision { get; set; }
        public ForecastType Forecast { get; set; }
    }
}
