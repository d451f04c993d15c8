/*
 * Static hub for the forecast module's user interface: each property lazily builds one form, menu
 * item, tool-strip item or settings page on first read, caches it in a static field and returns
 * that same instance afterwards. Click actions on these items either toggle panels on the main
 * forecast form or call visibility toggles on ForecastModuleController. When a form raises a
 * forecast or history request, the request goes to the communication manager, and a successful
 * result is rebroadcast through the static events. Nothing guards the lazy initialisers against
 * concurrent first access, so they assume a single calling thread such as the UI thread. Theme
 * must be set through ApplyTheme before ForecastSettingsPage is first read, because the page
 * captures Theme only when it is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using renritia.Components;
using renritia.Components.Connection;
using renritia.Components.Controls.Menu;
using renritia.Components.Controls.Options;
using renritia.Components.Trade;
using renritia.Controllers;
using renritia.Modules.ForecastModule.mResources;
using renritia.Modules.ForecastModule.Model;
using renritia.Modules.ForecastModule.Model.Settings;
using renritia.Modules.ForecastModule.Model.Utilities;
using renritia.Modules.ForecastModule.Properties;
using renritia.Modules.ForecastModule.ViewModel;
using renritia.Modules.ForecastModule.ViewModel.Addons;
using renritia.Modules.ForecastModule.ViewModel.Menu;
using renritia.Modules.ForecastModule.ViewModel.Settings;
using renritia.Modules.ForecastModule.ViewModel.ToolStrip;
using renritia.Utilities;
using renritia.VisualStyles.Themes;
using System.Windows.Forms;


namespace renritia.Modules.ForecastModule.Controllers
{
  public static class ViewController
  {
    #region EventControl

    #region ForecastGotEvent
    /// <summary>
    /// Raised with the current forecast list after a successful fetch; subscribers receive the list
    /// in mForecastGotEventArgs.
    /// </summary>
    public static event ForecastGotEventHandler ForecastGotEvent;

    private static void NotifyForecastGot(List<Forecast> inForecastList)
    {
      // With no subscribers this returns before the module controller's current list is updated,
      // so the cached list only changes while someone is listening.
      if (ForecastGotEvent == null) return;

      // The controller's copy is updated before subscribers run, so a handler that reads it back
      // sees the new list.
      ForecastModuleController.UpdateCurrentForecastList(inForecastList);

      mForecastGotEventArgs args = new mForecastGotEventArgs();
      args.ForecastList = inForecastList;

      ForecastGotEvent.Invoke(args);
    }
    #endregion

    #region ForecastHistoryGotEvent
    /// <summary>
    /// Raised after a successful history fetch; the args carry both the list and the day count that
    /// was requested.
    /// </summary>
    public static event ForecastHistoryGotEventHandler ForecastHistoryGotEvent;
    private static void NotifyForecastHistoryGot(int inLastDaysCount, List<Forecast> inForecastHistoryList)
    {
      // Without subscribers the fetched history is dropped.
      if (ForecastHistoryGotEvent == null) return;

      mForecastHistoryGotEventArgs args = new mForecastHistoryGotEventArgs();
      args.ForecastHistoryList = inForecastHistoryList;
      args.LastDaysCount = inLastDaysCount;

      ForecastHistoryGotEvent.Invoke(args);
    }
    #endregion

    #region ForecastSettingsChanged
    /// <summary>
    /// Plain notification with a null sender and empty args; listeners must read the new settings
    /// from wherever they are stored.
    /// </summary>
    public static event EventHandler ForecastSettingsChanged;

    /// <summary>
    /// Public so settings code outside this class can announce a change; it does nothing when no
    /// one has subscribed.
    /// </summary>
    public static void NotifySettingsChanged()
    {
      if (ForecastSettingsChanged != null)
        ForecastSettingsChanged.Invoke(null, EventArgs.Empty);
    }
    #endregion

    #endregion

    /// <summary>
    /// Picks the arrow bitmap for a forecast's cue: Sell gives the down image, Stop the forward
    /// image and Buy the up image. Any other Cue value leaves the result null, so callers must
    /// handle a missing image. A null inForecast throws before the switch.
    /// </summary>
    public static Bitmap getForecastImage(Forecast inForecast)
    {
      Bitmap forecastImage = null;
      switch (inForecast.Cue)
      {
        case ForecastType.Sell:
          forecastImage = Resources.down_forecast;
          break;
        case ForecastType.Stop:
          forecastImage = Resources.forward_forecast;
          break;
        case ForecastType.Buy:
          forecastImage = Resources.up_forecast;
          break;
      }
      return forecastImage;
    }
    /// <summary>
    /// Set by ApplyTheme; read by ForecastSettingsPage when it builds its manage button.
    /// </summary>
    public static aWindowTheme Theme { get; set; }

    /// <summary>
    /// Mirrors the outside menu item's visibility change onto the outside forecast form, creating
    /// that form if it does not exist yet. Any exception is passed to the global bug notifier and
    /// is not rethrown to the menu item.
    /// </summary>
    private static void OnChildFormVisibleChanged(ChildFormVisibleChangedEventArgs args)
    {
      try
      {
        OutsideForecastForm.Visible = args.Visible;
      }
      catch (Exception ex)
      {
        dmGlobalEventController.NotifyBugs(ex);
      }
    }

    /// <summary>
    /// Maps the communication manager's connection status to a localised status string. A status
    /// outside the four handled cases returns an empty string rather than null.
    /// </summary>
    public static string GetConnectionText()
    {
      switch (ForecastModuleController.CommunicationManager.Status)
      {
        case ConnectionStatus.Connected:
          return GetResourceString("StatusConnectedText");
        case ConnectionStatus.Disconnected:
          return GetResourceString("StatusDisconnectedText");
        case ConnectionStatus.Unavailable:
          return GetResourceString("StatusUnavailableText");
        case ConnectionStatus.Standby:
          return GetResourceString("StatusStandbyText");
      }
      return string.Empty;
    }

    #region Functions
    public static void Navigate(System.Windows.Forms.WebBrowser inWebBrowser, string address)
    {
      if (string.IsNullOrEmpty(address)) return;
      if (address.Equals("about:blank")) return;
      if (!address.StartsWith("http://") && !address.StartsWith("https://"))
      {
        address = "http://" + address;
      }
      try
      {
        inWebBrowser.Navigate(new Uri(address));
      }
      catch (System.UriFormatException)
      {
        return;
      }
    }
    #endregion

    #region Resources
    /// <summary>
    /// Created on first use by the ResourceManager property and kept for the life of the process.
    /// </summary>
    private static ResourceManager _resourceManager;
    public static ResourceManager ResourceManager
    {
      get
      {
        // The base name is built from the namespace of the Strings type plus ".Strings". It is
        // resolved in the assembly that defines Model.ForecastModule, so the Strings resource must
        // be embedded there.
        if (_resourceManager == null)
          _resourceManager = new ResourceManager(typeof(Strings).Namespace + ".Strings", typeof(Model.ForecastModule).Assembly);
        return _resourceManager;
      }
    }

    /// <summary>
    /// Every localised text in this class comes through here, using the culture held in
    /// Resources.Culture. ResourceManager.GetString returns null for an unknown key, and that null
    /// is passed on to the menu items and forms.
    /// </summary>
    public static string GetResourceString(string inKey)
    {
      return ResourceManager.GetString(inKey, Resources.Culture);
    }
    #endregion

    #region Menu
    private static frmForecast _frmForecast;
    /// <summary>
    /// Main forecast form, created once. Its request events are subscribed only inside the creation
    /// branch, so repeated reads never attach the handlers twice.
    /// </summary>
    public static frmForecast ForecastForm
    {
      get
      {
        if (_frmForecast == null)
        {
          _frmForecast = new frmForecast();

          _frmForecast.ForecastGettingEvent += new ForecastGettingEventHandler(_frmForecast_ForecastGettingEvent);
          _frmForecast.ForecastHistoryGettingEvent += new ForecastHistoryGettingEventHandler(_frmForecast_ForecastHistoryGettingEvent);
        }
        return _frmForecast;
      }
    }


    /// <summary>
    /// Handles the form's history request by passing its args straight to
    /// GetLastForecastListByDate. Any error code other than NoError ends the request silently, with
    /// no event and no message. On success the day count from the same args goes out with the list.
    /// </summary>
    private static void _frmForecast_ForecastHistoryGettingEvent(object sender, mLastForecastEventArgs forecastArgs)
    {
      List<Forecast> outForecastList;

      dmError error = ForecastModuleController.CommunicationManager.GetLastForecastListByDate(forecastArgs, out outForecastList);

      if (error != dmError.NoError) return;
      NotifyForecastHistoryGot(forecastArgs.LastDaysCount, outForecastList);
    }

    /// <summary>
    /// Fetches the current forecasts and, on NoError, both updates the controller and raises
    /// ForecastGotEvent through NotifyForecastGot. A failure leaves both untouched. It is public,
    /// so a refresh can be started without a form.
    /// </summary>
    public static void NotifyForecastGetting()
    {
      List<Forecast> outForecastList;

      dmError error = ForecastModuleController.CommunicationManager.GetForecasts(out outForecastList);
      if (error != dmError.NoError) return;
      NotifyForecastGot(outForecastList);
    }

    /// <summary>
    /// Both the main and the outside form route their current-forecast request here.
    /// </summary>
    private static void _frmForecast_ForecastGettingEvent(object sender)
    {
      NotifyForecastGetting();
    }

    private static frmForecast _frmOutsideForecast;
    /// <summary>
    /// Second, separate frmForecast in Outside mode. Only the current-forecast request is wired, so
    /// a history request from this form reaches no handler here. Creating it also reads
    /// OutsideForecastMenuItem, which builds that item if needed, and subscribes to its visibility
    /// event so the item can drive this form.
    /// </summary>
    public static frmForecast OutsideForecastForm
    {
      get
      {
        if (_frmOutsideForecast == null)
        {
          _frmOutsideForecast = new frmForecast();
          _frmOutsideForecast.FormVisibleMode = frmForecast.VisibleMode.Outside;

          _frmOutsideForecast.ForecastGettingEvent += new ForecastGettingEventHandler(_frmForecast_ForecastGettingEvent);
          OutsideForecastMenuItem.ChildFormVisibleChangedEvent += new ChildFormVisibleChangedEventHandler(OutsideForecastMenuItem_ChildFormVisibleChangedEvent);
        }
        return _frmOutsideForecast;
      }
    }


    private static frmEconomicCalendar _frmEconomicCalendar;
    /// <summary>
    /// Created once and reused; nothing here subscribes to its events.
    /// </summary>
    public static frmEconomicCalendar EconomicCalendarForm
    {
      get
      {
        if (_frmEconomicCalendar == null)
        {
          _frmEconomicCalendar = new frmEconomicCalendar();
        }
        return _frmEconomicCalendar;
      }
    }

    private static frmLiveContainer _frmIndicesLive;
    public static frmLiveContainer IndicesLiveForm
    {
      get
      {
        if (_frmIndicesLive == null)
        {
          // The URL comes from the controller each time this runs. A malformed URL makes the Uri
          // constructor throw out of the getter, which leaves the field null so the next read
          // tries again.
          _frmIndicesLive = new frmLiveContainer(new Uri(ForecastModuleController.GetIndicesOnlineURL()), GetResourceString("IndicesLiveMenuItemText"), 369, 515 );
        }
        return _frmIndicesLive;
      }
    }

    private static frmLiveContainer _frmCommodityFuturesLive;
    public static frmLiveContainer CommodityFuturesLiveForm
    {
      get
      {
        if (_frmCommodityFuturesLive == null)
        {
          // Same pattern as IndicesLiveForm, with its own URL, title key and size arguments.
          _frmCommodityFuturesLive = new frmLiveContainer(new Uri(ForecastModuleController.GetCommodityFuturesOnlineURL()), GetResourceString("CommodityFuturesLiveMenuItemText"), 160, 545);
        }
        return _frmCommodityFuturesLive;
      }
    }

    private static frmLiveContainer _frmCurrencyExchangeRatesLive;
    public static frmLiveContainer CurrencyExchangeRatesLiveForm
    {
      get
      {
        if (_frmCurrencyExchangeRatesLive == null)
        {
          // Same pattern as the other live forms; the title reuses the menu item's resource key.
          _frmCurrencyExchangeRatesLive = new frmLiveContainer(new Uri(ForecastModuleController.GetCurrencyExchangeRatesOnlineURL()), GetResourceString("CurrencyExchangeRatesLiveMenuItemText"), 244, 570);
        }
        return _frmCurrencyExchangeRatesLive;
      }
    }

    /// <summary>
    /// The menu items are cached in pairs: a plain instance and a Notify_ copy. A ToolStripItem can
    /// belong to only one owner strip at a time, so the copy lets the same command appear in a
    /// second menu.
    /// </summary>
    private static dmMenuItem _OnlineMenuItem;
    private static dmMenuItem _Notify_OnlineMenuItem;
    private static EconomicCalendarMenuItem _EconomicCalendarMenuItem;
    private static EconomicCalendarMenuItem _Notify_EconomicCalendarMenuItem;
    private static IndicesLiveMenuItem _IndicesLiveMenuItem;
    private static IndicesLiveMenuItem _Notify_IndicesLiveMenuItem;
    private static CommodityFuturesLiveMenuItem _CommodityFuturesLiveMenuItem;
    private static CommodityFuturesLiveMenuItem _Notify_CommodityFuturesLiveMenuItem;
    private static CurrencyExchangeRatesLiveMenuItem _CurrencyExchangeRatesLiveMenuItem;
    private static CurrencyExchangeRatesLiveMenuItem _Notify_CurrencyExchangeRatesLiveMenuItem;

    /// <summary>
    /// Stores the theme first and then themes the main forecast form, creating it if needed. If
    /// applyTheme throws, Theme keeps the new value and the error goes to the bug notifier. The
    /// outside form and the live forms are not themed here.
    /// </summary>
    public static void ApplyTheme(aWindowTheme inTheme)
    {
      try
      {
        ViewController.Theme = inTheme;
        ForecastForm.applyTheme(inTheme);
      }
      catch (Exception ex)
      {
        dmGlobalEventController.NotifyBugs(ex);
      }
    }

    /// <summary>
    /// Submenu holding the three live items. Reading it creates those items as well.
    /// </summary>
    public static dmMenuItem OnlineMenuItem
    {
      get
      {
        if (_OnlineMenuItem == null)
        {
          // Keys.None means the parent item has no shortcut; the shortcuts belong to its children.
          _OnlineMenuItem = new dmMenuItem(GetResourceString("OnlineMenuItemText"), Resources.indices_live, Keys.None);
          _OnlineMenuItem.DropDownItems.AddRange(new ToolStripItem[]
          {
            IndicesLiveMenuItem,
            CommodityFuturesLiveMenuItem,
            CurrencyExchangeRatesLiveMenuItem
          });
        }
        return _OnlineMenuItem;
      }
    }

    /// <summary>
    /// Same submenu built from the Notify_ copies, so both menus can show it at once.
    /// </summary>
    public static dmMenuItem Notify_OnlineMenuItem
    {
      get
      {
        if (_Notify_OnlineMenuItem == null)
        {
          _Notify_OnlineMenuItem = new dmMenuItem(GetResourceString("OnlineMenuItemText"), Resources.indices_live, Keys.None);
          _Notify_OnlineMenuItem.DropDownItems.AddRange(new ToolStripItem[]
          {
            Notify_IndicesLiveMenuItem,
            Notify_CommodityFuturesLiveMenuItem,
            Notify_CurrencyExchangeRatesLiveMenuItem
          });
        }
        return _Notify_OnlineMenuItem;
      }
    }

    public static EconomicCalendarMenuItem EconomicCalendarMenuItem
    {
      get
      {
        if (_EconomicCalendarMenuItem == null)
        {
          // Ctrl+E toggles the economic calendar through the controller; the click args are
          // ignored.
          _EconomicCalendarMenuItem = new EconomicCalendarMenuItem(GetResourceString("EconomicCalendarMenuItemText"), Resources.calendar, Keys.E | Keys.Control, args => ForecastModuleController.EconomicCalendarVisibleChange());
        }
        return _EconomicCalendarMenuItem;
      }
    }

    public static EconomicCalendarMenuItem Notify_EconomicCalendarMenuItem
    {
      get
      {
        if (_Notify_EconomicCalendarMenuItem == null)
        {
          // Notify copy with the same text, icon, Ctrl+E shortcut and action as the plain item.
          _Notify_EconomicCalendarMenuItem = new EconomicCalendarMenuItem(GetResourceString("EconomicCalendarMenuItemText"), Resources.calendar, Keys.E | Keys.Control, args => ForecastModuleController.EconomicCalendarVisibleChange());
        }
        return _Notify_EconomicCalendarMenuItem;
      }
    }

    public static IndicesLiveMenuItem IndicesLiveMenuItem
    {
      get
      {
        if (_IndicesLiveMenuItem == null)
        {
          // No image is given for the live items. Ctrl+Y toggles the indices window through the
          // controller.
          _IndicesLiveMenuItem = new IndicesLiveMenuItem(GetResourceString("IndicesLiveMenuItemText"), null, Keys.Y | Keys.Control, args => ForecastModuleController.IndicesLiveVisibleChange());
        }
        return _IndicesLiveMenuItem;
      }
    }

    public static IndicesLiveMenuItem Notify_IndicesLiveMenuItem
    {
      get
      {
        if (_Notify_IndicesLiveMenuItem == null)
        {
          // Notify copy of the indices item with the same Ctrl+Y shortcut and action.
          _Notify_IndicesLiveMenuItem = new IndicesLiveMenuItem(GetResourceString("IndicesLiveMenuItemText"), null, Keys.Y | Keys.Control, args => ForecastModuleController.IndicesLiveVisibleChange());
        }
        return _Notify_IndicesLiveMenuItem;
      }
    }

    public static CommodityFuturesLiveMenuItem CommodityFuturesLiveMenuItem
    {
      get
      {
        if (_CommodityFuturesLiveMenuItem == null)
        {
          // Ctrl+U toggles the commodity futures window.
          _CommodityFuturesLiveMenuItem = new CommodityFuturesLiveMenuItem(GetResourceString("CommodityFuturesLiveMenuItemText"), null, Keys.U | Keys.Control, args => ForecastModuleController.CommodityFuturesLiveVisibleChange());
        }
        return _CommodityFuturesLiveMenuItem;
      }
    }

    public static CommodityFuturesLiveMenuItem Notify_CommodityFuturesLiveMenuItem
    {
      get
      {
        if (_Notify_CommodityFuturesLiveMenuItem == null)
        {
          // Notify copy of the commodity futures item.
          _Notify_CommodityFuturesLiveMenuItem = new CommodityFuturesLiveMenuItem(GetResourceString("CommodityFuturesLiveMenuItemText"), null, Keys.U | Keys.Control, args => ForecastModuleController.CommodityFuturesLiveVisibleChange());
        }
        return _Notify_CommodityFuturesLiveMenuItem;
      }
    }

    public static CurrencyExchangeRatesLiveMenuItem CurrencyExchangeRatesLiveMenuItem
    {
      get
      {
        if (_CurrencyExchangeRatesLiveMenuItem == null)
        {
          // Ctrl+R toggles the currency exchange rates window.
          _CurrencyExchangeRatesLiveMenuItem = new CurrencyExchangeRatesLiveMenuItem(GetResourceString("CurrencyExchangeRatesLiveMenuItemText"), null, Keys.R | Keys.Control, args => ForecastModuleController.CurrencyExchangeRatesLiveVisibleChange());
        }
        return _CurrencyExchangeRatesLiveMenuItem;
      }
    }

    public static CurrencyExchangeRatesLiveMenuItem Notify_CurrencyExchangeRatesLiveMenuItem
    {
      get
      {
        if (_Notify_CurrencyExchangeRatesLiveMenuItem == null)
        {
          // Notify copy of the currency exchange rates item.
          _Notify_CurrencyExchangeRatesLiveMenuItem = new CurrencyExchangeRatesLiveMenuItem(GetResourceString("CurrencyExchangeRatesLiveMenuItemText"), null, Keys.R | Keys.Control, args => ForecastModuleController.CurrencyExchangeRatesLiveVisibleChange());
        }
        return _Notify_CurrencyExchangeRatesLiveMenuItem;
      }
    }

    private static ToolStripSplitButton _OnlineToolStripSplitButton;
    private static forecastsMenuItem _OpenForecastForm;
    private static forecastMenuItem _ForecastMenuItem;
    private static forecastMenuItem _Notify_ForecastMenuItem;
    private static forecastHistoryMenuItem _ForecastHistoryMenuItem;
    /// <summary>
    /// Subscribed only when OutsideForecastForm is first created; it forwards the item's visibility
    /// change to OnChildFormVisibleChanged.
    /// </summary>
    private static outsideForecastMenuItem _OutsideForecastMenuItem; private static void OutsideForecastMenuItem_ChildFormVisibleChangedEvent(object sender, ChildFormVisibleChangedEventArgs args) { OnChildFormVisibleChanged(args); }
    private static ForecastToolStripButton _ForecastToolStripButton;
    private static ForecastHistoryToolStripButton _ForecastHistoryToolStripButton;
    private static EconomicCalendarToolStripButton _EconomicCalendarToolStripButton;
    private static IndicesLiveToolStripMenuItem _IndicesLiveToolStripMenuItem;
    private static CommodityFuturesLiveToolStripMenuItem _CommodityFuturesLiveToolStripMenuItem;
    private static CurrencyExchangeRatesLiveToolStripMenuItem _CurrencyExchangeRatesLiveToolStripMenuItem;

    public static ToolStripSplitButton OnlineToolStripSplitButton
    {
      get
      {
        if (_OnlineToolStripSplitButton == null)
        {
          // The split button shows only the icon and uses the localised text as its tooltip. Its
          // drop-down holds the tool-strip versions of the live items, not the menu versions.
          _OnlineToolStripSplitButton = new ToolStripSplitButton(Resources.indices_live);
          _OnlineToolStripSplitButton.ToolTipText = GetResourceString("OnlineMenuItemText");

          _OnlineToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[]
          {
            IndicesLiveToolStripMenuItem,
            CommodityFuturesLiveToolStripMenuItem,
            CurrencyExchangeRatesLiveToolStripMenuItem
          });
        }
        return _OnlineToolStripSplitButton;
      }
    }

    /// <summary>
    /// Checkable item that starts checked but hidden. Its action copies Checked onto the main
    /// form's Visible, using the state the item holds when the action runs.
    /// </summary>
    public static forecastsMenuItem OpenForecastFormMenuItem
    {
      get
      {
        if (_OpenForecastForm == null)
        {
          _OpenForecastForm = new forecastsMenuItem(GetResourceString("OpenForecastFormText"), Resources.ForecastFormIcon, Keys.D | Keys.Control);
          _OpenForecastForm.CheckOnClick = true;
          _OpenForecastForm.Checked = true;
          _OpenForecastForm.Visible = false;
          _OpenForecastForm.ClickAction = args => ForecastForm.Visible = (_OpenForecastForm.Checked);
        }
        return _OpenForecastForm;
      }
    }

    public static forecastMenuItem ForecastMenuItem
    {
      get
      {
        if (_ForecastMenuItem == null)
        {
          // Toggles the forecast panel inside the main form, creating that form on first use.
          _ForecastMenuItem = new forecastMenuItem(GetResourceString("ForecastMenuItemText"), Resources.ForecastFormIcon, Keys.D | Keys.Control, args => ForecastForm.OnForecastPanelVisibleChange());
        }
        return _ForecastMenuItem;
      }
    }

    public static forecastMenuItem Notify_ForecastMenuItem
    {
      get
      {
        if (_Notify_ForecastMenuItem == null)
        {
          // Notify copy with the same text, Ctrl+D shortcut and panel toggle as ForecastMenuItem.
          _Notify_ForecastMenuItem = new forecastMenuItem(GetResourceString("ForecastMenuItemText"), Resources.ForecastFormIcon, Keys.D | Keys.Control, args => ForecastForm.OnForecastPanelVisibleChange());
        }
        return _Notify_ForecastMenuItem;
      }
    }

    public static forecastHistoryMenuItem ForecastHistoryMenuItem
    {
      get
      {
        if (_ForecastHistoryMenuItem == null)
        {
          // Ctrl+F toggles the history panel of the main form.
          _ForecastHistoryMenuItem = new forecastHistoryMenuItem(GetResourceString("ForecastHistoryMenuItemText"), Resources.ForecastLogFormIcon, Keys.F | Keys.Control, args => ForecastForm.OnForecastHistoryPanelVisibleChange());
        }
        return _ForecastHistoryMenuItem;
      }
    }

    public static outsideForecastMenuItem OutsideForecastMenuItem
    {
      get
      {
        if (_OutsideForecastMenuItem == null)
        {
          // Each click inverts the outside form's visibility. On the first click, reading
          // OutsideForecastForm creates the form, and the form then subscribes to this item's
          // event.
          _OutsideForecastMenuItem = new outsideForecastMenuItem(GetResourceString("OutsideForecastMenuItemText"), null, Keys.None, args => OutsideForecastForm.Visible = (!OutsideForecastForm.Visible));
        }
        return _OutsideForecastMenuItem;
      }
    }
    #endregion

    #region Toolstrip
    public static ForecastToolStripButton ForecastToolStripButton
    {
      get
      {
        if (_ForecastToolStripButton == null)
        {
          // Toolbar counterpart of ForecastMenuItem with the same panel toggle and no shortcut.
          _ForecastToolStripButton = new ForecastToolStripButton(GetResourceString("ForecastMenuItemText"), Resources.ForecastFormIcon, args => ForecastForm.OnForecastPanelVisibleChange());
        }
        return _ForecastToolStripButton;
      }
    }

    public static ForecastHistoryToolStripButton ForecastHistoryToolStripButton
    {
      get
      {
        if (_ForecastHistoryToolStripButton == null)
        {
          // Toolbar counterpart of ForecastHistoryMenuItem.
          _ForecastHistoryToolStripButton = new ForecastHistoryToolStripButton(GetResourceString("ForecastHistoryMenuItemText"), Resources.ForecastLogFormIcon, args => ForecastForm.OnForecastHistoryPanelVisibleChange());
        }
        return _ForecastHistoryToolStripButton;
      }
    }

    public static EconomicCalendarToolStripButton EconomicCalendarToolStripButton
    {
      get
      {
        if (_EconomicCalendarToolStripButton == null)
        {
          // Toolbar button for the economic calendar, calling the same controller toggle as the
          // menu item.
          _EconomicCalendarToolStripButton = new EconomicCalendarToolStripButton(GetResourceString("EconomicCalendarMenuItemText"), Resources.calendar, args => ForecastModuleController.EconomicCalendarVisibleChange(), false);
        }
        return _EconomicCalendarToolStripButton;
      }
    }

    public static IndicesLiveToolStripMenuItem IndicesLiveToolStripMenuItem
    {
      get
      {
        if (_IndicesLiveToolStripMenuItem == null)
        {
          // Drop-down entry of OnlineToolStripSplitButton; it calls the same indices toggle as the
          // menu item.
          _IndicesLiveToolStripMenuItem = new IndicesLiveToolStripMenuItem(GetResourceString("IndicesLiveMenuItemText"), null, args => ForecastModuleController.IndicesLiveVisibleChange(), false);
        }
        return _IndicesLiveToolStripMenuItem;
      }
    }
    public static CommodityFuturesLiveToolStripMenuItem CommodityFuturesLiveToolStripMenuItem
    {
      get
      {
        if (_CommodityFuturesLiveToolStripMenuItem == null)
        {
          // Drop-down entry for commodity futures, calling the same toggle as its menu item.
          _CommodityFuturesLiveToolStripMenuItem = new CommodityFuturesLiveToolStripMenuItem(GetResourceString("CommodityFuturesLiveMenuItemText"), null, args => ForecastModuleController.CommodityFuturesLiveVisibleChange(), false);
        }
        return _CommodityFuturesLiveToolStripMenuItem;
      }
    }
    public static CurrencyExchangeRatesLiveToolStripMenuItem CurrencyExchangeRatesLiveToolStripMenuItem
    {
      get
      {
        if (_CurrencyExchangeRatesLiveToolStripMenuItem == null)
        {
          // Drop-down entry for exchange rates, calling the same toggle as its menu item.
          _CurrencyExchangeRatesLiveToolStripMenuItem = new CurrencyExchangeRatesLiveToolStripMenuItem(GetResourceString("CurrencyExchangeRatesLiveMenuItemText"), null, args => ForecastModuleController.CurrencyExchangeRatesLiveVisibleChange(), false);
        }
        return _CurrencyExchangeRatesLiveToolStripMenuItem;
      }
    }
    #endregion

    #region Settings
    /// <summary>
    /// Returns a new manager on every read. It is read only once, when the tab page is built, so
    /// the page keeps that one instance.
    /// </summary>
    private static ForecastSettingsTabPageManager ForecastSettingsTabPageManager { get { return new ForecastSettingsTabPageManager(); } }
    private static ForecastSettingsPanel _ForecastSettingsPanel;
    private static dmOptionsTabControl.TabPage _ForecastSettingsTabPage;
    /// <summary>
    /// Lazily created through the null-coalescing operator, so the page and any other caller share
    /// one panel.
    /// </summary>
    public static ForecastSettingsPanel ForecastSettingsPanel { get { return _ForecastSettingsPanel = _ForecastSettingsPanel ?? new ForecastSettingsPanel(); } }

    /// <summary>
    /// Built once: the settings panel is docked to fill a new wrapper Panel, which becomes the
    /// page's content. The manage button receives Theme as it is at that moment, so ApplyTheme
    /// should run first. A later theme change is not passed to this button here.
    /// </summary>
    public static dmOptionsTabControl.TabPage ForecastSettingsPage
    {
      get
      {
        if (_ForecastSettingsTabPage == null)
        {
          _ForecastSettingsTabPage = new dmOptionsTabControl.TabPage(ForecastSettingsTabPageManager);

          Panel newPanel = new Panel();
          newPanel.Controls.Add(ForecastSettingsPanel);
          ForecastSettingsPanel.Dock = DockStyle.Fill;
          _ForecastSettingsTabPage.ContentPanel = newPanel;

          _ForecastSettingsTabPage.ManageNode = new dmOptionsNodeButton(GetResourceString("Settings_ForecastManageButton"), Resources.forecast, Theme);
        }
        return _ForecastSettingsTabPage;
      }
    }
    #endregion
  }
}
