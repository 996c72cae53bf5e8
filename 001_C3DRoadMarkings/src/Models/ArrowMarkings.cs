/*
 * Builds the fixed catalogue of arrow road markings. The constructor fills MarkingTypes with
 * twelve marking types, each holding one to three Abbrevation entries tagged with the Arrow
 * category, then derives DictMarkingTypeAndAbb from that list. The dictionary maps each type's
 * name to its abbreviation names in the order they were added. Both collections are filled once
 * during construction; the setters are private, but the list and dictionary objects are handed out
 * as they are, so callers share and can change this state.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
{
    public class ArrowMarkings
    {
        /// <summary>
        /// Order matters: both collections must exist before GenerateTypesForAM adds to
        /// MarkingTypes, and SetDictMarkingTypeAndAbb must run last because it reads the finished
        /// list; swapping the two calls would leave the dictionary empty.
        /// </summary>
        public ArrowMarkings()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Arrow;
            MarkingTypes = new List<MarkingType>();
            this.DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForAM();
            SetDictMarkingTypeAndAbb();
        }

        /// <summary>
        /// Keys are MarkingtypeName values and values are AbbrevationName lists; filled only by
        /// SetDictMarkingTypeAndAbb.
        /// </summary>
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public List<MarkingType> MarkingTypes { get; private set; }
        /// <summary>
        /// Always Arrow for this class; each Abbrevation created below is given the same category.
        /// </summary>
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }

        /// <summary>
        /// Each block follows the same steps: create a MarkingType with its name and enum value,
        /// give it a new list, create its Abbrevation entries with the Arrow category and that type
        /// as parent, set each entry's GetType, add the entries to the type's list, then append the
        /// type to MarkingTypes. The parent passed to the Abbrevation constructor and the list
        /// membership are set separately, so a new entry needs both.
        /// </summary>
        private void GenerateTypesForAM()
        {
            MarkingType markingTypeForAll = new MarkingType("Straight Arrow", EnumMarkingTypes.StraightArrow);
            markingTypeForAll.Abbrevations = new List<Abbrevation>();

            Abbrevation AM01 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAll, "AM-01N", true);
            Abbrevation AM08 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAll, "AM-08", true);

            // GetType is the abbreviation name with the hyphen removed, and for names ending in N
            // the suffix is dropped too: "AM-01N" gives "AM01", "AM-08" gives "AM08".
            AM01.GetType = "AM01";
            AM08.GetType = "AM08";

            markingTypeForAll.Abbrevations.Add(AM01);
            markingTypeForAll.Abbrevations.Add(AM08);

            // Types are appended in catalogue order, which is also the order
            // SetDictMarkingTypeAndAbb visits them.
            MarkingTypes.Add(markingTypeForAll);

            //---------------------------------
            MarkingType markingTypeForAM1 = new MarkingType("Left Arrow", EnumMarkingTypes.LeftArrow);
            markingTypeForAM1.Abbrevations = new List<Abbrevation>();

            // The first five types each pair one entry from AM-01 to AM-05 with the entry seven
            // numbers higher, here AM-02 with AM-09.
            Abbrevation AM02 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAM1, "AM-02", true);
            Abbrevation AM09 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAM1, "AM-09", true);

            AM02.GetType = "AM02";
            AM09.GetType = "AM09";

            markingTypeForAM1.Abbrevations.Add(AM02);
            markingTypeForAM1.Abbrevations.Add(AM09);

            MarkingTypes.Add(markingTypeForAM1);

            // ------------------------------------------

            MarkingType markingTypeForAR2 = new MarkingType("Right Arrow", EnumMarkingTypes.RightArrow);
            markingTypeForAR2.Abbrevations = new List<Abbrevation>();

            Abbrevation AM03 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAR2, "AM-03", true);
            Abbrevation AM10 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAR2, "AM-10", true);

            AM03.GetType = "AM03";
            AM10.GetType = "AM10";

            markingTypeForAR2.Abbrevations.Add(AM03);
            markingTypeForAR2.Abbrevations.Add(AM10);

            MarkingTypes.Add(markingTypeForAR2);

            // ------------------------------------------

            MarkingType markingTypeForAL3 = new MarkingType("Straight & Left Arrow", EnumMarkingTypes.StraightLeftArrow);
            markingTypeForAL3.Abbrevations = new List<Abbrevation>();

            Abbrevation AM04 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAL3, "AM-04", true);
            Abbrevation AM11 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAL3, "AM-11", true);

            AM04.GetType = "AM04";
            AM11.GetType = "AM11";

            markingTypeForAL3.Abbrevations.Add(AM04);
            markingTypeForAL3.Abbrevations.Add(AM11);

            MarkingTypes.Add(markingTypeForAL3);

            // ------------------------------------------

            MarkingType markingTypeForAR4 = new MarkingType("Straight & Right Arrow", EnumMarkingTypes.StraightRightArrow);
            markingTypeForAR4.Abbrevations = new List<Abbrevation>();

            Abbrevation AM05 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAR4, "AM-05", true);
            Abbrevation AM12 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAR4, "AM-12", true);

            AM05.GetType = "AM05";
            AM12.GetType = "AM12";

            markingTypeForAR4.Abbrevations.Add(AM05);
            markingTypeForAR4.Abbrevations.Add(AM12);

            MarkingTypes.Add(markingTypeForAR4);

            // ------------------------------------------

            MarkingType markingTypeForALR5 = new MarkingType("Right & Left Arrow", EnumMarkingTypes.RightLeftArrow);
            markingTypeForALR5.Abbrevations = new List<Abbrevation>();

            // Only one entry for this type; its name keeps the N suffix while GetType is "AM06".
            Abbrevation AM06 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForALR5, "AM-06N", true);
            AM06.GetType = "AM06";
            markingTypeForALR5.Abbrevations.Add(AM06);

            MarkingTypes.Add(markingTypeForALR5);

            // ------------------------------------------

            MarkingType markingTypeForALR6 = new MarkingType("Staright, Right & Left Arrow", EnumMarkingTypes.StarightRightLeftArrow);
            markingTypeForALR6.Abbrevations = new List<Abbrevation>();

            // AM-07N follows the same pattern, giving GetType "AM07".
            Abbrevation AM07 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForALR6, "AM-07N", true);
            AM07.GetType = "AM07";

            markingTypeForALR6.Abbrevations.Add(AM07);

            MarkingTypes.Add(markingTypeForALR6);

            // ------------------------------------------

            MarkingType markingTypeForFC7 = new MarkingType("Forward Arrow", EnumMarkingTypes.ForwardArrow);
            markingTypeForFC7.Abbrevations = new List<Abbrevation>();

            Abbrevation AM13 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForFC7, "AM-13", true);
            AM13.GetType = "AM13";

            markingTypeForFC7.Abbrevations.Add(AM13);

            MarkingTypes.Add(markingTypeForFC7);

            //-----------------------------------------

            MarkingType markingTypeForAFC8 = new MarkingType("Arrow For Cycle Track", EnumMarkingTypes.ArrowForCycleTrack);
            markingTypeForAFC8.Abbrevations = new List<Abbrevation>();

            // The cycle-track type is one of three types here with three entries, alongside the
            // deflection and bifurcation types.
            Abbrevation AM14 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAFC8, "AM-14", true);
            Abbrevation AM15 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAFC8, "AM-15", true);
            Abbrevation AM16 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForAFC8, "AM-16", true);

            AM14.GetType = "AM14";
            AM15.GetType = "AM15";
            AM16.GetType = "AM16";

            markingTypeForAFC8.Abbrevations.Add(AM14);
            markingTypeForAFC8.Abbrevations.Add(AM15);
            markingTypeForAFC8.Abbrevations.Add(AM16);

            MarkingTypes.Add(markingTypeForAFC8);

            //------------------------------------------

            MarkingType markingTypeForDM9 = new MarkingType("Deflection Arrow", EnumMarkingTypes.DeflectionArrow);
            markingTypeForDM9.Abbrevations = new List<Abbrevation>();

            Abbrevation AM17 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForDM9, "AM-17", true);
            AM17.GetType = "AM17";

            Abbrevation AM18 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForDM9, "AM-18", true);
            AM18.GetType = "AM18";

            Abbrevation AM19 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForDM9, "AM-19", true);
            AM19.GetType = "AM19";

            markingTypeForDM9.Abbrevations.Add(AM17);
            markingTypeForDM9.Abbrevations.Add(AM18);
            markingTypeForDM9.Abbrevations.Add(AM19);

            MarkingTypes.Add(markingTypeForDM9);


            //------------------------------------------

            MarkingType markingTypeForBM10 = new MarkingType("Bifurcation Arrow", EnumMarkingTypes.BifurcationArrow);
            markingTypeForBM10.Abbrevations = new List<Abbrevation>();

            Abbrevation AM20 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForBM10, "AM-20", true);
            AM20.GetType = "AM20";

            Abbrevation AM21 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForBM10, "AM-21", true);
            AM21.GetType = "AM21";

            Abbrevation AM22 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForBM10, "AM-22", true);
            AM22.GetType = "AM22";

            markingTypeForBM10.Abbrevations.Add(AM20);
            markingTypeForBM10.Abbrevations.Add(AM21);
            markingTypeForBM10.Abbrevations.Add(AM22);

            MarkingTypes.Add(markingTypeForBM10);

            //------------------------------------------

            MarkingType markingTypeForROT18 = new MarkingType("Roundabout Rotation Arrow", EnumMarkingTypes.RoundaboutRotationArrow);
            markingTypeForROT18.Abbrevations = new List<Abbrevation>();

            Abbrevation AM23 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForROT18, "AM-23", true);
            AM23.GetType = "AM23";

            Abbrevation AM24 = new Abbrevation(EnumRoadMarkingCategroy.Arrow, markingTypeForROT18, "AM-24", true);
            AM24.GetType = "AM24";

            markingTypeForROT18.Abbrevations.Add(AM23);
            markingTypeForROT18.Abbrevations.Add(AM24);

            MarkingTypes.Add(markingTypeForROT18);

            //------------------------------------------
        }

        /// <summary>
        /// Builds the name-to-abbreviations dictionary from MarkingTypes, creating a fresh list of
        /// AbbrevationName strings per type; for the straight arrow type the value list is AM-01N,
        /// AM-08.
        /// </summary>
        private void SetDictMarkingTypeAndAbb()
        {
            foreach (MarkingType markingType in MarkingTypes)
            {
                // The key is the type's MarkingtypeName, so lookups must use that exact text,
                // including its spelling and punctuation.
                string key = markingType.MarkingtypeName;
                List<string> values = new List<string>();

                // A type whose Abbrevations list is null still gets an entry, mapped to an empty
                // list.
                if (markingType.Abbrevations != null)
                {
                    foreach (Abbrevation abb in markingType.Abbrevations)
                    {
                        values.Add(abb.AbbrevationName);
                    }
                }

                // Dictionary.Add throws ArgumentException if two types share a MarkingtypeName,
                // which would abort the constructor, so each type needs a distinct name.
                DictMarkingTypeAndAbb.Add(key, values);

            }
        }
    }
}
