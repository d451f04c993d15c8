/*
 * Turns forms into child controls, one per TabPage, and keeps mForms in step with the tab strip.
 * AddForm wires each form's title and closing to its page. A closed form reaches RemoveForm, which
 * drops both the form and its page. UpdateView sets what is visible from the form count, and
 * ActiveFormChanged fires on tab switches, additions and removals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renritia.Controls
{
	/// <summary>
	/// Hosts forms as tabs. A form closed by its user leaves its tab; with ButtonsVisible a close
	/// button closes the active form. Image is drawn when no form is open.
	/// </summary>
	public class dmTabControl : UserControl
	{
		private readonly TabControl mTabs = new TabControl();
		private readonly Button mCloseButton = new Button();
		private readonly ImageList mImages = new ImageList();
		/// <summary>
		/// Holds forms in the order they were added; Forms hands out a read-only view of it.
		/// </summary>
		private readonly List<Form> mForms = new List<Form>();
		private Image mImage;

		public event EventHandler ActiveFormChanged;

		public dmTabControl()
		{
			mTabs.Dock = DockStyle.Fill;
			mTabs.ImageList = mImages;
			mTabs.SelectedIndexChanged += delegate { OnActiveFormChanged(); };
			mCloseButton.Text = "×";
			mCloseButton.FlatStyle = FlatStyle.Flat;
			mCloseButton.Size = new Size(20, 20);
			mCloseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// Closing the form is enough, because its FormClosed handler from AddForm removes the
			// tab.
			mCloseButton.Click += delegate { if (ActiveForm != null) ActiveForm.Close(); };
			Controls.Add(mCloseButton);
			Controls.Add(mTabs);
			// A later change to ButtonsVisible shows only at the next UpdateView, such as after a
			// resize or after a form is added or closed.
			ButtonsVisible = true;
			UpdateView();
		}

		public bool ButtonsVisible { get; set; }

		public Image Image
		{
			get { return mImage; }
			set { mImage = value; Invalidate(); }
		}

		public Font MessageFont
		{
			get { return mTabs.Font; }
			set { mTabs.Font = value; }
		}

		public IList<Form> Forms
		{
			get { return mForms.AsReadOnly(); }
		}

		public Form ActiveForm
		{
			get
			{
				TabPage l_Page = mTabs.SelectedTab;
				// AddForm puts the form as the page's first control. The result is null when no
				// tab is selected.
				return l_Page != null && l_Page.Controls.Count > 0 ? l_Page.Controls[0] as Form : null;
			}
		}

		public void AddForm(Form inForm, string inText, Image inImage)
		{
			TabPage l_Page = new TabPage(string.IsNullOrEmpty(inText) ? inForm.Text : inText);
			if (inImage != null)
			{
				mImages.Images.Add(inImage);
				// Images are only appended, so the newest one's index is the count minus one; the
				// third image gets index 2.
				l_Page.ImageIndex = mImages.Images.Count - 1;
			}
			// A form has to stop being top-level before a page can hold it as a child control.
			inForm.TopLevel = false;
			inForm.FormBorderStyle = FormBorderStyle.None;
			inForm.Dock = DockStyle.Fill;
			l_Page.Controls.Add(inForm);
			// Only a tab given no text of its own follows the form's title.
			inForm.TextChanged += delegate { if (string.IsNullOrEmpty(inText)) l_Page.Text = inForm.Text; };
			inForm.FormClosed += delegate { RemoveForm(inForm, l_Page); };
			mForms.Add(inForm);
			mTabs.TabPages.Add(l_Page);
			inForm.Show();
			mTabs.SelectedTab = l_Page;
			UpdateView();
			OnActiveFormChanged();
		}

		public void ActivateForm(Form inForm)
		{
			if (inForm != null && inForm.Parent is TabPage)
			{
				mTabs.SelectedTab = (TabPage)inForm.Parent;
			}
		}

		public void ActivateNext()
		{
			if (mTabs.TabCount > 0)
			{
				// Wraps around: with 3 tabs and index 2 selected, (2 + 1) % 3 selects index 0.
				mTabs.SelectedIndex = (mTabs.SelectedIndex + 1) % mTabs.TabCount;
			}
		}

		private void RemoveForm(Form inForm, TabPage inPage)
		{
			mForms.Remove(inForm);
			mTabs.TabPages.Remove(inPage);
			UpdateView();
			OnActiveFormChanged();
		}

		private void UpdateView()
		{
			mTabs.Visible = mForms.Count > 0;
			mCloseButton.Visible = ButtonsVisible && mForms.Count > 0;
			// Pins the button 2 pixels in from the top-right corner, and BringToFront keeps it
			// above the tab control that fills the area.
			mCloseButton.Location = new Point(Width - mCloseButton.Width - 2, 2);
			mCloseButton.BringToFront();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateView();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (mImage != null && mForms.Count == 0)
			{
				// Centred: a 100-pixel-wide image in a 300-pixel-wide control is drawn at x = 100.
				e.Graphics.DrawImage(mImage, (Width - mImage.Width) / 2, (Height - mImage.Height) / 2);
			}
		}

		protected virtual void OnActiveFormChanged()
		{
			if (ActiveFormChanged != null)
			{
				ActiveFormChanged(this, EventArgs.Empty);
			}
		}
	}
}
