/*
 * Builds the fixed catalogue of transverse markings. GenerateTypesForTM creates five groups
 * holding TM-01 to TM-08, all tagged Transverse and passed true as the last constructor argument.
 * SetDictMarkingTypeAndAbb then maps each group name to its entry names in insertion order. The
 * constructor runs the two methods in that order.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
    {

    public class TransverseMarking
    {
        public List<MarkingType> MarkingTypes { get; private set; }
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public TransverseMarking()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Transverse;
            MarkingTypes = new List<MarkingType>();
            DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForTM();
            SetDictMarkingTypeAndAbb();
        }
        /// <summary>
        /// This method is public. Calling it again after construction appends a second copy of
        /// every group to MarkingTypes, but DictMarkingTypeAndAbb is not rebuilt to match.
        /// </summary>
        public void GenerateTypesForTM()
        {
            {
                // Every block declares its own const Type and group local. Without the braces, the
                // repeated names would clash in one scope and fail to compile.
                const string Type = "Continuous";
                var markingType = new MarkingType(Type, EnumMarkingTypes.Continuous);
                markingType.Abbrevations = new List<Abbrevation>();

                // TM-01 and TM-02 set only GetType and Width, 200 and 300 respectively.
                var TM01 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType, "TM-01", true)
                {
                    GetType = "TM01",
                    Width = 200.0,
                };
                var TM02 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType, "TM-02", true)
                {
                    GetType = "TM02",
                    Width = 300.00,
                };
                markingType.Abbrevations.Add(TM01);
                markingType.Abbrevations.Add(TM02);
                MarkingTypes.Add(markingType);
            }
            {
                const string Type = "Broken";
                var markingType = new MarkingType(Type, EnumMarkingTypes.Broken);
                markingType.Abbrevations = new List<Abbrevation>();

                // GetType for TM-04 and TM-06 keeps the hyphen while TM05 does not. GetType
                // strings are used exactly as written, for example as block names. All three
                // entries share Spacing 900 and Width 600.
                var TM04 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType, "TM-04", true)
                {
                    GetType = "TM-04",
                    Spacing = 900.00,
                    Width = 600.00,
                };

                var TM05 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType, "TM-05", true)
                {
                    GetType = "TM05",
                    Spacing = 900.0,
                    Width = 600.0,
                };

                var TM06 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType, "TM-06", true)
                {
                    GetType = "TM-06",
                    Spacing = 900.0,
                    Width = 600.0,
                };

                markingType.Abbrevations.Add(TM04);
                markingType.Abbrevations.Add(TM05);
                markingType.Abbrevations.Add(TM06);
                MarkingTypes.Add(markingType);
            }
            {
                const string Type = "BarMarking";
                var barMarking = new MarkingType(Type, EnumMarkingTypes.BarMarking);
                barMarking.Abbrevations = new List<Abbrevation>();
                // TM-08 sets Spacing 24584.9 and no Width.
                var TM08 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, barMarking, "TM-08", true)
                {
                    GetType = "TM08",
                    Spacing = 24584.9,
                };
                barMarking.Abbrevations.Add(TM08);
                MarkingTypes.Add(barMarking);
            }

            {
                // The full descriptive string doubles as the dictionary key, so a lookup has to
                // use it exactly as written.
                const string Type = "Broken(Two Lines Separated By 300mm Apart)";
                var brokenTwoLines = new MarkingType(Type, EnumMarkingTypes.BrokenTwoLines);
                brokenTwoLines.Abbrevations = new List<Abbrevation>();
                var TM07 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, brokenTwoLines, "TM-07", true)
                {
                    GetType = "TM07",
                    Spacing = 900.0,
                    Width = 200.0,
                };
                brokenTwoLines.Abbrevations.Add(TM07);
                MarkingTypes.Add(brokenTwoLines);
            }
            {
                const string Type = "Continuous(Two Lines Separated By 300mm Apart)";
                var continuousTwoLines = new MarkingType(Type, EnumMarkingTypes.ContinuousTwoLines);
                continuousTwoLines.Abbrevations = new List<Abbrevation>();
                // TM-03 sets only Spacing 24500.
                var TM03 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, continuousTwoLines, "TM-03", true)
                {
                    GetType = "TM03",
                    Spacing = 24500.00,
                };
                continuousTwoLines.Abbrevations.Add(TM03);
                MarkingTypes.Add(continuousTwoLines);
            }
            
        }
        /// <summary>
        /// A group with null Abbrevations maps to an empty list. Dictionary.Add throws
        /// ArgumentException if two groups share a name.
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

                DictMarkingTypeAndAbb.Add(key, abbList);
            }
        }

    }
}
