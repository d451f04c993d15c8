/*
 * Funnels every call from the client to a single shared ICommunicationController and tracks the
 * connection state. It raises events whenever the status or the last-query time is assigned.
 * Connect authenticates and stores the credentials. Each data method then passes the stored
 * AuthData to the remote object, but only while Status is Connected. An exception inside a remote
 * call reports the bug, switches the status to Unavailable and returns ArgumentError. The
 * credentialed IsConnectionAvailable probe moves the status from Unavailable back to Connected.
 * Forecast notifications flow from the remote object through a callback object and are re-raised
 * as this class's ForecastNotificationsEvent.
 */
using System;
using System.Collections.Generic;
using renritia.Utilities;
using renritia.Components;
using renritia.Components.Connection;
using renritia.Components.Analytics;
using renritia.Components.Communication;
using renritia.Components.User;
using renritia.Components.Order;
using renritia.Components.Trade;
using renritia.Interfaces;

namespace renritia.Controllers
{
    public class dmCommunicationManager : IdmCommunicationManager, IDisposable
    {
        /// <summary>
        /// Raised both for notifications relayed from the remote object and when LastForecastDate
        /// is assigned a new value.
        /// </summary>
        public event ForecastNotificationsEventHandler ForecastNotificationsEvent;
        public event EventHandler<EventArgs> ForecastChangedEvent;
        public event ConnectionStatusChangedEventHandler ConnectionStatusChangedEvent;
        public event LastQueryChangedEventHandler LastQueryChangedEvent;

        #region Constructors and destructor

        protected dmCommunicationManager() : base()
        {
        }

        #endregion

        #region Communication Manager Creator

        /// <summary>
        /// Every caller receives the same instance, created once by the nested holder class.
        /// </summary>
        private static dmCommunicationManager getController()
        {
            return dmCommunicationControllerCreator.Instance;
        }

        private static class dmCommunicationControllerCreator
        {
            private static readonly dmCommunicationManager instance = new dmCommunicationManager();

            public static dmCommunicationManager Instance
            {
                get { return instance; }
            }
        }

        /// <summary>
        /// Each call rebinds the one shared instance. It replaces the communication object and the
        /// callback object and resets the cached hash to 0, which affects every holder of the
        /// instance.
        /// </summary>
        public static dmCommunicationManager getController(ICommunicationController inCommunicationObject)
        {
            dmCommunicationManager instance = getController();
            instance.CommunicationObject = inCommunicationObject;
            instance.mCallback = new CommunicationCallbackClass();
            instance.RemoteObjectHashCode = 0;
            return instance;
        }

        #endregion

        #region Events Notifications

        public void NotifyForecastChanged()
        {
            if (ForecastChangedEvent != null)
            {
                ForecastChangedEvent(this, EventArgs.Empty);
            }
        }

        private void NotifyConnectionStatusChanged()
        {
            if (ConnectionStatusChangedEvent != null)
            {
                ConnectionStatusChangedEventArgs args = new ConnectionStatusChangedEventArgs();
                args.ConnectionStatus = Status;
                ConnectionStatusChangedEvent(this, args);
            }
        }

        private void NotifyLastQueryChanged()
        {
            if (LastQueryChangedEvent != null)
            {
                LastQueryChangedEventArgs args = new LastQueryChangedEventArgs();
                args.LastQuery = LastQuery;
                LastQueryChangedEvent(this, args);
            }
        }

        #endregion

        #region Last Query Time Capturing

        private void UpdateLastQuery()
        {
            LastQuery = DateTime.Now;
        }

        #endregion

        #region Connection Status

        private ConnectionStatus mStatus;
        /// <summary>
        /// The private setter raises ConnectionStatusChangedEvent on every assignment, even when
        /// the value does not change. Repeated failures therefore report Unavailable repeatedly.
        /// </summary>
        public ConnectionStatus Status
        {
            get { 
                return mStatus; 
            }
            private set { 
                mStatus = value;
                NotifyConnectionStatusChanged();
            }
        }

        /// <summary>
        /// Status is set before the subscription is made, so ConnectionStatusChangedEvent listeners
        /// run before forecast callbacks are wired.
        /// </summary>
        private void BecomeConnected()
        {
            Status = ConnectionStatus.Connected;
            InitializeCallbackNotifications();
        }

