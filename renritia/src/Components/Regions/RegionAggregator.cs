/*
 * Keeps a list of mRegion entries and reports the outcome of each add or remove as a RegionError
 * value, never as an exception. Matching goes through mRegion.Equals, so two entries are the same
 * when their region type, module Guid and control reference agree. After a change succeeds, the
 * matching private event is raised if a handler is attached. Regions creates the list on first use
 * and hands it out directly.
 */
using System;
using System.Collections.Generic;
using renritia.Interfaces;
using renritia.Utilities;

namespace renritia.Components.Regions
{
    public class RegionAggregator : IRegionAggregator
    {
        private EventHandler<AddingRegionEventArgs> AddingRegionEvent;
        private EventHandler<RemovingRegionEventArgs> RemovingRegionEvent;
        private List<mRegion> mRegions = null;

        public RegionAggregator() { }

        private void NotifyAddingRegion(mRegion inRegion)
        {
            if (AddingRegionEvent != null)
            {
                var e = new AddingRegionEventArgs(inRegion);
                AddingRegionEvent(this, e);
            }
        }

        private void NotifyRemovingRegion(mRegion inRegion)
        {
            if (RemovingRegionEvent != null)
            {
                var e = new RemovingRegionEventArgs(inRegion);
                RemovingRegionEvent(this, e);
            }
        }

        /// <summary>
        /// This returns RegionAlreadyExistsError for a duplicate and ArgumentError if the check,
        /// the add or a handler throws; if only the handler throws, the item stays in the list.
        /// </summary>
        public RegionError AddItem(mRegion inRegion)
        {
            RegionError e = RegionError.NoError;
            try
            {
                if (!Exists(inRegion))
                {
                    this.Regions.Add(inRegion);
                    NotifyAddingRegion(inRegion);
                }
                else
                {
                    e = RegionError.RegionAlreadyExistsError;
                }
            }
            catch (Exception)
            {
                e = RegionError.ArgumentError;
            }
            return e;
        }

        /// <summary>
        /// List.Remove also matches by Equals, so this removes the first equal entry, which may be
        /// a different instance from inRegion.
        /// </summary>
        public RegionError RemoveItem(mRegion inRegion)
        {
            RegionError e = RegionError.NoError;

            try
            {
                if (Exists(inRegion))
                {
                    this.Regions.Remove(inRegion);
                    NotifyRemovingRegion(inRegion);
                }
                else
                {
                    e = RegionError.RegionNotFoundError;
                }
            }
            catch (Exception)
            {
                e = RegionError.ArgumentError;
            }

            return e;
        }

        public bool Exists(mRegion inRegion)
        {
            // This is a linear scan, so with n regions each add or remove costs O(n) comparisons.
            return this.Regions.Exists(p => { return p.Equals(inRegion); });
        }

        public List<mRegion> Regions
        {
            get
            {
                // The list is created here on first access, so an aggregator that is never used
                // allocates nothing.
                if (mRegions == null)
                {
                    mRegions = new List<mRegion>();
                }
                return mRegions;
            }
        }
    }
}
