using renritia.Components.Modules;
using renritia.Interfaces;
using renritia.VisualStyles.Themes;
using renritia.Controllers;

namespace renritia.Controllers.Boot
{
    ///——————————————————————————————————————————————————————————————————————————————————
    /// <summary>
    /// Base class for bootstrapping a renritia application.
    /// <remarks>
    /// This class is for use of renritia boot developers, 
    /// we recommend you view the topic 'How To: Create a Dm Boot for your container' 
    /// for more information
    /// </remarks>
    /// </summary>
    public abstract class aModuleBootstrapper : IModuleBootstrapper
    {
        ///——————————————————————————————————————————————————————————————————————————————————
        private dmCommunicationManager mCommunicationManager;
        private IRegionAggregator mRegionAggregator;
        private aWindowTheme mTheme;

        ///——————————————————————————————————————————————————————————————————————————————————
        #region Constructors
        protected aModuleBootstrapper(){ }
        /// <summary>
        /// Stores the services a derived Run can hand to the modules. The parameterless constructor
        /// leaves all three null.
        /// </summary>
        protected aModuleBootstrapper(dmCommunicationManager inCommunicationManager, 
                                   IRegionAggregator inRegionAggregator, 
                                   aWindowTheme inWindowTheme)
        {
            mCommunicationManager   = inCommunicationManager;
            mRegionAggregator       = inRegionAggregator;
            mTheme                  = inWindowTheme;
        }
        #endregion

        #region Attributes
        /// <summary>
        /// The setters are private, so these services cannot change once the constructor has run.
        /// </summary>
        public dmCommunicationManager CommunicationManager
        {
            get { return mCommunicationManager; }
            private set { mCommunicationManager = value; }
        }
        public IRegionAggregator RegionAggregator
        {
            get { return mRegionAggregator; }
            private set { mRegionAggregator = value; }
        }
        public aWindowTheme Theme
        {
            get { return mTheme; }
            private set { mTheme = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Logica de start
        /// </summary>
        /// <param name="inCatalog">Catalogo de modulos</param>
        public abstract ModuleError Run(ModuleCatalog inCatalog);
        #endregion
    }
}
