using System;
using System.Windows.Forms;

using renritia.Modules.FeedModule.Model.Utilities;

namespace renritia.Modules.FeedModule.ViewModel
{
	/// <summary>
	/// <para>Форма добавления новой ленты: название и адрес</para>
	/// </summary>
	public partial class frmNewFeed : Form
	{
		/// <summary>
		/// <para>Пользователь подтвердил добавление ленты</para>
		/// </summary>
		public event FeedAddingEventHander FeedAddingEvent;

		public frmNewFeed()
		{
			InitializeComponent();
		}

		private void OnFeedAdding()
		{
			if (FeedAddingEvent != null)
			{
				mFeedAddingEventArgs args = new mFeedAddingEventArgs();
				args.Name = FeedNameValue.Text.Trim();
				args.URL = FeedUrlValue.Text.Trim();
				FeedAddingEvent(this, args);
			}
		}

		#region EventHandlers
		private void btnAdd_Click(object sender, EventArgs e)
		{
			OnFeedAdding();
		}

		private void frmNewFeed_VisibleChanged(object sender, EventArgs e)
		{
			// The form is kept and shown again, so each showing starts empty.
			if (Visible)
			{
				FeedNameValue.Text = String.Empty;
				FeedUrlValue.Text = String.Empty;
			}
		}
		#endregion
	}
}
