using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// One access rule as the role editor shows it: its ID (the right's key), name, depth, the
    /// rules under it, and its state: Value true (granted), false (denied) or null (mixed below);
    /// ViewOnly likewise. OnlyFullAccessOrNoAccess and OnlyViewOnly limit which states it takes.
    /// </summary>
    public class rrAccessRuleEdit
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public int Level { get; set; }

        public List<rrAccessRuleEdit> Children { get; set; }

        public bool? Value { get; set; }

        public bool? ViewOnly { get; set; }

        public bool OnlyFullAccessOrNoAccess { get; set; }

        public bool OnlyViewOnly { get; set; }

        public override string ToString()
        {
            return Name ?? ID;
        }
    }
}
