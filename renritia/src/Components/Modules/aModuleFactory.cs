/*
 * Base class for modules: it supplies the lifecycle state that IModule requires and leaves
 * identity (Guid, version), view creation and theming to subclasses. Initialize is the entry
 * point: it themes the module, stores the shared communication manager and region aggregator,
 * resets both state flags, then asks the subclass to add its views. Load/UnLoad and
 * Activate/Deactivate only flip their own flag, independently of each other, so a subclass that
 * needs real work overrides them. Deriving from MarshalByRefObject lets an instance be used by
 * reference across application domain boundaries.
 */
using System;

using renritia.VisualStyles.Themes;
using renritia.Interfaces;
using renritia.Controllers;

namespace renritia.Components.Modules
{
    ///——————————————————————————————————————————————————————————————————————————————————
    [Serializable()]
    public abstract partial class aModuleFactory : MarshalByRefObject, IModule, IdmModuleControl, IdmControl
    {
        ///——————————————————————————————————————————————————————————————————————————————————
        private dmCommunicationManager mCommunicationManager;
        private IRegionAggregator mRegionAggregator;

        ///——————————————————————————————————————————————————————————————————————————————————
        #region Constructors
        protected aModuleFactory() { }
        #endregion

        #region IModule
        #region Attributes
        public virtual string ModuleName 
        { 
            get
            { 
                return "BaseModule";
            } 
        }
        public virtual string ModuleDescription 
        { 
            get
            { 
                return "BaseDescription"; 
            } 
        }
        public abstract Guid ModuleGuid { get; }
        public abstract Version ModuleVersion { get; }
        public virtual bool IsLoaded { get; private set; }
        public virtual bool IsActive { get; private set; }
        public dmCommunicationManager CommunicationManager
        {
            get { return mCommunicationManager; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// applyTheme runs before the fields below are assigned, so an override cannot use
        /// CommunicationManager or RegionAggregator yet. On a first call both are still null.
        /// </summary>
        public virtual void Initialize(dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme)
        {
            //Apply Theme
            this.applyTheme(inWindowTheme);

            //Initialize Properties
            mCommunicationManager = inCommunicationManager;
            mRegionAggregator = inRegionAggregator;
            IsActive = false;
            IsLoaded = false;

            // Called last so that AddViews can already read RegionAggregator and
            // CommunicationManager.
            AddViews();
        }
        public virtual void Load()
        {
            IsLoaded = true;
        }
        public virtual void UnLoad()
        {
            IsLoaded = false;
        }
        public virtual void Activate()
        {
            IsActive = true;
        }
        public virtual void Deactivate()
        {
            IsActive = false;
        }
        #endregion
        #endregion

        #region IdmModuleControl
        #region Attributes
        public IRegionAggregator RegionAggregator
        {
            get { return mRegionAggregator; }
        }
        #endregion

        #region Methods
        public abstract void AddViews();
        public abstract void applyTheme(aWindowTheme inTheme);
        #endregion
        #endregion
    }
}
