/*
 * A fixed-size label used as a header button: setting Checked stores the state and recolours the
 * background from the theme, and a click runs Label's normal click handling before raising
 * ClickEvent, which dmNodeTabControl uses to select the button's page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renritia.VisualStyles.Themes;

namespace renritia.Components.Controls
{
    /// <summary>
    /// Header button of a node tab control: an image and a text, coloured by the theme's checked
    /// or unchecked colour. A click raises ClickEvent.
    /// </summary>
    public class dmNodeButton : Label
    {
        private bool mChecked;
        private readonly aWindowTheme mTheme;

        public event EventHandler ClickEvent;

        public dmNodeButton(string inText, Image inImage, aWindowTheme inTheme)
        {
            mTheme = inTheme;
            Text = inText;
            Image = inImage;
            AutoSize = false;
            Size = new Size(130, 40);
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleRight;
            Padding = new Padding(4);
            Cursor = Cursors.Hand;
            // Goes through the Checked setter so the unchecked background colour is applied from
            // the start.
            Checked = false;
        }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                mChecked = value;
                // With no theme, the system control colours are used, the lighter one for checked.
                BackColor = value ? (mTheme != null ? mTheme.CheckedColor : SystemColors.ControlLight)
                                  : (mTheme != null ? mTheme.UncheckedColor : SystemColors.Control);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickEvent != null)
            {
                ClickEvent(this, e);
            }
        }
    }
}
