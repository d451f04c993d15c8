/*
 * Extends IdmControl with read access to a region aggregator and a method for applying a window
 * theme; aModuleFactory calls applyTheme from Initialize.
 */
using System.Windows.Forms;

using renritia.Controllers;
using renritia.VisualStyles.Themes;

namespace renritia.Interfaces
{
    ///——————————————————————————————————————————————————————————————————————————————————
    public interface IdmModuleControl : IdmControl
    {
        #region Attributes
        IRegionAggregator RegionAggregator
        {
            get;
        }
        #endregion
        #region Methods
        void applyTheme(aWindowTheme inTheme);
        #endregion
    }
}
