/*
 * Builds the catalogue of facility road markings: eight marking types with twenty Abbrevation
 * entries, FM-01 to FM-20, all in the Facility category. A dictionary then maps each type's
 * MarkingtypeName to its abbreviation names in insertion order. The constructor runs
 * GenerateTypesForFM and then SetDictMarkingTypeAndAbb, so the dictionary reflects the list as it
 * stood at construction.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
{
    public class FacilityMarking
    {
        /// <summary>
        /// Both collections must exist before GenerateTypesForFM appends to MarkingTypes, and the
        /// dictionary is derived last.
        /// </summary>
        public FacilityMarking()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Facility;
            MarkingTypes = new List<MarkingType>();
            this.DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForFM();
            SetDictMarkingTypeAndAbb();
        }

        /// <summary>
        /// Filled once by SetDictMarkingTypeAndAbb in the constructor; later changes to
        /// MarkingTypes do not show up here.
        /// </summary>
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public List<MarkingType> MarkingTypes { get; private set; }
        /// <summary>
        /// Always Facility; every entry created below gets the same category.
        /// </summary>
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }

        /// <summary>
        /// Public, unlike the other build steps. Calling it again after construction appends a
        /// second copy of all eight types to MarkingTypes, while DictMarkingTypeAndAbb keeps only
        /// the first set because the dictionary builder is private and runs only in the
        /// constructor.
        /// </summary>
        public void GenerateTypesForFM()
        {
            // Each block creates the type and its list, creates entries with the Facility category
            // and the type as parent, sets GetType to the name without its hyphen ("FM-07" gives
            // "FM07"), then adds the entries and the type.
            MarkingType markingTypeForFM01 = new MarkingType("Parking Mid Block", EnumMarkingTypes.ParkingMidBlock);
            markingTypeForFM01.Abbrevations = new List<Abbrevation>();

            Abbrevation FM01 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM01, "FM-01", true);
            FM01.GetType = "FM01";

            Abbrevation FM02 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM01, "FM-02", true);
            FM02.GetType = "FM02";


            Abbrevation FM03 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM01, "FM-03", true);
            FM03.GetType = "FM03";


            // Numbers are not consecutive within a type: this first type holds FM-01 to FM-03 and
            // FM-07 to FM-09, and the next holds FM-04 to FM-06 and FM-10 to FM-12.
            Abbrevation FM07 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM01, "FM-07", true);
            FM07.GetType = "FM07";


            Abbrevation FM08 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM01, "FM-08", true);
            FM08.GetType = "FM08";


            Abbrevation FM09 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM01, "FM-09", true);
            FM09.GetType = "FM09";

            // The add order, not the variable names, sets the order of names in the dictionary's
            // value list.
            markingTypeForFM01.Abbrevations.Add(FM01);
            markingTypeForFM01.Abbrevations.Add(FM02);
            markingTypeForFM01.Abbrevations.Add(FM03);
            markingTypeForFM01.Abbrevations.Add(FM07);
            markingTypeForFM01.Abbrevations.Add(FM08);
            markingTypeForFM01.Abbrevations.Add(FM09);


            MarkingTypes.Add(markingTypeForFM01);

            //-----------------------------------------

            MarkingType markingTypeForFM02 = new MarkingType("Parking Last Block", EnumMarkingTypes.ParkingLastBlock);
            markingTypeForFM02.Abbrevations = new List<Abbrevation>();

            Abbrevation FM04 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM02, "FM-04", true);
            FM04.GetType = "FM04";


            Abbrevation FM05 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM02, "FM-05", true);
            FM05.GetType = "FM05";


            Abbrevation FM06 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM02, "FM-06", true);
            FM06.GetType = "FM06";


            Abbrevation FM10 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM02, "FM-10", true);
            FM10.GetType = "FM10";


            Abbrevation FM11 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM02, "FM-11", true);
            FM11.GetType = "FM11";


            Abbrevation FM12 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM02, "FM-12", true);
            FM12.GetType = "FM12";

            markingTypeForFM02.Abbrevations.Add(FM04);
            markingTypeForFM02.Abbrevations.Add(FM05);
            markingTypeForFM02.Abbrevations.Add(FM06);
            markingTypeForFM02.Abbrevations.Add(FM10);
            markingTypeForFM02.Abbrevations.Add(FM11);
            markingTypeForFM02.Abbrevations.Add(FM12);


            MarkingTypes.Add(markingTypeForFM02);

            //-------------------------------

            MarkingType markingTypeForFM03 = new MarkingType("Word Message Bus Lane", EnumMarkingTypes.WordMessageBusLane);
            markingTypeForFM03.Abbrevations = new List<Abbrevation>();

            // The remaining six types hold one or two entries each, continuing from FM-13.
            Abbrevation FM13 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM03, "FM-13", true);
            FM13.GetType = "FM13";

            markingTypeForFM03.Abbrevations.Add(FM13);

            MarkingTypes.Add(markingTypeForFM03);

            //--------------------------------

            MarkingType markingTypeForFM04 = new MarkingType("Word Message Bus Stop", EnumMarkingTypes.WordMessageBusStop);
            markingTypeForFM04.Abbrevations = new List<Abbrevation>();

            Abbrevation FM14 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM04, "FM-14", true);
            FM14.GetType = "FM14";

            markingTypeForFM04.Abbrevations.Add(FM14);

            MarkingTypes.Add(markingTypeForFM04);

            //----------------------------------

            MarkingType markingTypeForFM05 = new MarkingType("Word Message Tram And Bus Only", EnumMarkingTypes.WordMessageTramAndBusOnly);
            markingTypeForFM05.Abbrevations = new List<Abbrevation>();

            Abbrevation FM15 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM05, "FM-15", true);
            FM15.GetType = "FM15";

            markingTypeForFM05.Abbrevations.Add(FM15);

            MarkingTypes.Add(markingTypeForFM05);

            //-----------------------------------

            MarkingType markingTypeForFM06 = new MarkingType("Word Message Taxis", EnumMarkingTypes.WordMessageTaxis);
            markingTypeForFM06.Abbrevations = new List<Abbrevation>();

            Abbrevation FM16 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM06, "FM-16", true);
            FM16.GetType = "FM16";

            // The taxis type and the slow-for-cycle-track type are the two with two entries.
            Abbrevation FM17 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM06, "FM-17", true);
            FM17.GetType = "FM17";

            markingTypeForFM06.Abbrevations.Add(FM16);
            markingTypeForFM06.Abbrevations.Add(FM17);

            MarkingTypes.Add(markingTypeForFM06);

            //-----------------------------------

            MarkingType markingTypeForFM07 = new MarkingType("Word Message Disabled", EnumMarkingTypes.WordMessageDisabled);
            markingTypeForFM07.Abbrevations = new List<Abbrevation>();

            Abbrevation FM18 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM07, "FM-18", true);
            FM18.GetType = "FM18";

            markingTypeForFM07.Abbrevations.Add(FM18);

            MarkingTypes.Add(markingTypeForFM07);

            //-----------------------------------

            MarkingType markingTypeForFM08 = new MarkingType("Word Message Slow For Cycle Track", EnumMarkingTypes.WordMessageSlowForCycleTrack);
            markingTypeForFM08.Abbrevations = new List<Abbrevation>();


            Abbrevation FM19 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM08, "FM-19", true);
            FM19.GetType = "FM19";

            Abbrevation FM20 = new Abbrevation(EnumRoadMarkingCategroy.Facility, markingTypeForFM08, "FM-20", true);
            FM20.GetType = "FM20";

            markingTypeForFM08.Abbrevations.Add(FM19);
            markingTypeForFM08.Abbrevations.Add(FM20);

            // Last type appended; the catalogue ends at FM-20.
            MarkingTypes.Add(markingTypeForFM08);

            //--------------------------------

        }

        /// <summary>
        /// Walks MarkingTypes in list order, copying each entry's AbbrevationName into a new list;
        /// for the first type this yields FM-01, FM-02, FM-03, FM-07, FM-08, FM-09.
        /// </summary>
        private void SetDictMarkingTypeAndAbb()
        {
            foreach (MarkingType markingType in MarkingTypes)
            {
                string key = markingType.MarkingtypeName;
                List<string> values = new List<string>();

                // A type whose Abbrevations list is null still gets a key mapped to an empty list.
                if (markingType.Abbrevations != null)
                {
                    foreach (Abbrevation abb in markingType.Abbrevations)
                    {
                        values.Add(abb.AbbrevationName);
                    }
                }

                // Dictionary.Add throws ArgumentException if two types share a MarkingtypeName,
                // aborting construction, so each type needs a distinct name.
                DictMarkingTypeAndAbb.Add(key, values);

            }
        }
    }
}
