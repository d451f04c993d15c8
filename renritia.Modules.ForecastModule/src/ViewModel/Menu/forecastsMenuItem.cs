/*
 * Builds a menu item whose Tag holds a NodeInfo asking to show the forecast form; every
 * constructor chains into the four-argument one, so each instance gets this tag.
 */
using renritia.Components.Controls.Menu;
using renritia.Controls;
using renritia.Modules.ForecastModule.Controllers;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.Menu
{
    public class forecastsMenuItem : dmMenuItem
    {
        public forecastsMenuItem()
            : this(string.Empty, null, Keys.None, null)
        {
        }

        public forecastsMenuItem(string inText, object inImage, Keys inShortcutKeys)
          : this(inText, null, inShortcutKeys, null)
        {
        }

        public forecastsMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {
            SetTag();
        }

        /// <summary>
        /// Reads ViewController.ForecastForm at construction time, so that form must exist before
        /// any instance is created; the NodeInfo pairs that form with NodeAction.Show.
        /// </summary>
        private void SetTag()
        {
            renritia.Controls.NodeInfo lInfo = new renritia.Controls.NodeInfo();

            lInfo.NodeAction = NodeAction.Show;

            lInfo.Form = ViewController.ForecastForm;

            Tag = lInfo;
        }
    }
}
