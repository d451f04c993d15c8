/*
 * Lazily creates a single shared chart settings form and passes each settings object it applies on
 * to dmChartController.ChartSettings. It also holds the relative image paths used for buy, sell
 * and stop markers.
 */
using renritia.Charts.View;
using renritia.Charts.Model.Settings;
namespace renritia.Charts.Controllers
{
    internal static class ViewController
    {
        private static frmChartSettings _frmChartSettings;

        public static frmChartSettings ChartSettingsForm
        {
            get
            {
                if (_frmChartSettings == null)
                {
                    _frmChartSettings = new frmChartSettings();
                    // The handler is attached only when the form is first created, so repeated
                    // reads of the property never subscribe it twice.
                    _frmChartSettings.ApplyChartSettingsEvent += _frmChartSettings_ApplyChartSettingsEvent;
                }

                return _frmChartSettings;
            }
        }

        static void _frmChartSettings_ApplyChartSettingsEvent(object sender, mChartSettings args)
        {
            dmChartController.ChartSettings = args;
        }

        public static string mChart_MarkerBuyPath = @"\images\buy.png";
        public static string mChart_MarkerSellPath = @"\images\sell.png";
        public static string mChart_MarkerStopPath = @"\images\stop.png";
    }
}
