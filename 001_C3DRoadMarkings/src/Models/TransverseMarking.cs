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
        public void GenerateTypesForTM()
        {
            {
                const string Type = "Continuous";
                var markingType = new MarkingType(Type, EnumMarkingTypes.Continuous);
                markingType.Abbrevations = new List<Abbrevation>();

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
                var markingType8 = new MarkingType(Type, EnumMarkingTypes.BarMarking);
                markingType8.Abbrevations = new List<Abbrevation>();
                var TM08 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType8, "TM-08", true)
                {
                    GetType = "TM08",
                    Spacing = 24584.9,
                };
                markingType8.Abbrevations.Add(TM08);
                MarkingTypes.Add(markingType8);
            }

            {
                const string Type = "Broken(Two Lines Separated By 300mm Apart)";
                var markingType5 = new MarkingType(Type, EnumMarkingTypes.BrokenTwoLines);
                markingType5.Abbrevations = new List<Abbrevation>();
                var TM07 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingType5, "TM-07", true)
                {
                    GetType = "TM07",
                    Spacing = 900.0,
                    Width = 200.0,
                };
                markingType5.Abbrevations.Add(TM07);
                MarkingTypes.Add(markingType5);
            }
            {
                const string Type = "Continuous(Two Lines Separated By 300mm Apart)";
                var markingTyp = new MarkingType(Type, EnumMarkingTypes.ContinuousTwoLines);
                markingTyp.Abbrevations = new List<Abbrevation>();
                var TM03 = new Abbrevation(EnumRoadMarkingCategroy.Transverse, markingTyp, "TM-03", true)
                {
                    GetType = "TM03",
                    Spacing = 24500.00,
                };
                markingTyp.Abbrevations.Add(TM03);
                MarkingTypes.Add(markingTyp);
            }
            
        }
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
