using System.Collections.Generic;

namespace C3DRoadMarkings.Models
    {

    public class HazardMarkings
    {
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public List<MarkingType> MarkingTypes { get; private set; }
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }

        public HazardMarkings()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Hazard;
            MarkingTypes = new List<MarkingType>();
            DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForAM();
            SetDictMarkingTypeAndAbb();
        }
        #region Private Methods
        private void GenerateTypesForAM()
        {

            var markingType0 = new MarkingType("Chevron", EnumMarkingTypes.Chevron);
            markingType0.Abbrevations = new List<Abbrevation>();

            var HM01 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingType0, "HM-01", false)
            {
                AngleInDegree = 45.0,
                Spacing = 2000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM02 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingType0, "HM-02", false)
            {
                AngleInDegree = 45.0,
                Spacing = 4000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM03 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingType0, "HM-03", false)
            {
                AngleInDegree = 45.0,
                Spacing = 6000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM04 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingType0, "HM-04", false)
            {
                AngleInDegree = 110.00,
                Spacing = 2000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM05 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingType0, "HM-05", false)
            {
                AngleInDegree = 120.0,
                Spacing = 4000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM06 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingType0, "HM-06", false)
            {
                AngleInDegree = 135.0,
                Spacing = 6000.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            markingType0.Abbrevations.Add(HM01);
            markingType0.Abbrevations.Add(HM02);
            markingType0.Abbrevations.Add(HM03);
            markingType0.Abbrevations.Add(HM04);
            markingType0.Abbrevations.Add(HM05);
            markingType0.Abbrevations.Add(HM06);
            MarkingTypes.Add(markingType0);
            var markingTyp = new MarkingType("Diagonal", EnumMarkingTypes.Diagonal);
            markingTyp.Abbrevations = new List<Abbrevation>();

            var HM07 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp, "HM-07", false)
            {
                AngleInDegree = 45.0,
                Spacing = 2600.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM08 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp, "HM-08", false)
            {
                AngleInDegree = 45.0,
                Spacing = 4600.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            var HM09 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp, "HM-09", false)
            {
                AngleInDegree = 45.0,
                Spacing = 6600.0,
                Width = 600.0,
                HatchColor = ColorType.White,
            };
            markingTyp.Abbrevations.Add(HM07);
            markingTyp.Abbrevations.Add(HM08);
            markingTyp.Abbrevations.Add(HM09);
            MarkingTypes.Add(markingTyp);
            var markingTyp1 = new MarkingType("Ladder Hatching", EnumMarkingTypes.LadderHatching);
            markingTyp1.Abbrevations = new List<Abbrevation>();

            var HM10 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp1, "HM-10", false)
            {
                AngleInDegree = 45.00,
                Spacing = 4000.00,
                Width = 200.0,
                HatchColor = ColorType.White,
            };

            var HM11 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp1, "HM-11", false)
            {
                AngleInDegree = 45.00,
                Spacing = 6000.00,
                Width = 200.0,
                HatchColor = ColorType.White,
            };

            var HM12 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp1, "HM-12", false)
            {
                AngleInDegree = 45.00,
                Spacing = 4000.00,
                Width = 200.0,
                HatchColor = ColorType.Yellow,
            };

            var HM13 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp1, "HM-13", false)
            {
                AngleInDegree = 45.00,
                Spacing = 6000.00,
                Width = 200.0,
                HatchColor = ColorType.Yellow,
            };


            markingTyp1.Abbrevations.Add(HM10);
            markingTyp1.Abbrevations.Add(HM11);
            markingTyp1.Abbrevations.Add(HM12);
            markingTyp1.Abbrevations.Add(HM13);
            MarkingTypes.Add(markingTyp1);
            var markingTyp2 = new MarkingType("Continuous", EnumMarkingTypes.Continuous);
            markingTyp2.Abbrevations = new List<Abbrevation>();

            var HM14 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp2, "HM-14", false)
            {
                Width = 100.0,
                HatchColor = ColorType.Yellow,
            };
            var HM15 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp2, "HM-15", false)
            {
                Width = 150.0,
                HatchColor = ColorType.Yellow,
            };
            markingTyp2.Abbrevations.Add(HM14);
            markingTyp2.Abbrevations.Add(HM15);
            MarkingTypes.Add(markingTyp2);
            var markingTyp3 = new MarkingType("Continuous (Two Lines) ", EnumMarkingTypes.ContinuousTwoLines);
            markingTyp3.Abbrevations = new List<Abbrevation>();
            var HM16 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp3, "HM-16", false)
            {
                Width = 100.0,
                HatchColor = ColorType.Yellow,
            };
            var HM17 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp3, "HM-17", false)
            {
                Width = 150.0,
                HatchColor = ColorType.Yellow,
            };
            var HM18 = new Abbrevation(EnumRoadMarkingCategroy.Hazard, markingTyp3, "HM-18", false)
            {
                Width = 200.0,
                HatchColor = ColorType.Yellow,
            };
            markingTyp3.Abbrevations.Add(HM16);
            markingTyp3.Abbrevations.Add(HM17);
            markingTyp3.Abbrevations.Add(HM18);
            MarkingTypes.Add(markingTyp3);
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
        #endregion
    }
}
