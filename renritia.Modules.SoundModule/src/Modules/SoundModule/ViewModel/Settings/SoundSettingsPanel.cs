/*
 * Windows Forms user control that shows sound settings as a checkbox plus a two-column grid of
 * event name and source file, and converts between those controls and an mSoundSettings object.
 * SetSettings pushes a model into the controls, rebuilding the grid from scratch. GetSettings
 * reads them back into a new mSoundSettings, looking up each sound by the text in its row's first
 * cell. Exceptions while filling or reading the grid are passed to
 * dmGlobalEventController.NotifyBugs rather than thrown, so callers can get a partly filled table
 * or list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renritia.Modules.SoundModule.Model.Settings;
using renritia.Modules.SoundModule.Controllers;
using renritia.Components.Sounds;
using renritia.Controllers;

namespace renritia.Modules.SoundModule.ViewModel.Settings
{
    public partial class SoundSettingsPanel : UserControl
    {
        public SoundSettingsPanel()
        {
            this.InitializeComponent();
        }

        public renritia.Modules.SoundModule.Model.Settings.mSoundSettings GetSettings()
        {
            mSoundSettings settings = new mSoundSettings();
            settings.IsSoundsEnabled = this.IsSoundsEnabled;
            settings.SoundList = this.GetSounds();
            return settings;
        }

        public void SetSettings(renritia.Modules.SoundModule.Model.Settings.mSoundSettings inSettings)
        {
            try
            {
                this.IsSoundsEnabled = inSettings.IsSoundsEnabled;
                this.FillSoundList(inSettings.SoundList);
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        private void ClearSoundTable()
        {
            this.SoundTable.Rows.Clear();
        }

        private void FillSoundList(List<dmSound> inSoundList)
        {
            try
            {
                ClearSoundTable();

                int rowsCount = 0;
                foreach (dmSound sound in inSoundList)
                {
                    // Rows.Add() appends an empty row, and rowsCount holds that row's index; the
                    // two agree because the table was cleared just before.
                    SoundTable.Rows.Add();
                    SoundTable.Rows[rowsCount].Cells[0].Value = sound.ToString();
                    SoundTable.Rows[rowsCount].Cells[1].Value = sound.SourceFile;
                    rowsCount++;
                }
            }
            catch (Exception e)
            {                
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        private List<dmSound> GetSounds()
        {
            List<dmSound> result = new List<dmSound>();

            try
            {
                foreach (DataGridViewRow row in this.SoundTable.Rows)
                {
                    // The first cell holds sound.ToString() as written by FillSoundList, so the
                    // lookup depends on that text; rows for which the lookup returns null are left
                    // out of the result.
                    dmSound sound = SoundModuleController.GetSoundByEventName(row.Cells[0].Value.ToString());
                    if (sound != null)
                    {
                        // An empty source-file cell gives a null SourceFile, not an empty string.
                        sound.SourceFile = row.Cells[1].Value == null ? null : row.Cells[1].Value.ToString();
                        result.Add(sound);
                    }
                }
            }
            catch(Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }

            return result;
        }

        private Boolean IsSoundsEnabled
        {
            get
            {
                return this.cbxEnableSounds.Checked;
            }

            set
            {
                this.cbxEnableSounds.Checked = value;
            }
        }
    }
}
