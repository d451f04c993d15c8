/*
 * Lazily creates and caches the authentication module's dialogs, input validators, connection menu
 * items, toolbar, status label and settings page, and wires their events to the shared
 * CommunicationManager. Sign-in, account opening and password recovery each start as a form event,
 * go through one CommunicationManager call, and the returned dmError picks which message or dialog
 * follows. Account opening is a chain: the form event calls CreateNewAccount, OnOpenAccount raises
 * AccountOpenedEvent, and a handler closes the dialog and shows the success form. That handler is
 * subscribed only when OpenAccountForm is first read. Theme is shared state, set by ApplyTheme and
 * read when the settings page is built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;
using renritia.Modules.AuthModule;
using renritia.Modules.AuthModule.Controllers;
using renritia.Modules.AuthModule.Model;
using renritia.Modules.AuthModule.Model.Settings;
using renritia.Modules.AuthModule.Model.Utilities;
using renritia.Modules.AuthModule.Properties;
using renritia.Components;
using renritia.Components.Expressions;
using renritia.Components.Threading;
using renritia.Components.Connection;
using renritia.Components.Controls.Options;
using renritia.Modules.AuthModule.ViewModel;
using renritia.Modules.AuthModule.ViewModel.Status;
using renritia.Modules.AuthModule.ViewModel.Menu;
using renritia.Modules.AuthModule.ViewModel.ToolStrip;
using renritia.Modules.AuthModule.ViewModel.Settings;
using renritia.Controllers;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.Controllers
{
    /// <summary>
    /// Static owner of the module's forms, validators, menu items, toolbar and settings page; each
    /// one is created lazily on first use and kept for the life of the process.
    /// </summary>
    internal static class ViewController
    {
        /// <summary>
        /// Raised by OnOpenAccount after a successful account creation. This class subscribes its
        /// own handler once, when OpenAccountForm is first read, and other code may subscribe as
        /// well.
        /// </summary>
        public static event AccountOpenedEventHandler AccountOpenedEvent;

        /// <summary>
        /// Null until ApplyTheme stores a value. AuthSettingsPage reads it once, when it builds its
        /// manage button.
        /// </summary>
        public static renritia.VisualStyles.Themes.aWindowTheme Theme
        {
            get;
            set;
        }

        #region AuthForm

        /// <summary>
        /// Null until AuthForm is first read; after that the same form instance is reused for every
        /// sign-in.
        /// </summary>
        private static frmAuth _frmAuth;

        /// <summary>
        /// The handler is attached only when the form is first created, so it is never added twice.
        /// </summary>
        public static frmAuth AuthForm
        {
            get
            {
                if (_frmAuth == null)
                {
                    _frmAuth = new frmAuth();
                    _frmAuth.ConnectEvent += new ConnectEventHandler(_frmAuth_ConnectEvent);
                }
                return _frmAuth;
            }
        }

        /// <summary>
        /// Runs when the sign-in form submits. Connect returns a dmError, and only NoError and
        /// IncorrectUserError lead to any action here.
        /// </summary>
        private static void _frmAuth_ConnectEvent(object sender, mAuthEventArgs args)
        {
            // NoConnection and NotAvailable are ignored here, so the user gets no message for them
            // from this handler.
            switch (AuthModuleController.CommunicationManager.Connect(args))
            {
                case dmError.NoError:
                    // The checker keeps the sign-in data only after a successful connect, so it
                    // has credentials it can use later.
                    if (AuthModuleController.ConnectionChecker is dmServerConnectionChecker)
                    {
                        (AuthModuleController.ConnectionChecker as dmServerConnectionChecker).AuthData = args;
                    }
                    break;
                // Shows an error box owned by AuthForm; the sign-in data is not stored in this
                // case.
                case dmError.IncorrectUserError:
                    IncorrectUserViewEvent();
                    break;
                // NotConnected and ArgumentError, like any result not listed, leave the switch
                // with no message and no change of state.
                case dmError.NotConnected:
                case dmError.ArgumentError:
                    break;
            }
        }

        #endregion

        #region OpenAccount

        /// <summary>
        /// Null until OpenAccountForm is first read; it is then kept and reused for every later
        /// account opening.
        /// </summary>
        private static frmOpenAccount _frmOpenAccount;

        /// <summary>
        /// Wires the form's two events and the class's own AccountOpenedEvent handler. All three
        /// are inside the null check, so each is attached exactly once.
        /// </summary>
        public static frmOpenAccount OpenAccountForm
        {
            get
            {
                if (_frmOpenAccount == null)
                {
                    _frmOpenAccount = new frmOpenAccount();                    
                    _frmOpenAccount.AccountOpeningEvent += new AccountOpeningEventHandler(_frmOpenAccount_OpenAccountEvent);
                    _frmOpenAccount.TermsOpeningEvent += new EventHandler(_frmOpenAccount_TermsOpeningEvent);
                    // Tying this subscription to the form's creation means the success dialog
                    // appears only if this property was read before an account is created. Because
                    // the form raises the event that leads here, that holds in the normal flow.
                    AccountOpenedEvent += new AccountOpenedEventHandler(ViewController_AccountOpenedEvent);
                }
                return _frmOpenAccount;
            }
        }

        /// <summary>
        /// The number starts at -1 and is filled in by the call; it is passed on only when the
        /// result is NoError, and other results are ignored here.
        /// </summary>
        private static void _frmOpenAccount_OpenAccountEvent(object sender, mNewAccountCreatingEventArgs args)
        {
            int number = -1;
            switch (AuthModuleController.CommunicationManager.CreateNewAccount(args, out number))
            {
                case dmError.NoError:
                    OnOpenAccount(args, number);
                    break;
            }
        }

        /// <summary>
        /// Builds the created-account arguments from the number returned by the server call and the
        /// password from the request.
        /// </summary>
        private static void OnOpenAccount(mNewAccountCreatingEventArgs inArgs, int inAccountNumber)
        {
            // Nothing is built when no one has subscribed; the password passed to subscribers is
            // the same one the user entered.
            if (AccountOpenedEvent != null)
            {
                mNewAccountCreatedEventArgs args = new mNewAccountCreatedEventArgs();
                args.AccountNumber = inAccountNumber;
                args.Password = inArgs.Password;                
                // Subscribers run synchronously, so the dialog is closed and the success dialog
                // shown before this call returns into the form's event.
                AccountOpenedEvent(args);
            }
        }

        /// <summary>
        /// Closes the open-account dialog and shows the new account number.
        /// </summary>
        private static void ViewController_AccountOpenedEvent(mNewAccountCreatedEventArgs args)
        {
            // The form already exists because the chain starts from its own event, so this reads
            // the cached instance and creates nothing.
            OpenAccountForm.Close();
            SuccessOpenAccountForm.SetAccount(args);
            // Modal, so it blocks until the user closes it. The form is cached, and SetAccount
            // overwrites the shown number on each later opening.
            SuccessOpenAccountForm.ShowDialog();
        }

        #endregion

        #region SuccessOpenAccount

        /// <summary>
        /// Holds the success form once it is created; it has no event wiring.
        /// </summary>
        private static frmSuccessOpenAccount _frmSuccessOpenAccount;

        public static frmSuccessOpenAccount SuccessOpenAccountForm
        {
            get
            {
                if (_frmSuccessOpenAccount == null)
                {
                    _frmSuccessOpenAccount = new frmSuccessOpenAccount();
                }
                return _frmSuccessOpenAccount;
            }
        }

        #endregion

        #region PassRecovery

        private static frmPassRecovery _frmPassRecovery;

        /// <summary>
        /// The recovery handler is attached only when the form is first created, so repeated reads
        /// never add it twice.
        /// </summary>
        public static frmPassRecovery PassRecoveryForm
        {
            get
            {
                if (_frmPassRecovery == null)
                {
                    _frmPassRecovery = new frmPassRecovery();
                    _frmPassRecovery.PasswordRecoveringEvent +=
                        new PasswordRecoveringEventHandler(_frmPassRecovery_PasswordRecoveringEvent);
                }
                return _frmPassRecovery;
            }
        }

        /// <summary>
        /// Runs the recovery request. The dmError result selects a success box and cancel, an error
        /// box, or nothing.
        /// </summary>
        private static void _frmPassRecovery_PasswordRecoveringEvent(object sender, mPasswordRecoveringEventArgs args)
        {
            switch (AuthModuleController.CommunicationManager.RecoveryPassword(args))
            {
                case dmError.NoError:                        
                    // The box is owned by AuthForm, not by the recovery form. Because
                    // MessageBox.Show is modal, the recovery form is cancelled only after the user
                    // dismisses the box.
                    PasswordRecoverySuccessfulViewEvent();
                    ((frmPassRecovery)sender).OnCancel();
                    break;
                case dmError.IncorrectUserError:
                    PasswordRecoveryUnsuccessfulViewEvent();
                    break;
                // These results, and any not listed, give the user no feedback from this handler.
                case dmError.NotConnected:
                case dmError.ArgumentError:
                    break;
            }
        }

        #endregion

        #region Expressions

        /// <summary>
        /// Each validator below is built on first read, and the same instance is returned
        /// afterwards, so every form using it shares one object.
        /// </summary>
        private static ExpressionUsernumberValidator _UsernumberValidator;

        public static ExpressionUsernumberValidator UsernumberValidator
        {
            get
            {
                if (_UsernumberValidator == null)
                {
                    _UsernumberValidator = new ExpressionUsernumberValidator();
                }
                return _UsernumberValidator;
            }
        }

        /// <summary>
        /// Same lazy, single-instance pattern as UsernumberValidator.
        /// </summary>
        private static ExpressionPasswordValidator _PasswordValidator;

        public static ExpressionPasswordValidator PasswordValidator
        {
            get
            {
                if (_PasswordValidator == null)
                {
                    _PasswordValidator = new ExpressionPasswordValidator();
                }
                return _PasswordValidator;
            }
        }

        /// <summary>
        /// Same lazy, single-instance pattern; it is created only when a form first asks for it.
        /// </summary>
        private static ExpressionRecoveryCodeValidator _RecoveryCodeValidator;

        public static ExpressionRecoveryCodeValidator RecoveryCodeValidator
        {
            get
            {
                if (_RecoveryCodeValidator == null)
                {
                    _RecoveryCodeValidator = new ExpressionRecoveryCodeValidator();
                }
                return _RecoveryCodeValidator;
            }
        }

        /// <summary>
        /// Same lazy, single-instance pattern as the other validators.
        /// </summary>
        private static ExpressionEmailValidator _EmailValidator;

        public static ExpressionEmailValidator EmailValidator
        {
            get
            {
                if (_EmailValidator == null)
                {
                    _EmailValidator = new ExpressionEmailValidator();
                }
                return _EmailValidator;
            }
        }

        /// <summary>
        /// Same lazy, single-instance pattern as the other validators.
        /// </summary>
        private static ExpressionPhoneValidator _PhoneValidator;

        public static ExpressionPhoneValidator PhoneValidator
        {
            get
            {
                if (_PhoneValidator == null)
                {
                    _PhoneValidator = new ExpressionPhoneValidator();
                }
                return _PhoneValidator;
            }
        }

        #endregion

        #region Views interface
        
        #region ResourceManager

        /// <summary>
        /// Built once by the ResourceManager property and shared by every text lookup in this
        /// class.
        /// </summary>
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    // The base name must match the embedded resource name in this assembly; a
                    // mismatch makes every GetString return null.
                    _resourceManager = new ResourceManager("dm.Modules.AuthModule.mResources.Strings",
                        typeof(renritia.Modules.AuthModule.Model.AuthModule).Assembly);
                }
                return _resourceManager;
            }
        }

        public static string GetResourceString(string inKey)
        {
            // Uses the Resources culture, not the thread's UI culture, so all module texts follow
            // the same language setting.
            return ResourceManager.GetString(inKey, Resources.Culture);
        }

        public static string GetConnectionText(ConnectionStatus inStatus)
        {
            // A status not listed here gives an empty string.
            switch (inStatus)
            {
                // Each status maps to a fixed resource key. If the key is missing for the current
                // culture, the ResourceManager's result is passed back unchanged.
                case (ConnectionStatus.Connected):
                    return GetResourceString("StatusConnectedText");
                case (ConnectionStatus.Disconnected):
                    return GetResourceString("StatusDisconnectedText");
                case (ConnectionStatus.Unavailable):
                    return GetResourceString("StatusUnavailableText");
                case (ConnectionStatus.Standby):
                    return GetResourceString("StatusStandbyText");
            }
            return String.Empty;
        }

        /// <summary>
        /// A status not listed here gives null, so callers must handle a missing image.
        /// </summary>
        public static Object GetConnectionImage(ConnectionStatus inStatus)
        {
            // The result is typed as object, so callers cast it to the image type they need.
            switch (inStatus)
            {
                case (ConnectionStatus.Connected):
                    return Resources.UserConnected;
                case (ConnectionStatus.Disconnected):
                    return Resources.UserDisconnected;
                case (ConnectionStatus.Unavailable):
                    // Unavailable maps to the UserWaited image.
                    return Resources.UserWaited;
                case (ConnectionStatus.Standby):
                    return Resources.UserStandby;
            }
            return null;
        }

        #endregion

        #region Views

        public static void ApplyTheme(renritia.VisualStyles.Themes.aWindowTheme inTheme)
        {
            // The theme is stored before it is applied to the form, so pages created later, such
            // as the settings page, still pick it up if applying throws.
            try
            {
                Theme = inTheme;
                // Reading AuthForm here creates the sign-in form and its handler if they do not
                // exist yet.
                AuthForm.applyTheme(inTheme);
            }
            catch (System.Exception e)
            {
                // The failure is only written to the console. The caller is not told, and Theme
                // keeps the new value.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Error box with an empty caption. Reading AuthForm as the owner creates that form if it
        /// has not been created yet.
        /// </summary>
        private static void IncorrectUserViewEvent()
        {
            MessageBox.Show(AuthForm,
                GetResourceString("IncorrectUserText"),
                String.Empty,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same box layout as the incorrect-user message; only the text key differs.
        /// </summary>
        private static void PasswordRecoveryUnsuccessfulViewEvent()
        {
            MessageBox.Show(AuthForm,
             GetResourceString("PasswordRecoveryUnsuccessfulText"),
             String.Empty,
             MessageBoxButtons.OK,
             MessageBoxIcon.Error);
        }

        /// <summary>
        /// Uses the Information icon, unlike the two error messages.
        /// </summary>
        private static void PasswordRecoverySuccessfulViewEvent()
        {
            MessageBox.Show(AuthForm,
             GetResourceString("PasswordRecoverySuccessfulText"),
             String.Empty,
             MessageBoxButtons.OK,
             MessageBoxIcon.Information);
        }

        private static void _frmOpenAccount_TermsOpeningEvent(object sender, EventArgs e)
        {
            // Opening the terms is run through ThreadSafeWrapper instead of directly in the form's
            // event.
            ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(OnTermsOpening));
        }

        /// <summary>
        /// The terms use the thread's CurrentCulture, while module texts use Resources.Culture, so
        /// the two can differ when only one of them is set.
        /// </summary>
        private static void OnTermsOpening()
        {
            DataController.OpenTerms(CultureInfo.CurrentCulture);
        }

        #endregion
        
        #region Menu

        private static ConnectionMenuItemFactory _ConnectMenuItem;
        /// <summary>
        /// The last argument is false for connect items and true for disconnect items; the same
        /// pattern appears on the toolbar buttons.
        /// </summary>
        public static ConnectionMenuItemFactory ConnectMenuItem
        {
            get
            {
                if (_ConnectMenuItem == null)
                {
                    // F2 opens the sign-in form. The lambda ignores its arguments, and the actual
                    // connect happens later in the form's ConnectEvent handler.
                    _ConnectMenuItem = new ConnectionMenuItemFactory(
                        ResourceManager.GetString("connectText", Resources.Culture),
                        Resources.connect,
                        Keys.F2,
                        (EventArgs args) =>
                        {
                            // Modal, so the menu click returns only after the sign-in form closes.
                            AuthForm.ShowDialog();
                        }, false);
                }
                return _ConnectMenuItem;
            }
        }
        private static ConnectionMenuItemFactory _DisconnectMenuItem;
        /// <summary>
        /// Ctrl+F2 disconnects. Like the connect item, it is built once with the text for the
        /// culture current at first read.
        /// </summary>
        public static ConnectionMenuItemFactory DisconnectMenuItem
        {
            get
            {
                if (_DisconnectMenuItem == null)
                {
                    _DisconnectMenuItem = new ConnectionMenuItemFactory(
                        ResourceManager.GetString("disconnectText", Resources.Culture),
                        Resources.disconnect,
                        Keys.Control | Keys.F2, 
                        (args) =>
                        {
                            // Disconnect goes through ThreadSafeWrapper, while Connect runs in the
                            // form's event handler.
                            ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(AuthModuleController.CommunicationManager.Disconnect));
                        }, true);
                }
                return _DisconnectMenuItem;
            }
        }
        private static ConnectionMenuItemFactory _OpenAccountMenuItem;
        /// <summary>
        /// Keys.None gives this item no shortcut.
        /// </summary>
        public static ConnectionMenuItemFactory OpenAccountMenuItem
        {
            get
            {
                if (_OpenAccountMenuItem == null)
                {
                    _OpenAccountMenuItem = new ConnectionMenuItemFactory(
                        ResourceManager.GetString("openAccountText", Resources.Culture), 
                        Resources.account_new,
                        Keys.None, 
                        (args) =>
                        {
                            // Reading OpenAccountForm here means its handlers, including the
                            // AccountOpenedEvent subscription, are wired on the first click at the
                            // latest.
                            OpenAccountForm.ShowDialog();
                        }, false);
                }
                return _OpenAccountMenuItem;
            }
        }

        // notify menu
        private static ConnectionMenuItemFactory _NotifyMenu_ConnectMenuItem;
        /// <summary>
        /// The tray menu needs its own item instances, because one ToolStripItem can belong to only
        /// one menu.
        /// </summary>
        public static ConnectionMenuItemFactory NotifyMenu_ConnectMenuItem
        {
            get
            {
                if (_NotifyMenu_ConnectMenuItem == null)
                {
                    // Same caption, icon, F2 shortcut and action as ConnectMenuItem, as a separate
                    // instance for the tray menu.
                    _NotifyMenu_ConnectMenuItem = new ConnectionMenuItemFactory(
                        ResourceManager.GetString("connectText", Resources.Culture),
                        Resources.connect,
                        Keys.F2,
                        (args) =>
                        {
                            AuthForm.ShowDialog();
                        }, false);
                }
                return _NotifyMenu_ConnectMenuItem;
            }
        }
        private static ConnectionMenuItemFactory _NotifyMenu_DisconnectMenuItem;
        public static ConnectionMenuItemFactory NotifyMenu_DisconnectMenuItem
        {
            get
            {
                if (_NotifyMenu_DisconnectMenuItem == null)
                {
                    // A separate copy of DisconnectMenuItem for the tray menu, with the same
                    // Ctrl+F2 shortcut and wrapped disconnect.
                    _NotifyMenu_DisconnectMenuItem = new ConnectionMenuItemFactory(
                        ResourceManager.GetString("disconnectText", Resources.Culture),
                        Resources.disconnect,
                        Keys.Control | Keys.F2, 
                        (args) =>
                        {
                            ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(AuthModuleController.CommunicationManager.Disconnect));
                        }, true);
                }
                return _NotifyMenu_DisconnectMenuItem;
            }
        }

        #endregion        

        #region Status

        private static ConnectionStatusLabel _ConnectionStatusLabel;

        /// <summary>
        /// Built once with no arguments and then shared by every caller that places it.
        /// </summary>
        public static ConnectionStatusLabel ConnectionStatusLabel
        {
            get
            {
                if (_ConnectionStatusLabel == null)
                {
                    _ConnectionStatusLabel = new ConnectionStatusLabel();
                }
                return _ConnectionStatusLabel;
            }
        }

        #endregion
        
        #region ToolStrip

        private static ToolStrip _ConnectToolStrip;

        /// <summary>
        /// Built once. Both buttons come from private properties, so these instances belong only to
        /// this strip.
        /// </summary>
        public static ToolStrip ConnectToolStrip
        {
            get
            {
                if (_ConnectToolStrip == null)
                {
                    _ConnectToolStrip = new ToolStrip();
                    // Layout is suspended while both buttons are added so the strip lays itself
                    // out once.
                    _ConnectToolStrip.SuspendLayout();
                    // Reading the two button properties here creates them. Their order in the
                    // array is their order on screen.
                    _ConnectToolStrip.Items.AddRange(new ToolStripItem[] { ConnectToolStripButton,
                    DisconnectToolStripButton});
                    _ConnectToolStrip.Dock = DockStyle.Top;
                    // ResumeLayout(false) skips the immediate layout, and PerformLayout then runs
                    // a single pass with both buttons in place.
                    _ConnectToolStrip.ResumeLayout(false);
                    _ConnectToolStrip.PerformLayout();
                }
                return _ConnectToolStrip;

            }
        }

        private static ConnectionToolStripButtonFactory _ConnectToolStripButton;

        private static ConnectionToolStripButtonFactory ConnectToolStripButton
        {
            get
            {
                if (_ConnectToolStripButton == null)
                {
                    // Unlike the menu items, the toolbar button takes no shortcut key; its click
                    // opens the same cached sign-in form.
                    _ConnectToolStripButton = new ConnectionToolStripButtonFactory(
                        ResourceManager.GetString("connectText", Resources.Culture),
                        Resources.connect,
                        (args) =>
                        {
                            AuthForm.ShowDialog();
                        }, false);
                }
                return _ConnectToolStripButton;
            }
        }

        private static ConnectionToolStripButtonFactory _DisconnectToolStripButton;

        private static ConnectionToolStripButtonFactory DisconnectToolStripButton
        {
            get
            {
                if (_DisconnectToolStripButton == null)
                {
                    // The click goes through ThreadSafeWrapper, the same as the disconnect menu
                    // items.
                    _DisconnectToolStripButton = new ConnectionToolStripButtonFactory(
                        ResourceManager.GetString("disconnectText", Resources.Culture),
                        Resources.disconnect,
                        (args) =>
                        {
                            ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(AuthModuleController.CommunicationManager.Disconnect));
                        }, true);
                    // Only the disconnect button sets EnableOnConnect.
                    _DisconnectToolStripButton.EnableOnConnect = true;
                }
                return _DisconnectToolStripButton;
            }
        }
        
        #endregion

        #region Settings

        private static AuthSettingsPanel _AuthSettingsPanel;
        /// <summary>
        /// The same panel instance is placed inside AuthSettingsPage, so settings read from here
        /// match what the page shows.
        /// </summary>
        public static AuthSettingsPanel AuthSettingsPanel
        {
            get
            {
                if (_AuthSettingsPanel == null)
                {
                    _AuthSettingsPanel = new AuthSettingsPanel();
                }                
                return _AuthSettingsPanel;
            }
        }

        private static AuthSettingsTabPageManager AuthSettingsTabPageManager
        {
            // A new manager is returned on every read; only the one handed to the tab page at
            // creation is kept.
            get { return new AuthSettingsTabPageManager();}
        }

        private static dmOptionsTabControl.TabPage _AuthSettingsTabPage;
        public static dmOptionsTabControl.TabPage AuthSettingsPage
        {
            get
            {
                if (_AuthSettingsTabPage == null)
                {
                    // Built once. Later reads return the same page with the same content panel,
                    // manager and manage button.
                    _AuthSettingsTabPage = new dmOptionsTabControl.TabPage(AuthSettingsTabPageManager);

                    // The panel is placed in a wrapper and filled so it resizes with the tab's
                    // content area.
                    Panel content_pan = new Panel();
                    // Reading AuthSettingsPanel here creates the panel if it does not exist yet.
                    content_pan.Controls.Add(AuthSettingsPanel);
                     AuthSettingsPanel.Dock = DockStyle.Fill;
                    _AuthSettingsTabPage.ContentPanel = content_pan;

                    // Uses the current Theme, so ApplyTheme should run before the page is first
                    // requested, or the button is built without it.
                    _AuthSettingsTabPage.ManageNode = new dmOptionsNodeButton(
                        ResourceManager.GetString("Settings_ConnectionManageButton", Resources.Culture),
                        Resources.settings_connection, Theme);
                }
                return _AuthSettingsTabPage;
            }
        }

        #endregion
        #endregion
     }
}
