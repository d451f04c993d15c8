/*
 * Shows the feeds held by FeedModuleController.FeedWrapper in a two-column list and turns the Add
 * and Delete buttons into events. The form never changes the feeds itself: after raising either
 * event it rebuilds the list from the shared collection, so a handler must finish its change
 * before it returns. The list is also rebuilt whenever the form becomes visible.
 */
using System;
using System.Windows.Forms;

using feedReader.Components;
using renritia.Modules.FeedModule.Controllers;
using renritia.Modules.FeedModule.Model.Utilities;

namespace renritia.Modules.FeedModule.ViewModel
{
	/// <summary>
	/// <para>Форма управления лентами: список лент, добавление и удаление</para>
	/// </summary>
	public partial class frmFeedManage : Form
	{
		/// <summary>
		/// <para>Пользователь хочет добавить ленту</para>
		/// </summary>
		public event EventHandler FeedAddingEvent;

		/// <summary>
		/// <para>Пользователь хочет удалить выделенную ленту</para>
		/// </summary>
		public event FeedDeleteEventHandler FeedDeletingEvent;

		public frmFeedManage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// <para>Заполняет список лент: название и адрес</para>
		/// </summary>
		private void FillFeedList()
		{
			FeedListView.Items.Clear();
			// The shared Items collection is locked while it is read, so code changing it under
			// the same lock cannot alter it mid-loop.
			lock (FeedModuleController.FeedWrapper.FeedObject.Items)
			{
				foreach (RssReader reader in FeedModuleController.FeedWrapper.FeedObject.Items)
				{
					FeedListView.Items.Add(new ListViewItem(new string[] { reader.Name, reader.FeedUrl }));
				}
			}
		}

		private void OnFeedAdding()
		{
			if (FeedAddingEvent != null)
			{
				FeedAddingEvent(this, EventArgs.Empty);
			}
			FillFeedList();
		}

		private void OnFeedDeleting()
		{
			// With no subscriber or no selected row nothing is raised, but the list is still
			// refreshed.
			if (FeedDeletingEvent != null && FeedListView.SelectedItems.Count > 0)
			{
				mFeedDeleteEventArgs args = new mFeedDeleteEventArgs();
				// SubItems[1] is the address column filled in FillFeedList; MultiSelect is off, so
				// index 0 is the only selected row.
				args.FeedURL = FeedListView.SelectedItems[0].SubItems[1].Text;
				FeedDeletingEvent(this, args);
			}
			FillFeedList();
		}

		#region EventHandlers
		private void btnAdd_Click(object sender, EventArgs e)
		{
			OnFeedAdding();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			OnFeedDeleting();
		}

		private void frmFeedManage_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				FillFeedList();
			}
		}
		#endregion
	}
}
