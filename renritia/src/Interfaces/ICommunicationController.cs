/*
 * Declares the operations a communication backend offers the client: authentication, forecasts,
 * personal data, finance, orders, analytics, account creation, password recovery and chart quotes.
 * Apart from the two IsConnectionAvailable checks, each method returns a dmError and hands its
 * data back through out parameters. Every method except the parameterless IsConnectionAvailable,
 * CreateNewAccount and RecoveryPassword takes an mAuthEventArgs first, so a caller needs those
 * authentication arguments before any account-bound call.
 */
using renritia.Components;
using renritia.Components.Analytics;
using renritia.Components.Order;
using renritia.Components.Trade;
using renritia.Components.User;
using renritia.Utilities;
using System;
using System.Collections.Generic;

namespace renritia.Interfaces
{
    // Интерфейс контролера коммуникации
    public interface ICommunicationController
    {
        /// <summary>
        /// Uses the same ForecastNotificationsEventHandler delegate as the event of the same name
        /// on IdmCommunicationManager.
        /// </summary>
        event Components.Communication.ForecastNotificationsEventHandler ForecastNotificationsEvent;

        bool IsConnectionAvailable();
        /// <summary>
        /// Checks availability for the given authentication arguments and also returns an int hash
        /// code through outHashCode.
        /// </summary>
        bool IsConnectionAvailable(mAuthEventArgs args, out int outHashCode);

        dmError Auth(mAuthEventArgs args);
        DateTime LastForecastDate          {get;}
        dmError GetForecasts               (mAuthEventArgs args, out List<Forecast> outForecastList);
        /// <summary>
        /// Narrows the request with mLastForecastEventArgs in addition to the authentication
        /// arguments.
        /// </summary>
        dmError GetLastForecastListByDate  (mAuthEventArgs args, mLastForecastEventArgs forecastArgs, out List<Forecast> outLastForecastList);
        dmError DelayForecasts             (mAuthEventArgs args, mDelayForecastsEventArgs delayArgs);

        dmError GetPersonalData            (mAuthEventArgs args, out PersonalData outPersonalData);
        dmError SetPersonalData            (mAuthEventArgs args, mPersonalDataChangingEventArgs inDataArgs);

        dmError GetFinanceInfo             (mAuthEventArgs args, out List<aOrderFactory> outOrderBills );

        dmError CreateOrder                (mAuthEventArgs args, mCreateOrderEventArgs orderArgs);
        dmError CancelOrder                (mAuthEventArgs args, mOrderEventArgs orderArgs);
        dmError PayForOrder                (mAuthEventArgs args, mPayForOrderEventArgs payArgs);
        dmError GetOrderDetails            (mAuthEventArgs args, mOrderEventArgs orderArgs, out aOrderFactory outOrder);
        dmError GetOrderItems              (mAuthEventArgs args, mOrderEventArgs orderArgs, out List<aOrderItemFactory> outOrderDetailsList);

        dmError GetAnalyticsInfo           (mAuthEventArgs args, out List<AnalyticsHistoryItem> outAnalyticsItemList);

        /// <summary>
        /// Takes no mAuthEventArgs; the new account number comes back in outNewAccountNumber.
        /// </summary>
        dmError CreateNewAccount           (mNewAccountCreatingEventArgs args, out int outNewAccountNumber   );
        dmError RecoveryPassword           (mPasswordRecoveringEventArgs args                              );

        dmError GetChartData               (mAuthEventArgs args, mGettingChartDataEventArgs chartDataArgs, out List<CandleData> outCandleDataList  );
    }
}
