using System.Collections.Generic;

namespace C3DRoadMarkings.Models
    {

    public class LongitudinalMarkings 
    {
        public List<MarkingType> MarkingTypes { get; private set; }
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public LongitudinalMarkings()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Longitudinal;
            MarkingTypes = new List<MarkingType>();
            DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForLM();
            SetDictMarkingTypeAndAbb();
        }

        #region Private Methods
        private void GenerateTypesForLM()
        {
            {
                var marking = new MarkingType("Broken", EnumMarkingTypes.Broken);
                marking.Abbrevations = new List<Abbrevation>();

                var LM01 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-01", true)
                {
                    GetType = "LM01",
                    Spacing = 9000.00,
                    Width = 3000.00,
                };
                var LM02 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-02", true)
                {
                    GetType = "LM02",
                    Spacing = 9000.00,
                    Width = 3000.00,
                };
                var LM03 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-03", true)
                {
                    GetType = "LM03",
                    Spacing = 9000.00,
                    Width = 3000.00,
                };


                var LM04 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-04", true)
                {
                    GetType = "LM04",
                    Spacing = 9000.00,
                    Width = 6000.0,
                };

                var LM05 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-05", true)
                {
                    GetType = "LM05",
                    Spacing = 9000.00,
                    Width = 6000.00,
                };
                var LM06 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-06", true)
                {
                    GetType = "LM06",
                    Spacing = 9000.00,
                    Width = 6000.00,
                };

                var LM07 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-07", true)
                {
                    GetType = "LM07",
                    Spacing = 4500.00,
                    Width = 1500.00,
                };

                var LM08 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-08", true)
                {
                    GetType = "LM08",
                    Spacing = 4500.00,
                    Width = 1500.00,
                };
                var LM09 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-09", true)
                {
                    GetType = "LM09",
                    Spacing = 4500.00,
                    Width = 3000.00,
                };
                var LM10 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-10", true)
                {
                    GetType = "LM10",
                    Spacing = 4500.00,
                    Width = 3000.00,
                };

                var LM11 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-11", true)
                {
                    GetType = "LM11",
                    Spacing = 6000.00,
                    Width = 3000.00,
                };
                var LM12 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-12", true)
                {
                    GetType = "LM12",
                    Spacing = 6000.00,
                    Width = 3000.00,
                };
                var LM13 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-13", true)
                {
                    GetType = "LM13",
                    Spacing = 6000.00,
                    Width = 3000.00,
                };


                var LM14 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-14", true)
                {
                    GetType = "LM14",
                    Spacing = 3000.00,
                    Width = 1500.00,
                };

                var LM15 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-15", true)
                {
                    GetType = "LM15",
                    Spacing = 3000.00,
                    Width = 1500.00,
                };
                var LM16 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-16", true)
                {
                    GetType = "LM16",
                    Spacing = 3000.00,
                    Width = 1500.00,
                };


                var LM17 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-17", true)
                {
                    GetType = "LM17",
                    Spacing = 900.00,
                    Width = 600.00,
                };

                var LM18 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-18", true)
                {
                    GetType = "LM18",
                    Spacing = 900.00,
                    Width = 600.00,
                };

                var LM19 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-19", true)
                {
                    GetType = "LM19",
                    Spacing = 1000.00,
                    Width = 500,
                };
                var LM20 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-20", true)
                {
                    GetType = "LM20",
                    Spacing = 1000.00,
                    Width = 500,
                };

                var LM21 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-21", true)
                {
                    GetType = "LM21",
                    Spacing = 2000.00,
                    Width = 1000,
                };
                var LM22 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-22", true)
                {
                    GetType = "LM22",
                    Spacing = 2000.00,
                    Width = 1000,
                };

                var LM31 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking, "LM-31", true)
                {
                    GetType = "LM31",
                    Spacing = 18000.00,
                    Width = 15000
                };

                marking.Abbrevations.Add(LM01);
                marking.Abbrevations.Add(LM02);
                marking.Abbrevations.Add(LM03);
                marking.Abbrevations.Add(LM04);
                marking.Abbrevations.Add(LM05);
                marking.Abbrevations.Add(LM06);
                marking.Abbrevations.Add(LM07);
                marking.Abbrevations.Add(LM08);
                marking.Abbrevations.Add(LM09);
                marking.Abbrevations.Add(LM10);
                marking.Abbrevations.Add(LM11);
                marking.Abbrevations.Add(LM12);
                marking.Abbrevations.Add(LM13);
                marking.Abbrevations.Add(LM14);
                marking.Abbrevations.Add(LM15);
                marking.Abbrevations.Add(LM16);
                marking.Abbrevations.Add(LM17);
                marking.Abbrevations.Add(LM18);
                marking.Abbrevations.Add(LM19);
                marking.Abbrevations.Add(LM20);
                marking.Abbrevations.Add(LM21);
                marking.Abbrevations.Add(LM22);
                marking.Abbrevations.Add(LM31);

                MarkingTypes.Add(marking);
            }
            {
                var markingType2 = new MarkingType("Continuous", EnumMarkingTypes.Continuous);
                markingType2.Abbrevations = new List<Abbrevation>();


                var LM23 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, markingType2, "LM-23", true)
                {
                    GetType = "LM23",
                };

                var LM24 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, markingType2, "LM-24", true)
                {
                    GetType = "LM24",
                };

                var LM25 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, markingType2, "LM-25", true)
                {
                    GetType = "LM25",
                    Width = 200,
                };

                markingType2.Abbrevations.Add(LM23);
                markingType2.Abbrevations.Add(LM24);
                markingType2.Abbrevations.Add(LM25);

                MarkingTypes.Add(markingType2);
            }

            {

                var markingType6 = new MarkingType("Continuous And Broken", EnumMarkingTypes.ContinuousAndBroken);
                markingType6.Abbrevations = new List<Abbrevation>();

                var LM28 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, markingType6, "LM-28", true)
                {
                    GetType = "LM28",
                    Spacing = 2000.00,
                    Width = 100.00,
                };
                var LM29 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, markingType6, "LM-29", true)
                {
                    GetType = "LM29",
                    Spacing = 2000.00,
                    Width = 100.00,
                };

                markingType6.Abbrevations.Add(LM28);
                markingType6.Abbrevations.Add(LM29);
                MarkingTypes.Add(markingType6);
            }
            {
                var marking7 = new MarkingType("Continuous (Two Lines)", EnumMarkingTypes.ContinuousTwoLines);
                marking7.Abbrevations = new List<Abbrevation>();

                var LM26 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking7, "LM-26", true)
                {
                    GetType = "LM26",
                    Spacing = 24500.00,
                };
                var LM27 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking7, "LM-27", true)
                {
                    GetType = "LM27",
                    Spacing = 24500.00,
                };
                var LM30 = new Abbrevation(EnumRoadMarkingCategroy.Longitudinal, marking7, "LM-30", true)
                {
                    GetType = "LM30",
                    Spacing = 23000.00,
                };

                marking7.Abbrevations.Add(LM26);
                marking7.Abbrevations.Add(LM27);
                marking7.Abbrevations.Add(LM30);

                MarkingTypes.Add(marking7);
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
        #endregion

    }
}
