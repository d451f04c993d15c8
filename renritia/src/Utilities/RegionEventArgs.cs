/*
 * Two serializable event-argument classes carrying the mRegion being added or removed, settable by
 * constructor or property.
 */
using System;

using renritia.Components.Regions;

namespace renritia.Utilities
{
    [Serializable()]
	public class AddingRegionEventArgs:EventArgs
	{
		private mRegion mRegion;

		/// <summary>
		/// Leaves Region null until the setter is used.
		/// </summary>
		public AddingRegionEventArgs()
		{}

		/// <summary>
		/// Assigns through the Region setter, the same as setting the property afterwards.
		/// </summary>
		public AddingRegionEventArgs(mRegion inRegion)
		{
			this.Region=inRegion;
		}

		public mRegion Region
		{
			get
			{return this.mRegion;}
			set
			{this.mRegion=value;}
		}
	}

    [Serializable()]
	public class RemovingRegionEventArgs:EventArgs
	{
		private mRegion mRegion;

		public RemovingRegionEventArgs()
		{}

		public RemovingRegionEventArgs(mRegion inRegion)
		{
			this.Region=inRegion;
		}

		public mRegion Region
		{
			get
			{return this.mRegion;}
			set
			{this.mRegion=value;}
		}
	}
}
