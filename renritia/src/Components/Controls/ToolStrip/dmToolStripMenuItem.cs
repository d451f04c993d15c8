/*
 * A text-only menu item that forwards each Click to an optional Action<EventArgs>, which callers
 * can replace at any time through ClickAction. The shorter constructors all chain to the
 * three-argument one, which sets the text, image and action before it wires the click handler.
 */
using System;
using renritia.Interfaces;
using System.Windows.Forms;

namespace renritia.Components.Controls.ToolStrip
{
    [Serializable]
    public class dmToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem, IMenuItem
    {
        private Action<EventArgs> mClickAction = null;
        public dmToolStripMenuItem() : this(string.Empty,null,null) { }
        public dmToolStripMenuItem(string inText) : this(inText, null, null) { }
        public dmToolStripMenuItem(string inText, object inImage) : this(inText, inImage, null) { }
        
        public dmToolStripMenuItem(string inText, object inImage, Action<EventArgs> inClickAction)
        {
            this.Text = inText;
            SetImage(inImage);
            mClickAction = inClickAction;
			// With the Text display style, an image assigned by SetImage is stored but not drawn.
			this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			
            init();
        }

        /// <summary>
        /// This runs from the constructor, so an override runs before a derived class's constructor
        /// body; an override that skips base.init() leaves Click unwired.
        /// </summary>
        protected virtual void init()
        {
            this.Click += new System.EventHandler(ClickMethod);
        }

        private void SetImage(object inImage)
        {
            if(inImage != null)
            {
                // An exact type match is required, so a Bitmap subclass or another Image type is
                // ignored.
                if(inImage.GetType().Equals(typeof(System.Drawing.Bitmap)))
                {
                    this.Image = (System.Drawing.Bitmap)inImage;
                }
            }
        }

        public Action<EventArgs> ClickAction
        {
            get { return mClickAction; }
            set { mClickAction = value; }
        }

        private void ClickMethod(object sender, EventArgs e)
        {
            if(mClickAction != null)
            {
                mClickAction(e);
            }
        }
    }
}
