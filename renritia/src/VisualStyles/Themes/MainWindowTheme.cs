/*
 * Concrete main-window theme: aWindowTheme holds the fifteen shared values, and this class adds
 * the six tool-window values IMainWindowTheme requires. Every value is fixed by the constructor
 * and exposed only through getters, so changing a colour means building a new instance. All three
 * main-window creators in this code build this type and return it typed as aWindowTheme.
 */
using System.Drawing;

using renritia.Interfaces;

namespace renritia.VisualStyles.Themes
{
	public class MainWindowTheme:aWindowTheme,IMainWindowTheme
	{
		private Color mToolWindowHeadColor;
		private Color mToolWindowBodyColor;
		private Color mToolWindowHeadColor2;
		private Color mToolWindowBodyColor2;
		private Color mToolButtonsColor;
		private Image mToolHeaderBackgroundImage;

		/// <summary>
		/// Parameters one to fifteen pass unchanged and in order to aWindowTheme; sixteen to
		/// twenty-one are kept here, with each head and body colour followed by its '2' variant.
		/// All are plain Color or Image values, so a swapped position compiles and only shows up as
		/// wrong colours.
		/// </summary>
		public MainWindowTheme
		(
			Color inMainMenuColor,
			Color inMainMenuColor2,
			Color inToolStripLineColor,
			Color inToolStripLineColor2,
			Color inStatusLineColor,
			Color inStatusLineColor2,
			Color inBodyColor,
			Color inBodyColor2,
			Color inChartBorderColor,
			Color inCheckedColor,
			Color inUncheckedColor,
			Color inMoveColor,
			Image inMenuBackgroundImage,
			Image inToolMenuBackgroundImage,
			Image inAuthWindowBackgroundImage,
			Color inToolWindowHeadColor,
			Color inToolWindowHeadColor2,
			Color inToolWindowBodyColor,
			Color inToolWindowBodyColor2,
			Color inToolButtonsColor,
			Image inToolHeaderBackgroundImage
		):
		base
		(
			inMainMenuColor,
			inMainMenuColor2,
			inToolStripLineColor,
			inToolStripLineColor2,
			inStatusLineColor,
			inStatusLineColor2,
			inBodyColor,
			inBodyColor2,
			inChartBorderColor,
			inCheckedColor,
			inUncheckedColor,
			inMoveColor,
			inMenuBackgroundImage,
			inToolMenuBackgroundImage,
			inAuthWindowBackgroundImage
		)
		{
			this.mToolWindowHeadColor=inToolWindowHeadColor;
			this.mToolWindowBodyColor=inToolWindowBodyColor;
			this.mToolWindowHeadColor2=inToolWindowHeadColor2;
			this.mToolWindowBodyColor2=inToolWindowBodyColor2;
			this.mToolButtonsColor=inToolButtonsColor;
			this.mToolHeaderBackgroundImage=inToolHeaderBackgroundImage;
		}

		#region member getter/setter
		public Color ToolWindowHeadColor
		{
			get
			{return this.mToolWindowHeadColor;}
		}

		public Color ToolWindowBodyColor
		{
			get
			{return this.mToolWindowBodyColor;}
		}

		public Color ToolWindowHeadColor2
		{
			get
			{return this.mToolWindowHeadColor2;}
		}

		public Color ToolWindowBodyColor2
		{
			get
			{return this.mToolWindowBodyColor2;}
		}

		public Color ToolButtonsColor
		{
			get
			{return this.mToolButtonsColor;}
		}

		/// <summary>
		/// Returns the same Image reference the caller passed in, not a copy, and it may be null,
		/// as standardMainWindowThemeCreator passes.
		/// </summary>
		public Image ToolHeaderBackgroundImage
		{
			get
			{return this.mToolHeaderBackgroundImage;}
		}
		#endregion
	}
}
