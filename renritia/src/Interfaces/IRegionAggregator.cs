/*
 * Contract for a region registry: add and remove report a RegionError, Exists checks membership,
 * and Regions exposes the list.
 */
using System;
using System.Collections.Generic;

using renritia.Components.Regions;

namespace renritia.Interfaces
{
	public interface IRegionAggregator
	{
		RegionError AddItem(mRegion inRegion);
		RegionError RemoveItem(mRegion inRegion);
        Boolean Exists(mRegion inRegion);
		List<mRegion> Regions{get;}
	}
}
