using System;
using renritia.Modules.FeedModule.Model.Settings;

namespace renritia.Modules.FeedModule.ViewModel.Settings
{
	/// <summary>
	/// Панель настроек модуля новостей.
	/// </summary>
	public partial class FeedSettingsPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Последние заданные настройки: то, чего нет на панели (фильтр), берется из них.
		/// </summary>
		mFeedSettings _Settings = mFeedSettings.getDefault();

		public FeedSettingsPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Проверять ли наличие новых сообщений.
		/// </summary>
		private bool IsCheckNews
		{
			get { return cbxCheckNews.Checked; }
			set
			{
				cbxCheckNews.Checked = value;
				OnCheckNewsChanged();
			}
		}
		/// <summary>
		/// Как часто проверять ленты (в секундах).
		/// </summary>
		private uint CheckNewsSeconds
		{
			get { return (uint)CheckNewsTimeValue.Value; }
			set { CheckNewsTimeValue.Value = value; }
		}
		/// <summary>
		/// Время начала проверки.
		/// </summary>
		private TimeSpan CheckFrom
		{
			get { return TimeSpan.Parse(TimeFromValue.Text); }
			set { TimeFromValue.Text = value.ToString(); }
		}
		/// <summary>
		/// Время окончания проверки.
		/// </summary>
		private TimeSpan CheckTill
		{
			get { return TimeSpan.Parse(TimeTillValue.Text); }
			set { TimeTillValue.Text = value.ToString(); }
		}

		/// <summary>
		/// Возвращает настройки модуля новостей.
		/// </summary>
		public mFeedSettings GetSettings()
		{
			mFeedSettings output = _Settings.Clone();
			output.IsCheckNews = IsCheckNews;
			output.CheckNewsSecCount = CheckNewsSeconds;
			output.CheckNewsFrom = CheckFrom;
			output.CheckNewsTill = CheckTill;
			return output;
		}

		/// <summary>
		/// Задает настройки модуля новостей.
		/// </summary>
		public void SetSettings(mFeedSettings inSettings)
		{
			try
			{
				_Settings = inSettings;
				this.CheckNewsSeconds = inSettings.CheckNewsSecCount;
				this.CheckFrom = inSettings.CheckNewsFrom;
				this.CheckTill = inSettings.CheckNewsTill;
				this.IsCheckNews = inSettings.IsCheckNews;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		private void OnCheckNewsChanged()
		{
			CheckNewsTimeValue.Enabled = IsCheckNews;
			TimeFromValue.Enabled = IsCheckNews;
			TimeTillValue.Enabled = IsCheckNews;
		}

		private void cbxCheckNews_CheckedChanged(object sender, EventArgs e)
		{
			OnCheckNewsChanged();
		}
	}
}
