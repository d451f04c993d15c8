/*
 * Keeps this menu item's check mark in line with the forecast view's visibility, as reported by
 * the forecast form's ForecastVisibleChangedEvent; init starts it checked and subscribes.
 */
using renritia.Components.Controls.Menu;
using renritia.Modules.ForecastModule.Controllers;
using renritia.Utilities;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.Menu
{
    public class forecastMenuItem : dmMenuItem
    {
        public forecastMenuItem()
            : this(string.Empty, null, Keys.None, null)
        {
        }

        public forecastMenuItem(string inText, object inImage, Keys inShortcutKeys)
          : this(inText, inImage, inShortcutKeys, null)
        {

        }

        public forecastMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {


        }

        protected override void init()
        {
            base.init();
            // Set before subscribing, so the item shows checked until the first
            // ForecastVisibleChangedEvent arrives.
            Checked = true;
            ViewController.ForecastForm.ForecastVisibleChangedEvent += ForecastForm_ForecastVisibleChangedEvent;
        }

        private void ForecastForm_ForecastVisibleChangedEvent(object sender, mControlVisibleEventArgs args)
        {
            // Takes the new state from args.Visible rather than reading the form.
            Checked = args.Visible;
        }
    }
}
