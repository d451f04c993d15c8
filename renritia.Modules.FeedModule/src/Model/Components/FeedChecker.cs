using System;
using System.Threading;
using System.Net;

using renritia.Modules.FeedModule.Model.Settings;

using Sets = renritia.Modules.FeedModule.Model.Settings;
using renritia.Interfaces;
using renritia.Patterns.Singleton;
using renritia.Components.Connection;
using renritia.Modules.FeedModule.Controllers;
using renritia.Controllers;

namespace renritia.Modules.FeedModule.Model.Components
{
	public class FeedChecker : ConnectionCheckerFactory
	{
		#region Fields (1)

		bool _IsCheckNews = true;

		#endregion

		#region Methods (7)

		// Protected Methods (2) 

		// Public Methods (1) 

		/// <summary>
		/// <para>Метод запрашивается в пользовательском потоке</para>
		/// </summary>
		public override void CheckMethod ()
		{
			// Runs for the life of the thread; each pass ends with a sleep of SleepTime seconds.
			while (true)
			{
                try
                {
                    DateTime currentTime = DateTime.Now;

                    // The window is half-open: From is inclusive and Till exclusive. If From is
                    // later than Till, no time matches and nothing is ever fetched.
                    if (_IsCheckNews && currentTime.TimeOfDay >= CheckConnectionFrom && currentTime.TimeOfDay < CheckConnectionTill)
                    {
                        if (FeedModuleController.FeedWrapper.HasItems)
                        {
                            // The wrapper is republished and listeners are notified only when
                            // Update reports new data.
                            if (FeedModuleController.FeedWrapper.FeedObject.Update ())
                            {
                                FeedModuleController.NotParrallelFeedWrapper = FeedModuleController.FeedWrapper;
                                ViewController.NotifyFeedChanged ();
                                //При каждом обновлении мы сохраняем ленту. Сохраняем после оповещения, чтобы быстрей выполнялась работа
                                FeedModuleController.FeedWrapper.Save ();
                            }
                        }
                        else
                        {
                            // With no sources, the thread blocks here until OnFeedChanged signals
                            // that items exist.
                            wh.WaitOne ();
                        }
                    }
                }
                catch (WebException)
                {
                }
                catch (Exception ex)
                {
                    dmGlobalEventController.NotifyBugs (ex);
                }

				Thread.Sleep (TimeSpan.FromSeconds (SleepTime));
			}
		}

        public void setConfig(uint inCheckFeedSecCount, TimeSpan inCheckConnectionFrom, TimeSpan inCheckConnectionTill)
        {
            // Subscriptions are added on every call, so repeated calls attach the handlers again.
            init();
            // The same second count is passed for both interval arguments of the base setConfig.
            base.setConfig(inCheckFeedSecCount, inCheckFeedSecCount, inCheckConnectionFrom, inCheckConnectionTill);
            // The base sets the shared connection sleep time; the saved settings (interval, on/off) apply from the start.
            ApplySettings(FeedModuleController.FeedSettings);
        }

		// Private Methods (5) 

		void init ()
		{
			//Уведомление при обновлении настроек, сами настройки обернуты в синглтон и подходят
			//только если при обновлении читается информация, иначе никакая нотификация нас не спасет
			ViewController.FeedSettingsChanged += new EventHandler (ViewController_FeedSettingsChanged);

			//Уведомление об изменении в ленте.
			FeedModuleController.FeedWrapper.ChangedEvent += new feedReader.Components.ChangedEventHandler (FeedWrapper_ChangedEvent);
		}

        void OnFeedChanged()
		{
			if (FeedModuleController.FeedWrapper.HasItems)
			{
				wh.Set ();
			}
		}

        void ApplySettings(mFeedSettings inSettings)
		{
			try
			{
                // Fields are updated under syncRoot so the loop does not read a half-applied set
                // of settings.
                lock (syncRoot)
				{
                    _IsCheckNews = inSettings.IsCheckNews;
                    SleepTime = inSettings.CheckNewsSecCount;
                    CheckConnectionFrom = inSettings.CheckNewsFrom;
                    CheckConnectionTill = inSettings.CheckNewsTill;
				}
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs (e);
			}
		}

		// Event Handlers (3) 

		void ViewController_FeedSettingsChanged (object sender, EventArgs e)
		{
			ApplySettings (FeedModuleController.FeedSettings);
		}

		void FeedWrapper_ChangedEvent (object sender)
		{
			OnFeedChanged ();
		}

		#endregion

		#region Constructors

        protected FeedChecker() 
		{
		}

		#endregion
	}
}
