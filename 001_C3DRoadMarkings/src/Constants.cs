/*
 * Holds the fixed text values that the rest of the add-in reads by name: labels for a tab, a panel
 * and its buttons, the category names, the identifiers of each marking type, and a block folder
 * name. Every entry is a public static string field, not const or readonly, so any code can
 * reassign it at run time and every later reader sees the new text. None of the values is
 * computed; each is a literal assigned when the class is first used.
 */
namespace C3DRoadMarkings
{
    public class Constants
    {
        public static string TabC3DtoolKit = "Civil 3D ToolKit";

        /// <summary>
        /// Button labels. Several hold the same text as the category fields further down, but they
        /// are separate fields, so changing a label leaves the matching category string as it was.
        /// </summary>
        public static string PanelRoadMarkings = "Road Markings";
        public static string BtnLogitudinalMarkings = "Longitudinal";
        public static string BtnTransverseMarking = "Transverse";
        public static string BtnHazardlMarkings = "Hazard";
        public static string BtnBlockMarkings = "Block";
        public static string BtnArrowMarkings = "Arrow";
        public static string BtnDireactionalMarkings = "Directional";
        public static string BtnFacilityMarkings = "Facility";
        public static string Btn3DDrape = "3D Drape";

        public static string BtnSettings = "Civil 3D ToolKit";

        /// <summary>
        /// Category names, one per marking family; Longitudinal, Transverse, Hazard, Block, Arrow,
        /// Directional and Facility each appear here once.
        /// </summary>
        public static string LongitudinalCategory = "Longitudinal";
        public static string TransverseCategory = "Transverse";
        public static string HazardCategory = "Hazard";
        public static string BlockCategory = "Block";
        public static string ArrowCategory = "Arrow";
        public static string DirectionalCategory = "Directional";
        public static string FacilityCategory = "Facility";


        /// <summary>
        /// Marking type identifiers. In this group and the next, each string equals its field name
        /// with the RMtypes or RMTypes prefix removed, and no two values repeat, so any of them can
        /// serve as a distinct dictionary key or lookup text.
        /// </summary>
        public static string RMtypesBroken = "Broken";
        public static string RMtypesContinuous = "Continuous";
        public static string RMtypesBarMarking = "BarMarking";
        public static string RMtypesChevron = "Chevron";
        public static string RMtypesDiagonal = "Diagonal";
        public static string RMtypesLadderHatching = "LadderHatching";
        public static string RMTypesBrokenTwoLines = "BrokenTwoLines";
        public static string RMTypesContinuousTwoLines = "ContinuousTwoLines";
        public static string RMTypesContinuousAndBroken = "ContinuousAndBroken";
        public static string RMTypesDeflecting = "Deflecting";
        public static string RMTypesZIGZAGHazard = "ZIGZAGHazard";
        public static string RMTypesRaisedProfileMarking = "RaisedProfileMarking";
        public static string RMTypesRectangular = "Rectangular";
        public static string RMTypesTriangular = "Triangular";
        public static string RMTypesChequerBlock = "ChequerBlock";
        public static string RMTypesBox = "Box";

        /// <summary>
        /// Symbol, arrow, directional-information and word-message identifiers keep the same
        /// single-word form with no spaces.
        /// </summary>
        public static string RMTypesGivewaySymbol = "GivewaySymbol";
        public static string RMTypesCycleSymbol = "CycleSymbol";
        public static string RMTypesForwardArrow = "ForwardArrow";
        public static string RMTypesDeflectionArrow = "DeflectionArrow";
        public static string RMTypesArrowForCycleTrack = "ArrowForCycleTrack";
        public static string RMTypesBifurcationArrow = "BifurcationArrow";
        public static string RMTypesRoundaboutRotationArrow = "RoundaboutRotationArrow";
        public static string RMTypesStraightArrow = "StraightArrow";
        public static string RMTypesLeftArrow = "LeftArrow";
        public static string RMTypesStraightLeftArrow = "StraightLeftArrow";
        public static string RMTypesStraightRightArrow = "StraightRightArrow";
        public static string RMTypesRightLeftArrow = "RightLeftArrow";
        public static string RMTypesStarightRightLeftArrow = "StarightRightLeftArrow";
        public static string RMTypesDirInfoStop = "DirInfoStop";
        public static string RMTypesDirInfoSGiveway = "DirInfoSGiveway";
        public static string RMTypesDirInfoSlow = "DirInfoSlow";
        public static string RMTypesWorkMessageSL = "WorkMessageSL";
        public static string RMTypesDirInfoKeepClear = "DirInfoKeepClear";
        public static string RMTypesDirInfoSKC = "DirInfoSKC";
        public static string RMTypesDirInfoNoParking = "DirInfoNoParking";
        public static string RMTypesDirInfoNoEntry = "DirInfoNoEntry";
        public static string RMTypesDirInfoTurnLeft = "DirInfoTurnLeft";
        public static string RMTypesDirInfoTurnRight = "DirInfoTurnRight";
        public static string RMTypesDirInfoKeepLane = "DirInfoKeepLane";
        public static string RMTypesParkingMidBlock = "ParkingMidBlock";
        public static string RMTypesParkingLastBlock = "ParkingLastBlock";
        public static string RMTypesWordMessageBusLane = "WordMessageBusLane";
        public static string RMTypesWordMessageBusStop = "WordMessageBusStop";
        public static string RMTypesWordMessageTramAndBusOnly = "WordMessageTramAndBusOnly";
        public static string RMTypesWordMessageTaxis = "WordMessageTaxis";
        public static string RMTypesWordMessageDisabled = "WordMessageDisabled";
        public static string RMTypesWordMessageSlowForCycleTrack = "WordMessageSlowForCycleTrack";

        /// <summary>
        /// A bare folder name with no path separators or drive part.
        /// </summary>
        public static string RMBlockFolderName = "RMBlocks";

    }
}
