/*
 * Builds the catalogue of block road markings: six marking types holding eight Abbrevation entries
 * in the Block category, followed by a dictionary from each type's name to its abbreviation names.
 * Unlike the arrow, directional and facility catalogues, some entries here also get a Spacing
 * value.
 */
using System.Collections.Generic;

namespace C3DRoadMarkings.Models
{
    public class BlockMarkings
    {
        /// <summary>
        /// Both collections must be created before GenerateTypesForBM fills MarkingTypes, and the
        /// dictionary is built last from the finished list.
        /// </summary>
        public BlockMarkings()
        {
            RoadMarkingCategroy = EnumRoadMarkingCategroy.Block;
            MarkingTypes = new List<MarkingType>();
            this.DictMarkingTypeAndAbb = new Dictionary<string, List<string>>();
            GenerateTypesForBM();
            SetDictMarkingTypeAndAbb();
        }

        /// <summary>
        /// Filled only by SetDictMarkingTypeAndAbb during construction; keyed by MarkingtypeName.
        /// </summary>
        public Dictionary<string, List<string>> DictMarkingTypeAndAbb { get; private set; }
        public List<MarkingType> MarkingTypes { get; private set; }
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }

        /// <summary>
        /// Same per-type pattern as the other catalogues: create the type and its list, create each
        /// Abbrevation with the type as parent, set GetType to the name without its hyphen ("BM-01"
        /// gives "BM01"), then add the entries and the type.
        /// </summary>
        private void GenerateTypesForBM()
        {
            MarkingType markingTypeForBM01 = new MarkingType("Rectangular", EnumMarkingTypes.Rectangular);
            markingTypeForBM01.Abbrevations = new List<Abbrevation>();

            Abbrevation BM01 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM01, "BM-01", true);
            BM01.GetType = "BM01";
            // The three rectangular entries share a Spacing of 1000, as does BM-05.
            BM01.Spacing = 1000;

            Abbrevation BM02 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM01, "BM-02", true);
            BM02.GetType = "BM02";
            BM02.Spacing = 1000;

            Abbrevation BM03 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM01, "BM-03", true);
            BM03.GetType = "BM03";
            BM03.Spacing = 1000;

            markingTypeForBM01.Abbrevations.Add(BM01);
            markingTypeForBM01.Abbrevations.Add(BM02);
            markingTypeForBM01.Abbrevations.Add(BM03);

            MarkingTypes.Add(markingTypeForBM01);

            MarkingType markingTypeForBM02 = new MarkingType("Triangular", EnumMarkingTypes.Triangular);
            markingTypeForBM02.Abbrevations = new List<Abbrevation>();

            Abbrevation BM04 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM02, "BM-04", true);
            BM04.GetType = "BM04";
            // Triangular is the only type with a different Spacing, 2850 instead of 1000.
            BM04.Spacing = 2850;

            markingTypeForBM02.Abbrevations.Add(BM04);

            MarkingTypes.Add(markingTypeForBM02);

            //------------------------------------

            MarkingType markingTypeForBM9 = new MarkingType("Chequer Block", EnumMarkingTypes.ChequerBlock);
            markingTypeForBM9.Abbrevations = new List<Abbrevation>();

            Abbrevation BM05 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM9, "BM-05", true);
            BM05.GetType = "BM05";
            BM05.Spacing = 1000;

            markingTypeForBM9.Abbrevations.Add(BM05);

            MarkingTypes.Add(markingTypeForBM9);

            //---------------------------------

            MarkingType markingTypeForBM10 = new MarkingType("Box Marking", EnumMarkingTypes.Box);
            markingTypeForBM10.Abbrevations = new List<Abbrevation>();

            Abbrevation BM06 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM10, "BM-06", true);
            // BM-06 to BM-08 get no Spacing here, so they keep whatever value Abbrevation gives
            // them by default.
            BM06.GetType = "BM06";

            markingTypeForBM10.Abbrevations.Add(BM06);

            MarkingTypes.Add(markingTypeForBM10);

            //---------------------------------

            MarkingType markingTypeForBM11 = new MarkingType("Giveway Symbol", EnumMarkingTypes.GivewaySymbol);
            markingTypeForBM11.Abbrevations = new List<Abbrevation>();

            Abbrevation BM07 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM11, "BM-07", true);
            BM07.GetType = "BM07";

            markingTypeForBM11.Abbrevations.Add(BM07);

            MarkingTypes.Add(markingTypeForBM11);

            //---------------------------------

            MarkingType markingTypeForBM12 = new MarkingType("Cycle Symbol", EnumMarkingTypes.CycleSymbol);
            markingTypeForBM12.Abbrevations = new List<Abbrevation>();

            Abbrevation BM08 = new Abbrevation(EnumRoadMarkingCategroy.Block, markingTypeForBM12, "BM-08", true);
            BM08.GetType = "BM08";

            markingTypeForBM12.Abbrevations.Add(BM08);

            MarkingTypes.Add(markingTypeForBM12);
        }

        /// <summary>
        /// Maps each type name to its entries' names in list order, for example BM-01, BM-02, BM-03
        /// for the rectangular type; a null Abbrevations list yields an empty list, and a repeated
        /// MarkingtypeName would make Dictionary.Add throw.
        /// </summary>
        private void SetDictMarkingTypeAndAbb()
        {
            foreach (MarkingType markingType in MarkingTypes)
            {
                string key = markingType.MarkingtypeName;
                List<string> values = new List<string>();

                if (markingType.Abbrevations != null)
                {
                    foreach (Abbrevation abb in markingType.Abbrevations)
                    {
                        values.Add(abb.AbbrevationName);
                    }
                }

                DictMarkingTypeAndAbb.Add(key, values);

            }
        }
    }
}
