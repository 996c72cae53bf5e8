/*
 * Holds one named group of markings: its name, its EnumMarkingTypes kind and a nullable list of
 * Abbrevation entries. The kind is fixed at construction, while the name and the list stay
 * settable.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
    {

    public class MarkingType 
    {
        public string MarkingtypeName { get; set; }
        public List<Abbrevation>? Abbrevations { get; set; }
        public EnumMarkingTypes MarkingTypes { get; private set; }

        public MarkingType(string markingtypeName, EnumMarkingTypes types)
        {
            MarkingtypeName = markingtypeName;
            MarkingTypes = types;
        }
    }
}
