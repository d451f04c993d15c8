/*
 * Plays the module's sound cues in response to events from the communication manager. The
 * constructor subscribes to settings changes, then attaches to or detaches from the
 * connection-status and forecast events according to the stored enabled flag. Every later settings
 * change repeats that choice. Each handler looks up the sound for its event, preferring the stored
 * settings and falling back to the built-in list. It plays the sound through Play, which checks
 * the enabled flag again and skips missing files.
 */
using System;
using System.IO;
using System.Media;
using renritia.Components.Connection;
using renritia.Components.Sounds;
using renritia.Components.Threading;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Modules.SoundModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.SoundModule.Model.Sounds {
    public class SoundManager {
        public SoundManager() {
            InitializeNotifications();
            UpdateSoundNotifications();
        }

        private void InitializeNotifications() {
            SoundModuleController.SoundSettingsChangedEvent += new SoundSettingsChangedEventHandger(SoundModuleController_SoundSettingsChangedEvent);
        }
        private void UpdateSoundNotifications() {
            if (SoundModuleController.SoundSettings.IsSoundsEnabled) {
                InitializeCommunicationManagerNotifications();
            } else {
                DeinitializeCommunicationManagerNotifications();
            }
        }
        private void InitializeCommunicationManagerNotifications() {
            // Detaching first keeps the handlers from being attached twice when sounds are enabled
            // again after already being on.
            DeinitializeCommunicationManagerNotifications();
            SoundModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
            SoundModuleController.CommunicationManager.ForecastChangedEvent += new EventHandler<EventArgs>(CommunicationManager_ForecastChangedEvent);
        }
        private void DeinitializeCommunicationManagerNotifications() {
            SoundModuleController.CommunicationManager.ConnectionStatusChangedEvent -= new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
            SoundModuleController.CommunicationManager.ForecastChangedEvent -= new EventHandler<EventArgs>(CommunicationManager_ForecastChangedEvent);
        }

        private void PlayConnected() {
            Play(SoundModuleController.GetSoundByEvent(dmSoundEvent.Connected));
        }
        private void PlayDisconnected() {
            Play(SoundModuleController.GetSoundByEvent(dmSoundEvent.Disconnected));
        }
        private void PlayStandby() {
        }
        private void PlayUnavailable() {
        }
        private void PlayNewForecast() {
            Play(SoundModuleController.GetSoundByEvent(dmSoundEvent.NewForecast));
        }

        /// <summary>
        /// Static, so it can play a given sound without an instance. It does nothing when sounds
        /// are disabled or the file is absent, and SoundPlayer.Play returns without waiting for the
        /// sound to finish.
        /// </summary>
        public static void Play(dmSound inSound) {
            try {
                if (SoundModuleController.SoundSettings.IsSoundsEnabled) {
                    SoundPlayer sp = new SoundPlayer();
                    // The path is resolved against the application's base folder, so cues play
                    // whatever the current working directory is.
                    sp.SoundLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inSound.SourceFile);
                    if (File.Exists(sp.SoundLocation)) sp.Play();
                }
            } catch (Exception ex) {
                // Failures such as a null sound or an unreadable file are written to the console
                // and otherwise ignored.
                Console.WriteLine(ex.Message);
            }
        }

        private void SoundModuleController_SoundSettingsChangedEvent() {
            // Re-evaluates whether to listen to the communication manager after each settings
            // change.
            ThreadSafeWrapper.Wrap(() => UpdateSoundNotifications());
        }
        private void CommunicationManager_ForecastChangedEvent(object sender, EventArgs e) {
            ThreadSafeWrapper.Wrap(() => PlayNewForecast());
        }
        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args) {
            // Any connection status other than the four listed here plays nothing.
            switch (args.ConnectionStatus) {
                case ConnectionStatus.Connected: {
                    ThreadSafeWrapper.Wrap(() => PlayConnected());
                    break;
                }
                case ConnectionStatus.Disconnected: {
                    ThreadSafeWrapper.Wrap(() => PlayDisconnected());
                    break;
                }
                case ConnectionStatus.Unavailable: {
                    ThreadSafeWrapper.Wrap(() => PlayUnavailable());
                    break;
                }
                case ConnectionStatus.Standby: {
                    ThreadSafeWrapper.Wrap(() => PlayStandby());
                    break;
                }
            }
        }
    }
}
