/*
 * Shows news items from the loaded feeds in a grid and the chosen item's text, title and link in a
 * details panel. The grid is refilled whenever the feed wrapper reports a load or the view
 * controller reports a feed change. The refill is marshalled onto the form's thread. Selecting a
 * row looks the item up by its title and date cells and fills the details panel. The designer part
 * must build the controls before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using renritia.Controllers;
using renritia.Controls;
using renritia.Interfaces;
using renritia.Modules.FeedModule.Controllers;

using feedReader.Components;
using feedReader.Utilities;

namespace renritia.Modules.FeedModule.ViewModel
{
	[Serializable()]
	public partial class frmFeeds : Form, IWinControllable, IdmControl
	{
		public frmFeeds()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the first fill writes into the grid.
			init();
		}

		private void init()
		{
			InitializeNotifications();

			OnFeedChanged();
		}

		public void InitializeNotifications()
		{
			FeedModuleController.FeedWrapper.LoadedEvent += new LoadedEventHandler(FeedWrapper_LoadedEvent);
			FeedModuleController.FeedWrapper.SavedEvent += new SavedEventHandler(FeedWrapper_SavedEvent);

			ViewController.FeedChanged += new EventHandler(ViewController_FeedChanged);
		}

		#region Properties
		private string SelectedNewsTitle
		{
			get
			{
				// Column 2 holds the title, as written by FillNewsTable.
				if (NewsGridView != null && NewsGridView.SelectedRows.Count > 0 && NewsGridView.SelectedRows[0].Cells[2].Value != null)
					return NewsGridView.SelectedRows[0].Cells[2].Value.ToString();
				else
					return string.Empty;
			}
		}

		private DateTime SelectedNewsDate
		{
			get
			{
				try
				{
					// Column 0 holds the date, so the cell's text is parsed back into a DateTime.
					if (NewsGridView != null && NewsGridView.SelectedRows.Count > 0 && NewsGridView.SelectedRows[0].Cells[0].Value != null)
						return DateTime.Parse(NewsGridView.SelectedRows[0].Cells[0].Value.ToString());
				}
				catch (Exception exc)
				{
					dmGlobalEventController.NotifyBugs(exc);
				}
				// Reached when nothing is selected or parsing fails, so the lookup then gets
				// DateTime.MinValue.
				return DateTime.MinValue;
			}
		}

		private string NewsDetailsName
		{
			set
			{
				feedNameValue.Text = value;
				toolTip1.SetToolTip(feedNameValue, value);
			}
		}

		private string NewsDetailsURL
		{
			set
			{
				urlValue.Text = value;
				toolTip1.SetToolTip(urlValue, value);
				// Resets the visited state for each new item; the click handler sets it again.
				urlValue.LinkVisited = false;
			}
		}

		private string NewsDetailsText
		{
			set
			{
				// The controller may rewrite the text through the ref parameter before it is
				// shown.
				FeedModuleController.ClearText(ref value);
				newsDetailsTextValue.Text = value;
			}
		}
		#endregion

		#region Methods
		#region FillingGrid
		public void OnFeedChanged()
		{
			// Every refill reads the list held by NotParrallelFeedWrapper.
			FillNewsTableSafe(FeedModuleController.NotParrallelFeedWrapper.FeedObject.Items);
		}

		private void FillNewsTableSafe(List<RssReader> inRssReaderList)
		{
			if (this.InvokeRequired == true)
			{
				FillNewsTableDelegate dlg = FillNewsTable;
				// Invoke blocks until the UI thread has filled the grid, so events raised on other
				// threads can call this.
				this.Invoke(dlg, inRssReaderList);
			}
			else
			{
				FillNewsTable(inRssReaderList);
			}
		}

		private void FillNewsTable(List<RssReader> inRssReaderList)
		{
			try
			{
				// After Clear each Add appends at the end, so i always equals the new row's index.
				int i = 0;
				NewsGridView.Rows.Clear();
				foreach (RssReader rr in inRssReaderList)
				{
					foreach (RssItem ri in rr.Items)
					{
						NewsGridView.Rows.Add();
						NewsGridView.Rows[i].Cells[0].Value = ri.Date;
						NewsGridView.Rows[i].Cells[1].Value = rr.Name;
						NewsGridView.Rows[i].Cells[2].Value = ri.Title;
						i++;
					}
				}
				// Runs after all rows exist; if an exception interrupts the loop, the rows added
				// so far remain unsorted.
				NewsGridView.Sort(NewsGridView.Columns[0], ListSortDirection.Descending);
			}
			catch (Exception exc)
			{
				dmGlobalEventController.NotifyBugs(exc);
			}
		}

		private void FillNewsDetails(RssItem inRssItem)
		{
			try
			{
				NewsDetailsText = inRssItem.Description;
				NewsDetailsName = inRssItem.Title;
				NewsDetailsURL = inRssItem.Link;
			}
			catch (Exception exc)
			{
				dmGlobalEventController.NotifyBugs(exc);
			}
		}
		#endregion

		private void OnAddingNewFeed()
		{
			ViewController.NewFeedForm.ShowDialog();
		}

		#region PainLogic
		private void CenterLabels()
		{
			// Shifting right by one halves the spare width: a 300 wide panel and a 100 wide label
			// give Left = 100.
			NewsHeaderLabel.Left = (NewsHeaderPanel.Width - NewsHeaderLabel.Width) >> 1;
			NewsDetailsHeaderLabel.Left = (NewsDetailsHeaderPanel.Width - NewsDetailsHeaderLabel.Width) >> 1;
		}

		private void RefreshTables()
		{
			NewsGridView.Refresh();
		}
		#endregion

		private void OnSizeChanged()
		{
			CenterLabels();
			RefreshTables();
		}

		private void OnSelectedItemChanged()
		{
			try
			{
				RssItem ri = FeedModuleController.getSelectedRssItem(SelectedNewsTitle, SelectedNewsDate);
				// With a null description the details panel keeps showing the previous item.
				if (ri.Description != null)
				{
					FillNewsDetails(ri);
				}
			}
			catch (Exception exc)
			{
				// Also catches a failed lookup, which would otherwise escape from the selection
				// event.
				dmGlobalEventController.NotifyBugs(exc);
			}
		}

		private void OnManageFeeds()
		{
			ViewController.FeedManageForm.ShowDialog();
		}
		#endregion

		#region EventHandlers
		#region View
		private void newFeedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OnAddingNewFeed();
		}

		private void frmFeeds_SizeChanged(object sender, EventArgs e)
		{
			OnSizeChanged();
		}

		private void NewsGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, ViewController.Theme);
		}

		private void NewsGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, ViewController.Theme);
		}
		#endregion

		#region FeedWrapper
		void FeedWrapper_SavedEvent(object sender, rssLoadingEventArgs args)
		{
		}

		void FeedWrapper_LoadedEvent(rssLoadingEventArgs args)
		{
			OnFeedChanged();
		}
		#endregion

		#region ViewController
		void ViewController_FeedChanged(object sender, EventArgs e)
		{
			OnFeedChanged();
		}
		#endregion

		private void NewsGridView_SelectionChanged(object sender, EventArgs e)
		{
			OnSelectedItemChanged();
		}

		private void urlValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel link = sender as LinkLabel;
			// Marks the link visited before opening it through DataController.
			link.LinkVisited = true;
			DataController.OpenLink(link.Text);
		}

		private void manageFeedsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OnManageFeeds();
		}
		#endregion

		#region applyTheme
		public void applyTheme(VisualStyles.Themes.aWindowTheme inTheme)
		{
			// Only the body and header colours come from the derived theme; the grid's selection
			// colour comes from the base theme.
			VisualStyles.Themes.MainWindowTheme theme = inTheme as VisualStyles.Themes.MainWindowTheme;
			NewsBodyPanel.BackColor = theme.MainMenuColor;
			NewsHeaderPanel.BackColor = theme.ToolWindowHeadColor;
			NewsHeaderPanel.BackgroundImage = theme.ToolHeaderBackgroundImage;
			NewsGridView.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;

			NewsDetailsBodyPanel.BackColor = theme.MainMenuColor;
			NewsDetailsHeaderPanel.BackColor = theme.ToolWindowHeadColor;
			NewsDetailsHeaderPanel.BackgroundImage = theme.ToolHeaderBackgroundImage;
		}
		#endregion

		#region IWinControl
		public WinInfo WinInfo { get; set; }

		public void Save()
		{
			// Only clears the Modified flag; nothing else is written here.
			if (this.WinInfo != null && this.WinInfo.Modified)
			{
				this.WinInfo.Modified = false;
			}
		}
		#endregion
	}
}