        private void BecomeUnavailable()
        {
            Status = ConnectionStatus.Unavailable;
            DeinitializeCallbackNotifications();
        }

        #endregion

        #region Last Query Time Capturing

        private DateTime mLastQuery;
        /// <summary>
        /// Every assignment raises LastQueryChangedEvent with the new time.
        /// </summary>
        public DateTime LastQuery
        {
            get { 
                return mLastQuery; 
            }
            private set { 
                mLastQuery = value;
                NotifyLastQueryChanged();
            }
        }
        #endregion

        #region Local Data Objects Methods

        private ICommunicationController CommunicationObject { get; set; }

        private mAuthEventArgs mAuthData;
        /// <summary>
        /// The getter creates an empty args object on first read. Login and the data methods
        /// therefore get a non-null object even before a successful Connect.
        /// </summary>
        private mAuthEventArgs AuthData
        {
            get {
                if (mAuthData == null)
                {
                    mAuthData = new mAuthEventArgs();
                }
                return mAuthData; 
            }
            set {
                mAuthData = value; 
            }
        }

        public String Login
        {
            get {
                return AuthData.Login.ToString();
            }
        }

        public bool NotNotifiedOnCallback
        {
            get;
            set;
        }

        #endregion

        #region Callback Implementation

        private CommunicationCallbackClass mCallback;
        private CommunicationCallbackClass CommunicationCallback
        {
            get { 
                return mCallback; 
            }
            set {
                mCallback = value;
            }
        }

        /// <summary>
        /// Holds the hash reported by the last successful credentialed probe. A failed probe hands
        /// this value back instead.
        /// </summary>
        private int RemoteObjectHashCode;

