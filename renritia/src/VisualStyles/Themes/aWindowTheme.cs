/*
 * Abstract base holding the fifteen colours and images every theme shares, set once by the
 * protected constructor and read through getter-only properties. It implements IWindowTheme's
 * eight colours and menu image; the chart border, checked, unchecked and move colours and the
 * tool-menu and auth-window images are reachable only through an aWindowTheme reference.
 * Subclasses such as MainWindowTheme add their own fields, and Clone copies the whole object
 * including them.
 */
using System.Windows.Forms;
using System.Drawing;

using renritia.Interfaces;

namespace renritia.VisualStyles.Themes
{
	public abstract class aWindowTheme:IWindowTheme
	{
		#region private members
		private Color mMainMenuColor;
		private Color mToolStripLineColor;
		private Color mStatusLineColor;
		private Color mBodyColor;
		private Color mMainMenuColor2;
		private Color mToolStripLineColor2;
		private Color mStatusLineColor2;
		private Color mBodyColor2;
		private Color mChartBorderColor;
		private Color mCheckedColor;
		private Color mUncheckedColor;
		private Color mMoveColor;
		private Image mMenuBackgroundImage;
		private Image mToolMenuBackgroundImage;
		private Image mAuthWindowBackgroundImage;
		#endregion

		/// <summary>
		/// Parameters alternate each colour with its '2' variant while the fields list base colours
		/// first; assignment is by name, so field order does not matter, but callers must follow
		/// the parameter order.
		/// </summary>
		protected aWindowTheme(Color inMainMenuColor,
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
							   Image inAuthWindowBackgroundImage)
		{
			this.mMainMenuColor=inMainMenuColor;
			this.mToolStripLineColor=inToolStripLineColor;
			this.mStatusLineColor=inStatusLineColor;
			this.mBodyColor=inBodyColor;
			this.mMainMenuColor2=inMainMenuColor2;
			this.mToolStripLineColor2=inToolStripLineColor2;
			this.mStatusLineColor2=inStatusLineColor2;
			this.mBodyColor2=inBodyColor2;
			this.mChartBorderColor=inChartBorderColor;
			this.mCheckedColor=inCheckedColor;
			this.mUncheckedColor=inUncheckedColor;
			this.mMoveColor=inMoveColor;
			this.mMenuBackgroundImage=inMenuBackgroundImage;
			this.mToolMenuBackgroundImage=inToolMenuBackgroundImage;
			this.mAuthWindowBackgroundImage=inAuthWindowBackgroundImage;
		}

		#region member getter/setter
		/// <summary>
		/// MemberwiseClone makes a shallow copy of the runtime type, so a cloned MainWindowTheme
		/// keeps its tool-window values; Color fields are copied, but Image fields point to the
		/// same images as the original, so disposing one affects both.
		/// </summary>
		public aWindowTheme Clone()
		{
			return((aWindowTheme)this.MemberwiseClone());
		}
		
		public Color MainMenuColor
		{
			get
			{return this.mMainMenuColor;}
		}
		
		public Color ToolStripLineColor
		{
			get
			{return this.mToolStripLineColor;}
		}
		
		public Color StatusLineColor
		{
			get
			{return this.mStatusLineColor;}
		}
		
		public Color BodyColor
		{
			get
			{return this.mBodyColor;}
		}
		
		public Color MainMenuColor2
		{
			get
			{return this.mMainMenuColor2;}
		}
		
		public Color ToolStripLineColor2
		{
			get
			{return this.mToolStripLineColor2;}
		}
		
		public Color StatusLineColor2
		{
			get
			{return this.mStatusLineColor2;}
		}
		
		public Color BodyColor2
		{
			get
			{return this.mBodyColor2;}
		}
		
		public Color ChartBorderColor
		{
			get
			{return this.mChartBorderColor;}
		}
		
		public Color CheckedColor
		{
			get
			{return this.mCheckedColor;}
		}
		
		public Color UncheckedColor
		{
			get
			{return this.mUncheckedColor;}
		}
		
		public Color MoveColor
		{
			get
			{return this.mMoveColor;}
		}
		
		public Image MenuBackgroundImage
		{
			get
			{return this.mMenuBackgroundImage;}
		}
		
		public Image ToolMenuBackgroundImage
		{
			get
			{return this.mToolMenuBackgroundImage;}
		}

		public Image AuthWindowBackgroundImage
		{
			get
			{return this.mAuthWindowBackgroundImage;}
		}
		#endregion
	}
}
