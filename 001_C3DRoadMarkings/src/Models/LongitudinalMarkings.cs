/*
 * Builds the fixed catalogue of longitudinal markings. The constructor fills MarkingTypes with
 * four groups: Broken, Continuous, Continuous And Broken, and Continuous (Two Lines). Their
 * Abbrevation entries, LM-01 to LM-31, are all tagged Longitudinal and passed true as the last
 * constructor argument. Each entry also sets GetType, which AddAMRequest uses as the block name to
 * insert. Once the groups exist, the constructor derives DictMarkingTypeAndAbb, which maps each
 * group name to its entry names in insertion order.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
    {

    public class LongitudinalMarkings 
    {
        public List<MarkingType> MarkingTypes { get; private set; }
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }
        /// <summary>
        /// Each catalogue class owns its own dictionary, so a name such as "Continuous" that
        /// appears here and in the hazard catalogue causes no key clash.
        /// </summary>
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        /// <summary>
        /// GenerateTypesForLM must run before SetDictMarkingTypeAndAbb, because the dictionary is
        /// read from the filled MarkingTypes list.
        /// </summary>
        public LongitudinalMarkings()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Longitudinal;
            MarkingTypes = new List<MarkingType>();
            DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForLM();
            SetDictMarkingTypeAndAbb();
        }

        #region Private Methods
        /// <summary>
        /// Each brace block builds one group, and the braces keep that group's locals out of the
        /// other blocks.
        /// </summary>
        private void GenerateTypesForLM()
        {
            {
                var broken = new MarkingType("Broken", EnumMarkingTypes.Broken);
                broken.Abbrevations = new List<Abbrevation>();

                // Every GetType value is the entry name without its hyphen, for example "LM01" for
                // "LM-01". LM-01 to LM-03 share Spacing 9000 and Width 3000.
                var LM01 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-01", true)
                {
                    GetType = "LM01",
                    Spacing = 9000.00,
                    Width = 3000.00,
                };
                var LM02 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-02", true)
                {
                    GetType = "LM02",
                    Spacing = 9000.00,
                    Width = 3000.00,
                };
                var LM03 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-03", true)
                {
                    GetType = "LM03",
                    Spacing = 9000.00,
                    Width = 3000.00,
                };


                // LM-04 to LM-06 keep Spacing 9000 but double Width to 6000.
                var LM04 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-04", true)
                {
                    GetType = "LM04",
                    Spacing = 9000.00,
                    Width = 6000.0,
                };

                var LM05 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-05", true)
                {
                    GetType = "LM05",
                    Spacing = 9000.00,
                    Width = 6000.00,
                };
                var LM06 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-06", true)
                {
                    GetType = "LM06",
                    Spacing = 9000.00,
                    Width = 6000.00,
                };

                // LM-07 and LM-08 use Spacing 4500 with Width 1500, while LM-09 and LM-10 keep
                // Spacing 4500 with Width 3000.
                var LM07 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-07", true)
                {
                    GetType = "LM07",
                    Spacing = 4500.00,
                    Width = 1500.00,
                };

                var LM08 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-08", true)
                {
                    GetType = "LM08",
                    Spacing = 4500.00,
                    Width = 1500.00,
                };
                var LM09 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-09", true)
                {
                    GetType = "LM09",
                    Spacing = 4500.00,
                    Width = 3000.00,
                };
                var LM10 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-10", true)
                {
                    GetType = "LM10",
                    Spacing = 4500.00,
                    Width = 3000.00,
                };

                // LM-11 to LM-13 share Spacing 6000 and Width 3000, so in this catalogue they
                // differ only in name and GetType.
                var LM11 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-11", true)
                {
                    GetType = "LM11",
                    Spacing = 6000.00,
                    Width = 3000.00,
                };
                var LM12 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-12", true)
                {
                    GetType = "LM12",
                    Spacing = 6000.00,
                    Width = 3000.00,
                };
                var LM13 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-13", true)
                {
                    GetType = "LM13",
                    Spacing = 6000.00,
                    Width = 3000.00,
                };


                // LM-14 to LM-16 share Spacing 3000 and Width 1500. In each pair or triple from
                // here down, Width is half of Spacing or more.
                var LM14 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-14", true)
                {
                    GetType = "LM14",
                    Spacing = 3000.00,
                    Width = 1500.00,
                };

                var LM15 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-15", true)
                {
                    GetType = "LM15",
                    Spacing = 3000.00,
                    Width = 1500.00,
                };
                var LM16 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-16", true)
                {
                    GetType = "LM16",
                    Spacing = 3000.00,
                    Width = 1500.00,
                };


                // LM-17 and LM-18 use Spacing 900 and Width 600; LM-19 and LM-20 use 1000 and 500;
                // LM-21 and LM-22 use 2000 and 1000.
                var LM17 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-17", true)
                {
                    GetType = "LM17",
                    Spacing = 900.00,
                    Width = 600.00,
                };

                var LM18 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-18", true)
                {
                    GetType = "LM18",
                    Spacing = 900.00,
                    Width = 600.00,
                };

                var LM19 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-19", true)
                {
                    GetType = "LM19",
                    Spacing = 1000.00,
                    Width = 500,
                };
                var LM20 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-20", true)
                {
                    GetType = "LM20",
                    Spacing = 1000.00,
                    Width = 500,
                };

                var LM21 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-21", true)
                {
                    GetType = "LM21",
                    Spacing = 2000.00,
                    Width = 1000,
                };
                var LM22 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-22", true)
                {
                    GetType = "LM22",
                    Spacing = 2000.00,
                    Width = 1000,
                };

                // LM-31 has the largest values in this group, Spacing 18000 and Width 15000.
                var LM31 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, broken, "LM-31", true)
                {
                    GetType = "LM31",
                    Spacing = 18000.00,
                    Width = 15000
                };

                // The Add order here, not the numbering, decides the list order, so LM-31 comes
                // right after LM-22 in the Broken group.
                broken.Abbrevations.Add(LM01);
                broken.Abbrevations.Add(LM02);
                broken.Abbrevations.Add(LM03);
                broken.Abbrevations.Add(LM04);
                broken.Abbrevations.Add(LM05);
                broken.Abbrevations.Add(LM06);
                broken.Abbrevations.Add(LM07);
                broken.Abbrevations.Add(LM08);
                broken.Abbrevations.Add(LM09);
                broken.Abbrevations.Add(LM10);
                broken.Abbrevations.Add(LM11);
                broken.Abbrevations.Add(LM12);
                broken.Abbrevations.Add(LM13);
                broken.Abbrevations.Add(LM14);
                broken.Abbrevations.Add(LM15);
                broken.Abbrevations.Add(LM16);
                broken.Abbrevations.Add(LM17);
                broken.Abbrevations.Add(LM18);
                broken.Abbrevations.Add(LM19);
                broken.Abbrevations.Add(LM20);
                broken.Abbrevations.Add(LM21);
                broken.Abbrevations.Add(LM22);
                broken.Abbrevations.Add(LM31);

                MarkingTypes.Add(broken);
            }
            {
                // LM-23 and LM-24 set only GetType, leaving Spacing and Width at the Abbrevation
                // starting values; LM-25 adds Width 200.
                var continuous = new MarkingType("Continuous", EnumMarkingTypes.Continuous);
                continuous.Abbrevations = new List<Abbrevation>();


                var LM23 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuous, "LM-23", true)
                {
                    GetType = "LM23",
                };

                var LM24 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuous, "LM-24", true)
                {
                    GetType = "LM24",
                };

                var LM25 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuous, "LM-25", true)
                {
                    GetType = "LM25",
                    Width = 200,
                };

                continuous.Abbrevations.Add(LM23);
                continuous.Abbrevations.Add(LM24);
                continuous.Abbrevations.Add(LM25);

                MarkingTypes.Add(continuous);
            }

            {

                var continuousAndBroken = new MarkingType("Continuous And Broken", EnumMarkingTypes.ContinuousAndBroken);
                continuousAndBroken.Abbrevations = new List<Abbrevation>();

                // LM-28 and LM-29 share Spacing 2000 and Width 100.
                var LM28 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuousAndBroken, "LM-28", true)
                {
                    GetType = "LM28",
                    Spacing = 2000.00,
                    Width = 100.00,
                };
                var LM29 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuousAndBroken, "LM-29", true)
                {
                    GetType = "LM29",
                    Spacing = 2000.00,
                    Width = 100.00,
                };

                continuousAndBroken.Abbrevations.Add(LM28);
                continuousAndBroken.Abbrevations.Add(LM29);
                MarkingTypes.Add(continuousAndBroken);
            }
            {
                var continuousTwoLines = new MarkingType("Continuous (Two Lines)", EnumMarkingTypes.ContinuousTwoLines);
                continuousTwoLines.Abbrevations = new List<Abbrevation>();

                // The two-line entries set Spacing but no Width: 24500 for LM-26 and LM-27, and
                // 23000 for LM-30.
                var LM26 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuousTwoLines, "LM-26", true)
                {
                    GetType = "LM26",
                    Spacing = 24500.00,
                };
                var LM27 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuousTwoLines, "LM-27", true)
                {
                    GetType = "LM27",
                    Spacing = 24500.00,
                };
                var LM30 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, continuousTwoLines, "LM-30", true)
                {
                    GetType = "LM30",
                    Spacing = 23000.00,
                };

                // LM-30 is added after LM-27, so this group's list reads LM-26, LM-27, LM-30.
                continuousTwoLines.Abbrevations.Add(LM26);
                continuousTwoLines.Abbrevations.Add(LM27);
                continuousTwoLines.Abbrevations.Add(LM30);

                MarkingTypes.Add(continuousTwoLines);
            }

            
        }
        /// <summary>
        /// A group whose Abbrevations is null still gets a key, with an empty list.
        /// </summary>
        private void SetDictMarkingTypeAndAbb()
        {
            foreach (var item in MarkingTypes)
            {
                var key = item.MarkingtypeName;
                var abbList = new List<string>();
                if (item.Abbrevations != null)
                {
                    foreach (var item1 in item.Abbrevations)
                    {
                        abbList.Add(item1.AbbrevationName);
                    }
                }

                // Dictionary.Add throws ArgumentException on a repeated group name, which would
                // abort construction.
                DictMarkingTypeAndAbb.Add(key, abbList);
            }
        }
        #endregion

    }
}
