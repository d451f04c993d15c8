using renritia.Utilities;
using renritia.Interfaces;
using renritia.Components;
using renritia.Controllers;
using renritia.Modules.PersonalOfficeModule.ViewModel;
using renritia.Modules.PersonalOfficeModule.Model;

namespace renritia.Modules.PersonalOfficeModule.Controllers
{
    //This is the front controller class.
    // It acts as the top level controller for this module and/or the MVC architecture.
    // Use it to manage the main tasks of this module.
    public static class PersonalOfficeModuleController
    {
        /// <summary>
        /// Shared by every handler in ViewController; stays null until Initialize runs, so opening
        /// a menu item before that would dereference null.
        /// </summary>
        private static dmCommunicationManager _communicationManager = null;
        public static dmCommunicationManager CommunicationManager
        {
            get { return _communicationManager; }
            set { _communicationManager = value; }
        }
    }
}
