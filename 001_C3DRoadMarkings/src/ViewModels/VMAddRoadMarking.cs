/*
 * Exposes the type-to-abbreviation dictionary of a LongitudinalMarkings model and a flat list of
 * its type names. The constructor keeps whatever dictionary the model's DictMarkingTypeAndAbb
 * property returns. It then copies each key into MarkingTypes in the dictionary's enumeration
 * order, so the list has one entry per key and no duplicates.
 */
using C3DRoadMarkings.Models;
using System.Collections.Generic;

namespace C3DRoadMarkings.ViewModels
{
    public class VMAddRoadMarking
    {
        public LongitudinalMarkings LongitudinalMarkings;
       

        public List<string> MarkingTypes { get; set; }
        public List<string>Abbrevations { get; set; }

        public Dictionary<string, List<string>> dictMarkingTypeAndAbb { get; set; }

        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; set; }



        public VMAddRoadMarking()
        {
            LongitudinalMarkings = new LongitudinalMarkings();
            dictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            this.dictMarkingTypeAndAbb = LongitudinalMarkings.DictMarkingTypeAndAbb;
            this.MarkingTypes = new List<string>();
            foreach (KeyValuePair<string, List<string>> pair in dictMarkingTypeAndAbb)
            {
                this.MarkingTypes.Add(pair.Key);
            }
        }
    }
}
