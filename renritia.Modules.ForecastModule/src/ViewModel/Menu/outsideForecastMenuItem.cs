/*
 * Drives a hidden, initially unchecked menu item for the outside forecast form. Its check mark
 * follows that form's Visible value. Changes to the forecast form's visibility or to the forecast
 * menu item's check mark raise ChildFormVisibleChangedEvent instead. That event reports true only
 * when the forecast form is hidden but its menu item is still checked. init must run after
 * ViewController holds all three referenced objects.
 */
using renritia.Components.Controls.Menu;
using renritia.Modules.ForecastModule.Controllers;
using renritia.Modules.ForecastModule.Model.Utilities;
using System;
using System.Windows.Forms;

namespace renritia.Modules.ForecastModule.ViewModel.Menu
{
    public class outsideForecastMenuItem : dmMenuItem
    {
        /// <summary>
        /// Raised by OnShowMethod with the computed child-form visibility; when there are no
        /// subscribers, nothing is raised.
        /// </summary>
        public event ChildFormVisibleChangedEventHandler ChildFormVisibleChangedEvent;
        public outsideForecastMenuItem()
            : this(string.Empty, null, Keys.None, null)
        {
        }

        public outsideForecastMenuItem(string inText, object inImage, Keys inShortcutKeys)
          : this(inText, inImage, inShortcutKeys, null)
        {

        }

        public outsideForecastMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {


        }

        protected override void init()
        {
            base.init();
            Checked = false;
            Visible = false;
            ViewController.ForecastForm.VisibleChanged += new EventHandler(ForecastForm_VisibleChanged);
            ((ToolStripMenuItem)ViewController.ForecastMenuItem).CheckedChanged += new EventHandler(ForecastMenuItem_CheckedChanged);
            ViewController.OutsideForecastForm.VisibleChanged += new EventHandler(OutsideForecastForm_VisibleChanged);
        }

        private void NotifyChildFormVisibleChanged(bool inVisible)
        {
            // Skips building the arguments when nobody is subscribed, since invoking a null event
            // would throw.
            if (ChildFormVisibleChangedEvent != null)
            {
                ChildFormVisibleChangedEventArgs lArgs = new ChildFormVisibleChangedEventArgs();
                lArgs.Visible = inVisible;
                ChildFormVisibleChangedEvent(this, lArgs);
            }
        }

        private void OnShowMethod()
        {
            bool lForecastFormVisible = ViewController.ForecastForm.Visible;
            bool lForecastMenuItemChecked = ((ToolStripMenuItem)(ViewController.ForecastMenuItem)).Checked;
            // For example, forecast form Visible false with its menu item Checked true reports
            // true; if the form is visible or the item is unchecked, it reports false.
            NotifyChildFormVisibleChanged(lForecastFormVisible == false && lForecastMenuItemChecked);
        }

        private void OnChildFormShowMethod()
        {
            bool lOutsideForecastFormVisible = ViewController.OutsideForecastForm.Visible;

            if (lOutsideForecastFormVisible)
            {
                Checked = true;
            }
            else
            {
                Checked = false;
            }
        }

        private void ForecastMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            OnShowMethod();
        }

        private void ForecastForm_VisibleChanged(object sender, EventArgs e)
        {
            OnShowMethod();
        }

        private void OutsideForecastForm_VisibleChanged(object sender, EventArgs e)
        {
            OnChildFormShowMethod();
        }
    }
}
