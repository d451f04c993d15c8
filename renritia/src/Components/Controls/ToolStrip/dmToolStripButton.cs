/*
 * An image-only toolbar button whose text appears only as its tooltip. It forwards each Click to
 * an optional Action<EventArgs>, which callers can replace at any time through ClickAction. The
 * shorter constructors all chain to the three-argument one, which sets the tooltip, image and
 * action before it wires the click handler.
 */
using System;
using System.Windows.Forms;
using renritia.Interfaces;

namespace renritia.Components.Controls.ToolStrip
{
    [Serializable]
    public class dmToolStripButton : ToolStripButton, IMenuItem
    {
        /// <summary>
        /// When this is null, a click does nothing, because ClickMethod checks it on every click.
        /// </summary>
        private Action<EventArgs> mClickAction = null;
		
        public dmToolStripButton() : this(string.Empty,null,null) { }
        public dmToolStripButton(string inText) : this(inText,null,null) { }
        public dmToolStripButton(string inText, object inImage) : this(inText,inImage,null) { }

        public dmToolStripButton(string inText, object inImage, Action<EventArgs> inClickAction) 
        {            
            this.ToolTipText = inText;
            SetImage(inImage);
            mClickAction = inClickAction;
			
			this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            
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
                // Only an object whose runtime type is exactly Bitmap is used; any other type, a
                // Bitmap subclass included, leaves Image unset.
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
