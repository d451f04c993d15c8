// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. Prints the chart through a System.Drawing.Printing.PrintDocument.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Page setup, preview and printing of a chart: one page, the chart scaled to fit the margins.</summary>
    public class PrintingManager
    {
        private readonly Chart mChart;
        private PrintDocument mDocument;

        internal PrintingManager(Chart chart)
        {
            mChart = chart;
        }

        private PrintDocument Document
        {
            get
            {
                if (mDocument == null)
                {
                    mDocument = new PrintDocument();
                    mDocument.DocumentName = string.IsNullOrEmpty(mChart.Name) ? "Chart" : mChart.Name;
                    mDocument.PrintPage += OnPrintPage;
                }
                return mDocument;
            }
        }

        /// <summary>Shows the page setup dialog; its choices are kept for later previews and prints.</summary>
        public void PageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = Document;
                dialog.ShowDialog(mChart.FindForm());
            }
        }

        /// <summary>Shows a print preview of the chart.</summary>
        public void PrintPreview()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = Document;
                dialog.ShowDialog(mChart.FindForm());
            }
        }

        /// <summary>Prints the chart; with showPrintDialog the user picks the printer first and may cancel.</summary>
        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = Document;
                    if (dialog.ShowDialog(mChart.FindForm()) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            Document.Print();
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            Size size = mChart.RenderSize;
            Rectangle margins = e.MarginBounds;
            float scale = Math.Min(margins.Width / (float)size.Width, margins.Height / (float)size.Height);
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.TranslateTransform(margins.Left, margins.Top);
            g.ScaleTransform(scale, scale);
            ChartPainter.Paint(mChart, g, new Rectangle(Point.Empty, size), null);
            g.Restore(state);
            e.HasMorePages = false;
        }

        internal void Dispose()
        {
            if (mDocument != null)
            {
                mDocument.Dispose();
                mDocument = null;
            }
        }
    }
}
