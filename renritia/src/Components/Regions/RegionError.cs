/*
 * Result codes for region operations; NoError is zero and every failure has a distinct positive
 * value.
 */
using renritia.Utilities;

namespace renritia.Components.Regions
{
	public enum RegionError:int
	{
		NoError=0,
		RegionAlreadyExistsError=1,
		RegionNotFoundError=2,
		ArgumentError=3,
		WindowNotFound=4
	}
}
