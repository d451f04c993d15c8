/*
 * Identifies the places a region can attach to, each with an explicit int value from 0 to 14.
 */
using renritia.Interfaces;
using renritia.VisualStyles.Themes;

using renritia.Utilities;

namespace renritia.Components.Regions
{
	public enum RegionType:int
	{
		None=0,
		frmMainLeft=1,
		frmMainRight=2,
		MainMenuNew=3,
		MainMenuFile=4,
		MainMenuView=5,
		MainMenuService=6,
		MainMenuAddons=7,
		MainMenuHelp=8,
		Tools=9,
		ToolsNew=10,
		NotifyIconMenu=11,
		StatusPanel=12,
		OptionsControl=13,
		/// <summary>
		/// Values are written out explicitly, so a new member gets whatever number is written, and
		/// a repeated number would alias an existing member.
		/// </summary>
		MainMenuAccount=14
	}
}
