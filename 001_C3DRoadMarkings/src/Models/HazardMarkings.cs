/*
 * Builds the fixed catalogue of hazard markings. The constructor first fills MarkingTypes with
 * five MarkingType groups. Each group holds Abbrevation entries HM-01 to HM-18, all tagged with
 * the Hazard category, linked to their parent group, and passed false as the last constructor
 * argument. The constructor then derives DictMarkingTypeAndAbb, which maps each group name to its
 * entries' names. Both collections are fixed once the constructor returns, because their setters
 * are private and only the constructor fills them.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
    {

    public class HazardMarkings
    {
        /// <summary>
        /// Keys are MarkingtypeName values; each list holds the AbbrevationName values in the order
        /// the entries were added to their group.
        /// </summary>
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public List<MarkingType> MarkingTypes { get; private set; }
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }

        /// <summary>
        /// The order matters: SetDictMarkingTypeAndAbb reads MarkingTypes, so calling it before
        /// GenerateTypesForAM would leave the dictionary empty.
        /// </summary>
        public HazardMarkings()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Hazard;
            MarkingTypes = new List<MarkingType>();
            DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForAM();
            SetDictMarkingTypeAndAbb();
        }
        #region Private Methods
        /// <summary>
        /// Each group gets a fresh Abbrevations list before its entries are added, then goes into
        /// MarkingTypes. The group order here becomes the key order seen when enumerating the
        /// dictionary.
        /// </summary>
        private void GenerateTypesForAM()
        {

            var chevron = new MarkingType("Chevron", EnumMarkingTypes.Chevron);
            chevron.Abbrevations = new List<Abbrevation>();

            // HM-01 to HM-03 share an angle of 45 and a width of 600, with Spacing stepping 2000,
            // 4000 and 6000.
            var HM01 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, chevron, "HM-01", false)
            {
                AngleInDegree = 45.0,
                Spacing = 2000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM02 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, chevron, "HM-02", false)
            {
                AngleInDegree = 45.0,
                Spacing = 4000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM03 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, chevron, "HM-03", false)
            {
                AngleInDegree = 45.0,
                Spacing = 6000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            // HM-04 to HM-06 repeat the spacing sequence 2000, 4000, 6000 but use angles of 110,
            // 120 and 135.
            var HM04 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, chevron, "HM-04", false)
            {
                AngleInDegree = 110.00,
                Spacing = 2000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM05 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, chevron, "HM-05", false)
            {
                AngleInDegree = 120.0,
                Spacing = 4000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM06 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, chevron, "HM-06", false)
            {
                AngleInDegree = 135.0,
                Spacing = 6000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            // The Add order here fixes the order of the names in this group's dictionary list:
            // HM-01 first, HM-06 last.
            chevron.Abbrevations.Add(HM01);
            chevron.Abbrevations.Add(HM02);
            chevron.Abbrevations.Add(HM03);
            chevron.Abbrevations.Add(HM04);
            chevron.Abbrevations.Add(HM05);
            chevron.Abbrevations.Add(HM06);
            MarkingTypes.Add(chevron);
            var diagonal = new MarkingType("Diagonal", EnumMarkingTypes.Diagonal);
            diagonal.Abbrevations = new List<Abbrevation>();

            // Diagonal entries share an angle of 45 and a width of 600, with Spacing 2600, 4600
            // and 6600.
            var HM07 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, diagonal, "HM-07", false)
            {
                AngleInDegree = 45.0,
                Spacing = 2600.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM08 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, diagonal, "HM-08", false)
            {
                AngleInDegree = 45.0,
                Spacing = 4600.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM09 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, diagonal, "HM-09", false)
            {
                AngleInDegree = 45.0,
                Spacing = 6600.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            diagonal.Abbrevations.Add(HM07);
            diagonal.Abbrevations.Add(HM08);
            diagonal.Abbrevations.Add(HM09);
            MarkingTypes.Add(diagonal);
            var ladderHatching = new MarkingType("Ladder Hatching", EnumMarkingTypes.LadderHatching);
            ladderHatching.Abbrevations = new List<Abbrevation>();

            // Ladder hatching uses width 200. HM-10 and HM-12 differ only in HatchColor, white
            // against yellow, and so do HM-11 and HM-13 at spacing 6000.
            var HM10 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, ladderHatching, "HM-10", false)
            {
                AngleInDegree = 45.00,
                Spacing = 4000.00,
                Width = 200.0,
                HatchColor = ColorType.White,
            };

            var HM11 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, ladderHatching, "HM-11", false)
            {
                AngleInDegree = 45.00,
                Spacing = 6000.00,
                Width = 200.0,
                HatchColor = ColorType.White,
            };

            var HM12 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, ladderHatching, "HM-12", false)
            {
                AngleInDegree = 45.00,
                Spacing = 4000.00,
                Width = 200.0,
                HatchColor = ColorType.Yellow,
            };

            var HM13 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, ladderHatching, "HM-13", false)
            {
                AngleInDegree = 45.00,
                Spacing = 6000.00,
                Width = 200.0,
                HatchColor = ColorType.Yellow,
            };


            ladderHatching.Abbrevations.Add(HM10);
            ladderHatching.Abbrevations.Add(HM11);
            ladderHatching.Abbrevations.Add(HM12);
            ladderHatching.Abbrevations.Add(HM13);
            MarkingTypes.Add(ladderHatching);
            var continuous = new MarkingType("Continuous", EnumMarkingTypes.Continuous);
            continuous.Abbrevations = new List<Abbrevation>();

            // Continuous entries set only Width and HatchColor, so AngleInDegree and Spacing keep
            // whatever value Abbrevation starts with.
            var HM14 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, continuous, "HM-14", false)
            {
                Width = 100.0,
                HatchColor = ColorType.Yellow,
            };
            var HM15 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, continuous, "HM-15", false)
            {
                Width = 150.0,
                HatchColor = ColorType.Yellow,
            };
            continuous.Abbrevations.Add(HM14);
            continuous.Abbrevations.Add(HM15);
            MarkingTypes.Add(continuous);
            // The name keeps its trailing space and becomes a dictionary key as written, so a
            // lookup by name has to include that space.
            var continuousTwoLines = new MarkingType("Continuous (Two Lines) ", EnumMarkingTypes.ContinuousTwoLines);
            continuousTwoLines.Abbrevations = new List<Abbrevation>();
            // Yellow two-line entries with widths 100, 150 and 200.
            var HM16 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, continuousTwoLines, "HM-16", false)
            {
                Width = 100.0,
                HatchColor = ColorType.Yellow,
            };
            var HM17 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, continuousTwoLines, "HM-17", false)
            {
                Width = 150.0,
                HatchColor = ColorType.Yellow,
            };
            var HM18 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, continuousTwoLines, "HM-18", false)
            {
                Width = 200.0,
                HatchColor = ColorType.Yellow,
            };
            continuousTwoLines.Abbrevations.Add(HM16);
            continuousTwoLines.Abbrevations.Add(HM17);
            continuousTwoLines.Abbrevations.Add(HM18);
            MarkingTypes.Add(continuousTwoLines);
        }
        /// <summary>
        /// A group whose Abbrevations is null still gets a key with an empty list.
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

                // Dictionary.Add throws ArgumentException on a repeated key, so every group name
                // in this catalogue has to be distinct.
                DictMarkingTypeAndAbb.Add(key, abbList);
            }
        }
        #endregion
    }
}
