using System;


using renritia.Modules.FeedModule.Model.Settings;
using renritia.Modules.FeedModule.Controllers;
using renritia.Controllers;

using feedReader.Utilities;
using feedReader.Components;

namespace renritia.Modules.FeedModule.Model.Components
{
	[Serializable]
	public class FeedWrapper
	{
		public event ChangedEventHandler ChangedEvent;
		public event SavedEventHandler SavedEvent;
		public event LoadedEventHandler LoadedEvent;

		Feed _FeedObject;

		public FeedWrapper () : this (FeedModuleController.getFeedStorageFile ())
		{ 
		}

		/// <summary>
		/// <para>Если передан пустой путь, то будет загружена пустая лента</para>
		/// </summary>
		/// <param name="inFeedStoragePath"></param>
		public FeedWrapper (string inFeedStoragePath)
		{
			// The order matters: static handlers must be in place before Load so Feed.LoadedEvent
			// from loading is caught, and instance handlers attach only after Load has set
			// _FeedObject.
			InitializeStaticNotifications ();
			Load (inFeedStoragePath);
			InitializeNotifications ();
			// Applies the current filter state to the freshly loaded feed.
			init ();
		}

		#region StaticNotification

		void InitializeStaticNotifications ()
		{
			//Очень важный момент: уведомляем о том, что лента загружена из файла,
			//для того чтобы контроллер запустил выполнение паралелльного потока в области запроса новостей
            Feed.LoadedEvent += new LoadedEventHandler(Feed_LoadedEvent);
			//Подпись на событие в случае обновления настроек. Возможно мы изменим кол.-во к-х новостей или читать, или другое
			ViewController.FeedSettingsChanged += new EventHandler (ViewController_FeedSettingsChanged);
		}

		#endregion

		void init ()
		{
			OnSettingsChanged ();
		}

		void InitializeNotifications ()
		{
			//_FeedObject может не создастся с источника файла, обращаемся к глобальному объекту
			if (_FeedObject != null)
			{
				_FeedObject.ChangedEvent += new feedReader.Components.ChangedEventHandler (_FeedObject_ChangedEvent);
				_FeedObject.SavedEvent += new feedReader.Components.SavedEventHandler (_FeedObject_SavedEvent);
			}
		}

		void DeinitializeNotifications ()
		{
			//_FeedObject может не создастся с источника файла, обращаемся к глобальному объекту
			if (_FeedObject != null)
			{
				_FeedObject.ChangedEvent -= new feedReader.Components.ChangedEventHandler (_FeedObject_ChangedEvent);
				_FeedObject.SavedEvent -= new feedReader.Components.SavedEventHandler (_FeedObject_SavedEvent);
			}
		}

		public FeedWrapper Clone ()
		{
			//http://stackoverflow.com/questions/1833292/how-to-clone-a-class
			return this.MemberwiseClone () as FeedWrapper;
		}

		#region FeedObject

		public Feed FeedObject
		{
			get
			{
				return _FeedObject;
			}
		}

		public bool HasItems
		{
			get
			{
				// False when loading produced no feed as well as when the feed has no sources.
				return (_FeedObject != null) && (_FeedObject.Items.Count != 0);
			}
		}

		#endregion

		#region SettingsObject

		void ViewController_FeedSettingsChanged (object sender, EventArgs e)
		{
			OnSettingsChanged ();
		}

		void OnSettingsChanged ()
		{
			if (_FeedObject != null)
			{
				lock (_FeedObject)
				{
					FeedModuleController.UpdateFilterStates (FeedModuleController.FeedSettings.FilterState, ref _FeedObject);
				}
			}
		}

		#endregion

		#region Load

		private void Load (string inFeedStoragePath)
		{
			try
			{
				// On failure the error is reported and _FeedObject is left as it was, null on
				// first load.
				Feed.Load (inFeedStoragePath, ref _FeedObject);
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs (e);
			}
		}

		#endregion

		#region Notifi Save

		private void NotifySavedEvent (rssError inRssError)
		{
			if (SavedEvent != null)
			{
				rssLoadingEventArgs args = new rssLoadingEventArgs ();
				args.RssError = inRssError;
				SavedEvent (this, args);
			}
		}

		#endregion

		#region Notify Load

		private void NotifyLoadedEvent (rssError inRssError)
		{
			if (LoadedEvent != null)
			{
				rssLoadingEventArgs args = new rssLoadingEventArgs ();
				args.RssError = inRssError;
				LoadedEvent (args);
			}
		}

		#endregion

		#region Notify Changed

		private void NotifyChangedEvent ()
		{
            if (ChangedEvent != null)
            {
                ChangedEvent(this);
            }
		}

		#endregion

		#region Save

		public void Save ()
		{
			//Выключаем на время нотификацию. Когда мы хотим сохранить конфигурацию,
			//событие на запись сработает, чего мы совсем не хотим.
			DeinitializeNotifications ();
			FeedObject.Save (FeedModuleController.getFeedStorageFile ());
			InitializeNotifications ();
		}

		#endregion

		#region Notification

		// Event Handlers (4) 

		void _FeedObject_SavedEvent (object sender, rssLoadingEventArgs args)
		{
			NotifySavedEvent (args.RssError);
		}

		void _FeedObject_ChangedEvent (object sender)
		{
			NotifyChangedEvent ();
			// Each change is written to disk immediately after listeners are notified.
			Save ();
		}

		void Feed_LoadedEvent (rssLoadingEventArgs args)
		{
			NotifyLoadedEvent (args.RssError);
		}

		#endregion
	}
}
