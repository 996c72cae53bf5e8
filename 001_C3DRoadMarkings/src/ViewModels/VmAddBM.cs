/*
 * Lets a caller choose a block marking by type and abbreviation name and then add it. The
 * constructor lists the keys of the BlockMarkings model's dictionary as ListOfTypes. GetSubTypes
 * looks up the abbreviation names for one type, and GetAbbPatten locates the Abbrevation object
 * with a given name and stores it. Execute builds an AddBMRequest from that stored object and does
 * nothing without a prior successful GetAbbPatten call.
 */
using C3DRoadMarkings.Commands;
using C3DRoadMarkings.Models;
using System;
using System.Collections.Generic;

namespace C3DRoadMarkings.ViewModels
{
    public class VmAddBM
    {
        public BlockMarkings BlockMarkings;
        public List<string> ListOfTypes;
        public List<string> ListOfSubtypesTypes;
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb;
        AddBMRequest addBMRequest;
        Abbrevation abbPatten = null;
        public VmAddBM()
        {          
            BlockMarkings = new BlockMarkings();
            DictMarkingTypeAndAbb = this.BlockMarkings.DictMarkingTypeAndAbb;
            this.ListOfTypes = new List<string>();

            foreach (KeyValuePair<string, List<string>> pair in DictMarkingTypeAndAbb)
            {
                string MarkingtypeName = pair.Key;
                ListOfTypes.Add(MarkingtypeName);
            }
        }


        public List<string> GetSubTypes(string typeName)
        {

            List<string> subTypes = null;
            // Cleared first so that a failed lookup returns null rather than the previous type's
            // list.
            this.ListOfSubtypesTypes = null;
            // Check if dictionary key exists 
            if (DictMarkingTypeAndAbb != null)
            {
                if (DictMarkingTypeAndAbb.TryGetValue(typeName, out subTypes))
                {
                    this.ListOfSubtypesTypes = subTypes;
                }
            }

            return this.ListOfSubtypesTypes;
        }
        public Abbrevation GetAbbPatten(string abbName)
        {
            Abbrevation abbPatten = null;
            foreach (var item in this.BlockMarkings.MarkingTypes)
            {
                foreach (var abb in item.Abbrevations)
                {
                    // The inner break ends only the inner loop. The null check below then stops
                    // the outer loop, so the first match in model order is the one kept.
                    if (abbName.Equals(abb.AbbrevationName))
                    {
                        abbPatten = abb;
                        this.abbPatten = abbPatten;
                        break;
                    }
                }
                if (abbPatten != null)
                {
                    break;
                }
            }
            return abbPatten;
        }
        public void Execute()
        {
            if (abbPatten != null)
            {
                addBMRequest = new AddBMRequest(abbPatten);
                addBMRequest.AddBMToDoc();
            }
        }
    }
}
