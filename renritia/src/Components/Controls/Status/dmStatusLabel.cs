using System.Windows.Forms;

namespace renritia.Components.Controls.Status
{
    /// <summary>
    /// A status-bar label whose subclasses set themselves up in mInitializeComponent.
    /// </summary>
    public class dmStatusLabel : ToolStripStatusLabel
    {
        public dmStatusLabel()
        {
            mInitializeComponent();
        }

        protected virtual void mInitializeComponent()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
            ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
    }
}
