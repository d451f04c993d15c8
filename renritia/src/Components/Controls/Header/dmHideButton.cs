using System;
using System.Drawing;
using System.Windows.Forms;

namespace renritia.Components.Controls.Header
{
    /// <summary>
    /// The small button in a panel header that hides the panel: a click runs ClickAction.
    /// </summary>
    public class dmHideButton : Button
    {
        public dmHideButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = ImageLayout.Center;
            Text = "×";
            Size = new Size(20, 20);
        }

        public Action<EventArgs> ClickAction { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickAction != null)
            {
                ClickAction(e);
            }
        }
    }
}
