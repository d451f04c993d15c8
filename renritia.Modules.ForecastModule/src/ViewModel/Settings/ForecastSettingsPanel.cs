using System;
using renritia.Components.Time;

namespace renritia.Modules.ForecastModule.ViewModel.Settings
{
	/// <summary>
	/// Панель настроек модуля прогнозов.
	/// </summary>
	public partial class ForecastSettingsPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		public ForecastSettingsPanel()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// Must follow InitializeComponent, because the time zone list is created there.
			init();
		}

		/// <summary>
		/// Возвразает значение, показывать ли календарь поверх основных информеров.
		/// </summary>
		private bool IsEconomicCalendarOnTop
		{
			get { return cbxEconomicCalendar.Checked; }
			set { cbxEconomicCalendar.Checked = value; }
		}
		/// <summary>
		/// Возвразает значение, показывать ли график индексов поверх основных информеров.
		/// </summary>
		private bool IsIndicesOnlineOnTop
		{
			get { return cbxIndicesOnline.Checked; }
			set { cbxIndicesOnline.Checked = value; }
		}
		/// <summary>
		/// Возвразает или задает значение часового пояса.
		/// </summary>
		private uint TimeZone
		{
			// Needs a selection. FillTimeZones adds items in TimeZones order, so the list index is
			// also the TimeZones index.
			get { return (uint)dmTimeZoneInfo.TimeZones[TimeZoneValue.SelectedIndex].ID; }
			set { TimeZoneValue.SelectedIndex = dmTimeZoneInfo.getTimeZoneIndexList((int)value); }
		}
		/// <summary>
		/// Возвразает или задает значение, проверять ли доступность сервера с индексами.
		/// </summary>
		private bool IsCheckIndices
		{
			get { return cbxCheckIndices.Checked; }
			set
			{
				cbxCheckIndices.Checked = value;
				// Setting Checked raises CheckedChanged only when the value actually changes, so
				// this call applies the enabled state even when it doesn't.
				OnCheckConnectionChanged();
			}
		}
		/// <summary>
		/// Возвразает или задает значение, как часто проверять доступность сервера с индексами (в секундах).
		/// </summary>
		private uint CheckIndicesSeconds
		{
			get { return (uint)CheckIndicesTimeValue.Value; }
			// NumericUpDown throws when the value is outside 10..9999999, which stops SetSettings
			// before the time range and check flag are applied.
			set { CheckIndicesTimeValue.Value = value; }
		}
		/// <summary>
		/// Возвразает или задает время начала проверки доступности сервера с индексами.
		/// </summary>
		private TimeSpan PingFrom
		{
			// When the masked text is incomplete or not a valid time, the last value set is returned.
			get { return ParseTime(TimeFromValue.Text, pingFrom); }
			// TimeSpan.ToString writes "hh:mm:ss", e.g. 09:30:00.
			set { pingFrom = value; TimeFromValue.Text = value.ToString(); }
		}
		private TimeSpan pingFrom;
		private TimeSpan pingTill;
		private static TimeSpan ParseTime(string text, TimeSpan fallback)
		{
			TimeSpan result;
			return TimeSpan.TryParse(text, out result) ? result : fallback;
		}
		/// <summary>
		/// Возвразает или задает время окончания проверки доступности сервера с индексами.
		/// </summary>
		private TimeSpan PingTill
		{
			get { return ParseTime(TimeTillValue.Text, pingTill); }
			set { pingTill = value; TimeTillValue.Text = value.ToString(); }
		}

		/// <summary>
		/// Инициализация.
		/// </summary>
		private void init()
		{
			FillTimeZones();
		}
		/// <summary>
		/// Заполняет список часовых поясов.
		/// </summary>
		private void FillTimeZones()
		{
			foreach (var timeZoneInfo in dmTimeZoneInfo.TimeZones)
			{
				string minutes = Math.Abs(timeZoneInfo.UTCTime.Minutes).ToString();
				if (minutes == "0")
					minutes = "00";
				// Gives text such as "(3:00) Name". Only zero minutes are padded, so an offset
				// with 30 minutes shows as "5:30", and one west of UTC as "-4:30".
				TimeZoneValue.Items.Add(String.Format("({0}:{1}) {2}", timeZoneInfo.UTCTime.Hours.ToString(), minutes, timeZoneInfo.StandardName));
			}
		}
		/// <summary>
		/// Возвращает настройки модуля прогнозов.
		/// </summary>
		/// <returns></returns>
		public Model.Settings.mForecastSettings GetSettings()
		{
			return new renritia.Modules.ForecastModule.Model.Settings.mForecastSettings()
			{
				IsEconomicCalendarOnTop = this.IsEconomicCalendarOnTop,
				IsIndicesOnlineOnTop = IsIndicesOnlineOnTop,
				TimeZone = this.TimeZone,
				CheckIndicesSecCount = this.CheckIndicesSeconds,
				CheckIndicesFrom = PingFrom,
				CheckIndicesTill = PingTill,
				IsCheckIndices = IsCheckIndices
			};
		}
		/// <summary>
		/// Задает настройки модуля прогнозов.
		/// </summary>
		/// <param name="inSettings">Настройки модуля прогнозов.</param>
		public void SetSettings(Model.Settings.mForecastSettings inSettings)
		{
			// Assignments run in order, and the first failure skips the rest. IsCheckIndices is
			// last, so the enabled state is refreshed only when everything before it succeeds.
			try
			{
				this.IsEconomicCalendarOnTop = inSettings.IsEconomicCalendarOnTop;
				this.IsIndicesOnlineOnTop = inSettings.IsIndicesOnlineOnTop;
				this.TimeZone = inSettings.TimeZone;
				this.CheckIndicesSeconds = inSettings.CheckIndicesSecCount;
				this.PingFrom = inSettings.CheckIndicesFrom;
				this.PingTill = inSettings.CheckIndicesTill;
				this.IsCheckIndices = inSettings.IsCheckIndices;
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}
		/// <summary>
		/// Реакция на изменение состояния настроек проверки доступности сервера с индексами.
		/// </summary>
		private void OnCheckConnectionChanged()
		{
			CheckIndicesTimeValue.Enabled = IsCheckIndices;
			TimeFromValue.Enabled = IsCheckIndices;
			TimeTillValue.Enabled = IsCheckIndices;
		}
		#region Обработка событий пользовательского интерфейса
		/// <summary>
		/// Действия при изменении значения состояния проверки доступности сервера с индексами.
		/// </summary>
		/// <param name="sender">Объект отправитель</param>
		/// <param name="e">Параметры события</param>
		private void cbxCheckConnection_CheckedChanged(object sender, System.EventArgs e)
		{
			OnCheckConnectionChanged();
		}

		#endregion
	}
}
