/*
 * Builds the catalogue of directional road markings. The constructor fills MarkingTypes with ten
 * marking types holding twenty-two Abbrevation entries, DM-01 to DM-22, all in the Directional
 * category. It then derives DictMarkingTypeAndAbb, which maps each type's name to its abbreviation
 * names in insertion order. Both collections are built once in the constructor and have private
 * setters, but the list and dictionary objects stay open to changes by callers.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
{
    public class DirectionalMarking
    {
        /// <summary>
        /// GenerateTypesForDM must run after both collections exist and before
        /// SetDictMarkingTypeAndAbb, which reads the finished MarkingTypes; reversing the last two
        /// calls would leave the dictionary empty.
        /// </summary>
        public DirectionalMarking()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Directional;
            MarkingTypes = new List<MarkingType>();
            this.DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForDM();
            SetDictMarkingTypeAndAbb();
        }

        /// <summary>
        /// Keyed by MarkingtypeName; the first type's value list is DM-01, DM-02.
        /// </summary>
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public List<MarkingType> MarkingTypes { get; private set; }
        /// <summary>
        /// Always Directional here; each entry created below receives the same category value.
        /// </summary>
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }

        /// <summary>
        /// Every type is built the same way: create the MarkingType with its name and enum value,
        /// give it an empty list, create its Abbrevation entries passing the Directional category
        /// and the type as parent, set each GetType, add the entries to the type's list, and append
        /// the type to MarkingTypes. The parent reference and the list membership are two separate
        /// steps, so an added entry needs both.
        /// </summary>
        private void GenerateTypesForDM()
        {
            MarkingType markingTypeForDM1 = new MarkingType("Direction Information STOP", EnumMarkingTypes.DirInfoStop);
            markingTypeForDM1.Abbrevations = new List<Abbrevation>();

            Abbrevation DM01 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM1, "DM-01", true);
            // GetType is the abbreviation name without its hyphen: "DM-01" gives "DM01".
            DM01.GetType = "DM01";

            Abbrevation DM02 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM1, "DM-02", true);
            DM02.GetType = "DM02";

            markingTypeForDM1.Abbrevations.Add(DM01);
            markingTypeForDM1.Abbrevations.Add(DM02);

            MarkingTypes.Add(markingTypeForDM1);

            // The numbering runs on across types: this second type continues with DM-03 and DM-04.
            MarkingType markingTypeForDM2 = new MarkingType("Direction Information Slow", EnumMarkingTypes.DirInfoSlow);
            markingTypeForDM2.Abbrevations = new List<Abbrevation>();

            Abbrevation DM03 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM2, "DM-03", true);
            DM03.GetType = "DM03";

            Abbrevation DM04 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM2, "DM-04", true);
            DM04.GetType = "DM04";

            markingTypeForDM2.Abbrevations.Add(DM03);
            markingTypeForDM2.Abbrevations.Add(DM04);

            MarkingTypes.Add(markingTypeForDM2);

            // The third type again holds two entries, DM-05 and DM-06.
            MarkingType markingTypeForDM3 = new MarkingType("Work Message Speed Limit", EnumMarkingTypes.WorkMessageSL);
            markingTypeForDM3.Abbrevations = new List<Abbrevation>();

            Abbrevation DM05 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM3, "DM-05", true);
            DM05.GetType = "DM05";

            Abbrevation DM06 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM3, "DM-06", true);
            DM06.GetType = "DM06";

            markingTypeForDM3.Abbrevations.Add(DM05);
            markingTypeForDM3.Abbrevations.Add(DM06);

            MarkingTypes.Add(markingTypeForDM3);

            //------------------------------------------

            MarkingType markingTypeForDM4 = new MarkingType("Directional Information Keep Clear", EnumMarkingTypes.DirInfoKeepClear);
            markingTypeForDM4.Abbrevations = new List<Abbrevation>();

            Abbrevation DM07 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM4, "DM-07", true);
            DM07.GetType = "DM07";

            Abbrevation DM08 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM4, "DM-08", true);
            DM08.GetType = "DM08";

            markingTypeForDM4.Abbrevations.Add(DM07);
            markingTypeForDM4.Abbrevations.Add(DM08);

            MarkingTypes.Add(markingTypeForDM4);

            //------------------------------------------

            MarkingType markingTypeForDM5 = new MarkingType("Directional Information School Keep Clear", EnumMarkingTypes.DirInfoSKC);
            markingTypeForDM5.Abbrevations = new List<Abbrevation>();

            // This type and the next each hold a single entry.
            Abbrevation DM09 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM5, "DM-09", true);
            DM09.GetType = "DM09";

            markingTypeForDM5.Abbrevations.Add(DM09);
            MarkingTypes.Add(markingTypeForDM5);

            //------------------------------------------

            MarkingType markingTypeForDM6 = new MarkingType("Directional Information No Parking", EnumMarkingTypes.DirInfoNoParking);
            markingTypeForDM6.Abbrevations = new List<Abbrevation>();

            Abbrevation DM10 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM6, "DM-10", true);
            DM10.GetType = "DM10";

            markingTypeForDM6.Abbrevations.Add(DM10);
            MarkingTypes.Add(markingTypeForDM6);

            //------------------------------------------

            MarkingType markingTypeForDM7 = new MarkingType("Directional Information No Entry", EnumMarkingTypes.DirInfoNoEntry);
            markingTypeForDM7.Abbrevations = new List<Abbrevation>();

            Abbrevation DM11 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM7, "DM-11", true);
            DM11.GetType = "DM11";

            Abbrevation DM12 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM7, "DM-12", true);
            DM12.GetType = "DM12";

            Abbrevation DM13 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM7, "DM-13", true);
            DM13.GetType = "DM13";

            // This type and the turn-right type are the two largest, with four entries each.
            Abbrevation DM14 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM7, "DM-14", true);
            DM14.GetType = "DM14";

            markingTypeForDM7.Abbrevations.Add(DM11);
            markingTypeForDM7.Abbrevations.Add(DM12);
            markingTypeForDM7.Abbrevations.Add(DM13);
            markingTypeForDM7.Abbrevations.Add(DM14);

            MarkingTypes.Add(markingTypeForDM7);

            //------------------------------------------

            MarkingType markingTypeForDM8 = new MarkingType("Directional Information Turn Left", EnumMarkingTypes.DirInfoTurnLeft);
            markingTypeForDM8.Abbrevations = new List<Abbrevation>();

            Abbrevation DM15 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM8, "DM-15", true);
            DM15.GetType = "DM15";

            Abbrevation DM16 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM8, "DM-16", true);
            DM16.GetType = "DM16";

            markingTypeForDM8.Abbrevations.Add(DM15);
            markingTypeForDM8.Abbrevations.Add(DM16);

            MarkingTypes.Add(markingTypeForDM8);

            //------------------------------------------

            MarkingType markingTypeForDM9 = new MarkingType("Directional Information Turn Right", EnumMarkingTypes.DirInfoTurnRight);
            markingTypeForDM9.Abbrevations = new List<Abbrevation>();

            Abbrevation DM17 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM9, "DM-17", true);
            DM17.GetType = "DM17";

            Abbrevation DM18 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM9, "DM-18", true);
            DM18.GetType = "DM18";

            Abbrevation DM19 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM9, "DM-19", true);
            DM19.GetType = "DM19";

            Abbrevation DM20 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM9, "DM-20", true);
            DM20.GetType = "DM20";


            // Entries are added in numeric order, and that order is kept in the dictionary's value
            // list.
            markingTypeForDM9.Abbrevations.Add(DM17);
            markingTypeForDM9.Abbrevations.Add(DM18);
            markingTypeForDM9.Abbrevations.Add(DM19);
            markingTypeForDM9.Abbrevations.Add(DM20);

            MarkingTypes.Add(markingTypeForDM9);

            //------------------------------------------

            MarkingType markingTypeForDM10 = new MarkingType("Directional Information Keep Lane", EnumMarkingTypes.DirInfoKeepLane);
            markingTypeForDM10.Abbrevations = new List<Abbrevation>();



            // The key-lane type closes the list with DM-21 and DM-22.
            Abbrevation DM21 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM10, "DM-21", true);
            DM21.GetType = "DM21";

            Abbrevation DM22 = new Abbrevation(EnumRoadMarkingCategroy.Directional, markingTypeForDM10, "DM-22", true);
            DM22.GetType = "DM22";

            markingTypeForDM10.Abbrevations.Add(DM21);
            markingTypeForDM10.Abbrevations.Add(DM22);


            MarkingTypes.Add(markingTypeForDM10);

            //------------------------------------------
        }

        /// <summary>
        /// Creates a fresh string list per type from each Abbrevation's AbbrevationName, so
        /// changing these lists later does not alter the Abbrevation objects.
        /// </summary>
        private void SetDictMarkingTypeAndAbb()
        {
            foreach (MarkingType markingType in MarkingTypes)
            {
                string key = markingType.MarkingtypeName;
                List<string> values = new List<string>();

                // A null Abbrevations list still produces a key, mapped to an empty list.
                if (markingType.Abbrevations != null)
                {
                    foreach (Abbrevation abb in markingType.Abbrevations)
                    {
                        values.Add(abb.AbbrevationName);
                    }
                }

                // Dictionary.Add throws ArgumentException on a repeated key, which would abort
                // construction, so each type needs a distinct MarkingtypeName.
                DictMarkingTypeAndAbb.Add(key, values);

            }
        }
    }
}
