/*
 * Describes which module control fills which region type, with a Guid that identifies the module
 * and an optional description. Equality compares the region type, the Guid and the control, and it
 * ignores the description, so two instances built from the same three values count as the same
 * region.
 */
using System;

namespace renritia.Components.Regions
{
    public class mRegion : IEquatable<object>
    {
        public mRegion()
        {

        }

        public mRegion(RegionType inRegionType, Guid inModuleGuid, object inModuleControl)
            : this(inRegionType,inModuleGuid,inModuleControl,string.Empty)
        {

        }

        public mRegion(RegionType inRegionType, Guid inModuleGuid, object inModuleControl, string inModuleControlDescription)
        {
            this.RegionType = inRegionType;
            ModuleControl = inModuleControl;
            ModuleGuid = inModuleGuid;
            ModuleControlDescription = inModuleControlDescription;
        }

        public RegionType RegionType { get; set; }

        public object ModuleControl { get; set; }

        public Guid ModuleGuid { get; set; }

        public string ModuleControlDescription { get; set; }

        public override bool Equals(object other)
        {
            if (other is mRegion)
            {
                var r = (mRegion)other;
                // ModuleControl is an object, so == compares references here: two distinct
                // controls never match, even if they look alike.
                if (r.RegionType == this.RegionType && r.ModuleGuid == ModuleGuid && r.ModuleControl == ModuleControl)
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
