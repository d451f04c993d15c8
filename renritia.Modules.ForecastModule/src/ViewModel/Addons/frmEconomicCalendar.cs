using System;

using renritia.Modules.ForecastModule.Controllers;

namespace renritia.Modules.ForecastModule.ViewModel.Addons
{
    /// <summary>
    /// Economic calendar window. Its page address carries the time zone of the forecast settings
    /// and is built anew each time the page is shown.
    /// </summary>
    public class frmEconomicCalendar : frmLiveContainer
    {
        public frmEconomicCalendar()
            : base(null, ViewController.GetResourceString("EconomicCalendarMenuItemText"), 500, 650)
        {
        }

        protected override bool IsOnTop
        {
            get { return ForecastModuleController.ForecastSettings.IsEconomicCalendarOnTop; }
        }

        public void OnVisibleChange()
        {
            VisibleChange();
        }

        protected override void ShowPage()
        {
            Uri = new Uri(ForecastModuleController.GetEconomicCalendarURL());
            base.ShowPage();
        }
    }
}