        /// <summary>
        /// Notifications travel from CommunicationObject to
        /// CommunicationCallback.SubmissionCallback, then through the callback's own event to
        /// NotifyForecastsNotification, and finally out through ForecastNotificationsEvent. Errors
        /// are reported rather than rethrown.
        /// </summary>
        public void InitializeCallbackNotifications()
        {
            try
            {
                if (CommunicationObject != null)
                {
                    // Unsubscribed first, so a repeated connect leaves one subscription on each side.
                    DeinitializeCallbackNotifications();
                    CommunicationCallback.ForecastNotificationsEvent += new ForecastNotificationsEventHandler(NotifyForecastsNotification);
                    CommunicationObject.ForecastNotificationsEvent += new ForecastNotificationsEventHandler(CommunicationCallback.SubmissionCallback);
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        private void DeinitializeCallbackNotifications()
        {
            try
            {
                if (CommunicationObject != null)
                {
                    // Removing a newly created delegate works because delegate equality compares
                    // the target and the method. Removing one that was never added does nothing.
                    CommunicationCallback.ForecastNotificationsEvent -= new ForecastNotificationsEventHandler(NotifyForecastsNotification);
                    CommunicationObject.ForecastNotificationsEvent -= new ForecastNotificationsEventHandler(CommunicationCallback.SubmissionCallback);
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        private DateTime _LastForecastDate;
        public DateTime LastForecastDate
        {
            get
            {
                return _LastForecastDate;
            }

            // Assigning a date raises ForecastNotificationsEvent with empty event args. Callers
            // learn that a newer forecast exists, but not its contents.
            private set
            {
                _LastForecastDate = value;
                NotifyForecastsNotification(this, new mForecastNotificationsEventArgs());
            }
        }

        private void NotifyForecastsNotification(object sender, mForecastNotificationsEventArgs args)
        {
            if (ForecastNotificationsEvent != null) ForecastNotificationsEvent(this, args);
        }

        #endregion

        #region Security Access Methods

        /// <summary>
        /// Returns NotConnected when no communication object is bound. The credentials are stored
        /// and callbacks are wired only when authentication returns NoError. Any other result
        /// leaves Status unchanged.
        /// </summary>
        public dmError Connect(mAuthEventArgs inAuthArgs)
        {
            dmError result = dmError.NotConnected;
            try
            {
                if (CommunicationObject != null)
                {
                    result = Auth(inAuthArgs);
                    if (result == dmError.NoError)
                    {
                        AuthData = inAuthArgs;
                        BecomeConnected();
                    }
                }
            }
            catch (Exception)
            {
                // An exception here maps to ArgumentError and Unavailable, just as in Auth.
                result = dmError.ArgumentError;
                BecomeUnavailable();
            }

            // Runs on every path, including failures, so LastQuery records the attempt and not
            // only a success.
            UpdateLastQuery();

            return result;
        }

        public void Disconnect()
        {
            // The guard means a repeated Disconnect raises no status event and does not touch
            // LastQuery.
            if (Status != ConnectionStatus.Disconnected)
            {
                Status = ConnectionStatus.Disconnected;
                UpdateLastQuery();
                DeinitializeCallbackNotifications();
            }
        }

        public void Standby()
        {
            // Only Standby and WakeUp take the static locker, so they are serialized with each
            // other but not with the data methods. A Disconnected manager stays Disconnected, yet
            // LastQuery is still updated.
            lock (locker)
            {
                if (Status != ConnectionStatus.Disconnected) Status = ConnectionStatus.Standby;
                UpdateLastQuery();
            }
        }

        public void WakeUp()
        {
            lock (locker)
            {
                // Only a Standby manager is probed. Success resubscribes the callbacks through
                // BecomeConnected, and failure unsubscribes them.
                if (Status == ConnectionStatus.Standby)
                {
                    if (IsConnectionAvailable())
                    {
                        BecomeConnected();
                    }
                    else
                    {
                        BecomeUnavailable();
                    }
                }
                UpdateLastQuery();
            }
        }

        /// <summary>
        /// The remote answer is returned directly. LastQuery is updated only on the false paths,
        /// meaning no communication object or an exception.
        /// </summary>
        private bool IsConnectionAvailable()
        {
            try
            {
                if (CommunicationObject != null)
                {
                    return CommunicationObject.IsConnectionAvailable();
                }
            }
            catch (Exception)
            {
                BecomeUnavailable();
            }

            UpdateLastQuery();

            return false;
        }

        public bool IsConnectionAvailable(mAuthEventArgs args, out int outHashCode)
        {
            try
            {
                if (CommunicationObject != null)
                {
                    // Standby and Disconnected states skip the remote probe entirely and fall
                    // through to return false with the cached hash.
                    if (Status == ConnectionStatus.Connected || Status == ConnectionStatus.Unavailable)
                    {
                        UpdateLastQuery();
                        if (CommunicationObject.IsConnectionAvailable(args, out outHashCode))
                        {
                            // A successful probe restores Connected from Unavailable. This is how
                            // the data methods become usable again after an error.
                            if (Status == ConnectionStatus.Unavailable)
                            {
                                BecomeConnected();
                            }
                            if (RemoteObjectHashCode != outHashCode)
                            {
                                RemoteObjectHashCode = outHashCode;
                            }
                            // A differing remote forecast date is copied here, which fires
                            // ForecastNotificationsEvent through the LastForecastDate setter.
                            if (CommunicationObject.LastForecastDate != LastForecastDate)
                            {
                                LastForecastDate = CommunicationObject.LastForecastDate;
                            }
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
            }

            // On every false path, including a probe that returned false after setting
            // outHashCode, the caller receives the cached hash.
            outHashCode = RemoteObjectHashCode;
            return false;
        }

        /// <summary>
        /// Unlike the other methods, this catch writes the message to the console instead of
        /// calling NotifyBugs.
        /// </summary>
        private dmError Auth(mAuthEventArgs args)
        {
            try
            {
                if (CommunicationObject != null)
                {
                    return CommunicationObject.Auth(args);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                BecomeUnavailable();
                Console.WriteLine(e.Message);
                return dmError.ArgumentError;
            }
         }

        #endregion

        #region Analytics Methods

        /// <summary>
        /// Every data method below follows the same pattern. It runs only while Connected with a
        /// bound object, returns NotConnected otherwise, and maps exceptions to ArgumentError plus
        /// Unavailable.
        /// </summary>
        public dmError GetForecasts(out List<Forecast> outForecastList)
        {
            // The out list is created before the call, so callers get an empty list rather than
            // null on NotConnected or on an exception. On success it holds whatever the remote
            // object returned.
            outForecastList = new List<Forecast>();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetForecasts(AuthData, out outForecastList);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                // After this, later data calls return NotConnected until a credentialed
                // IsConnectionAvailable probe succeeds.
                BecomeUnavailable();
                return dmError.ArgumentError;
            }
        }

        public dmError GetLastForecastListByDate(mLastForecastEventArgs forecastArgs, out List<Forecast> outLastForecastList)
        {
            outLastForecastList = new List<Forecast>();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetLastForecastListByDate(AuthData, forecastArgs, out outLastForecastList);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        public dmError DelayForecasts(mDelayForecastsEventArgs delayArgs)
        {
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.DelayForecasts(AuthData, delayArgs);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        #endregion

        #region Handling User Personal Data

        public dmError GetPersonalData(out PersonalData outPersonalData)
        {
            outPersonalData = new PersonalData();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetPersonalData(AuthData, out outPersonalData);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            }  
        }

        public dmError SetPersonalData(mPersonalDataChangingEventArgs inDataArgs)
        {
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.SetPersonalData(AuthData, inDataArgs);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        #endregion

        #region Handling Orders

        /// <summary>
        /// The remote object fills the out list only on the connected path. Otherwise the list
        /// stays empty.
        /// </summary>
        public dmError GetFinanceInfo(out List<aOrderFactory> outOrderBills)
        {
            outOrderBills = new List<aOrderFactory>();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetFinanceInfo(AuthData, out outOrderBills);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        public dmError CreateOrder(mCreateOrderEventArgs orderArgs)
        {
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.CreateOrder(AuthData, orderArgs);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        public dmError CancelOrder(mOrderEventArgs orderArgs)
        {
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.CancelOrder(AuthData, orderArgs);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        public dmError PayForOrder(mPayForOrderEventArgs payArgs)
        {
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.PayForOrder(AuthData, payArgs);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        public dmError GetOrderDetails(mOrderEventArgs orderArgs, out aOrderFactory outOrder)
        {
            // Unlike the list-returning methods, the out value stays null unless the remote call
            // sets it.
            outOrder = null;
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetOrderDetails(AuthData, orderArgs, out outOrder);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        private dmError GetOrderItems(mOrderEventArgs orderArgs, out List<aOrderItemFactory> outOrderDetailsList)
        {
            outOrderDetailsList = new List<aOrderItemFactory>();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetOrderItems(AuthData, orderArgs, out outOrderDetailsList);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        #endregion

        #region Handling Analytics Information

        public dmError GetAnalyticsInfo(out List<AnalyticsHistoryItem> outAnalyticsItemList)
        {
            outAnalyticsItemList = new List<AnalyticsHistoryItem>();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetAnalyticsInfo(AuthData, out outAnalyticsItemList);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        #endregion

        #region Account manipulations

        /// <summary>
        /// Status is not checked, so this method works before any Connect. The communication object
        /// only needs to be bound, and no AuthData is sent.
        /// </summary>
        public dmError CreateNewAccount(mNewAccountCreatingEventArgs args, out int outNewAccountNumber)
        {
            // -1 is returned when no communication object is bound or an exception occurs.
            outNewAccountNumber = -1;

            try
            {
                if (CommunicationObject != null)
                {
                    return CommunicationObject.CreateNewAccount(args, out outNewAccountNumber);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        /// <summary>
        /// Like account creation, this method skips the Status check and sends only the supplied
        /// args.
        /// </summary>
        public dmError RecoveryPassword(mPasswordRecoveringEventArgs args)
        {
            try
            {
                if (CommunicationObject != null)
                {
                    return CommunicationObject.RecoveryPassword(args);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        #endregion

        #region Handling Charts

        public dmError GetChartData(mGettingChartDataEventArgs chartDataArgs, out List<CandleData> outCandleDataList)
        {
            outCandleDataList = new List<CandleData>();
            try
            {
                if (Status == ConnectionStatus.Connected && CommunicationObject != null)
                {
                    return CommunicationObject.GetChartData(AuthData, chartDataArgs, out outCandleDataList);
                }
                else
                {
                    return dmError.NotConnected;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
                BecomeUnavailable();
                return dmError.ArgumentError;
            } 
        }

        #endregion

        public void Dispose()
        {
        }

        /// <summary>
        /// Static, so it is shared by all use of the single instance.
        /// </summary>
        private static object locker = new object();
    }
}
