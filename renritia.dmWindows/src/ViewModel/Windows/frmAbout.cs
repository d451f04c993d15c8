/*
 * Fills the About dialog once, in its constructor. The logo comes from the shell's resources, the
 * labels from named resource strings, and the title joins the menu item text with the program
 * name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using renritia.dmWindows.Controllers;
using renritia.dmWindows.Properties;

namespace renritia.dmWindows.ViewModel.Windows
{
	/// <summary>
	/// Program name, version, company and copyright, read from the shell's strings.
	/// </summary>
	public partial class frmAbout : Form
	{
		public frmAbout()
		{
			InitializeComponent();
			this.pbLogo.Image = Resources.about_logo_gorizontal2;
			this.lblProgramName.Text = GetString("About_ProgramName");
			this.lblVersion.Text = String.Format("{0} {1} {2}", GetString("About_VersionText"),
				Assembly.GetExecutingAssembly().GetName().Version, GetString("About_VersionType"));
			this.lblCopyright.Text = GetString("About_Copyright");
			this.lblCompanyName.Text = GetString("About_CompanyName");
			this.lblRights.Text = GetString("About_Rights");
			this.Text = GetString("AboutMenuItemText") + " " + this.lblProgramName.Text;
		}

		private static string GetString(string inName)
		{
			// Looks each name up in ViewController's resource manager under Resources.Culture.
			return ViewController.ResourceManager.GetString(inName, Resources.Culture);
		}
	}
}
