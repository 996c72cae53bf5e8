/*
 * Enumerations shared by the marking requests and the category models. The ColorType values 1 to 7
 * match the standard AutoCAD Color Index numbers for those colours, and the requests pass
 * ColorType.White to LineUtils.CreateSolidStrip. EnumMarkingTypes values are compared against
 * ParentMarkingType.MarkingTypes to choose how a marking is drawn.
 */
namespace C3DRoadMarkings.Models
{
    public enum ColorType
    {
        Red = 1,
        Yellow = 2,
        Green = 3,
        Cyan = 4,
        Blue = 5,
        Magneta = 6,
        White = 7
    }

    public enum EnumRoadMarkingCategroy
    {
        Longitudinal, Transverse, Hazard, Block, Arrow, Directional, Facility
    }
    public enum EnumMarkingTypes
    {
        //Longitudinal
        Broken = 0,
        BrokenTwoLines = 1,
        Continuous = 2,
        ContinuousTwoLines = 3,
        ContinuousAndBroken = 4,

        BarMarking= 5, // added for  TM-08
        //Blocks
        Chevron,
        /// <summary>
        /// Only the first six members have explicit values; Chevron continues as 6 and Diagonal as
        /// 7, and so on, so inserting a member above any of these renumbers every later one.
        /// </summary>
        Diagonal,
        LadderHatching,
        Deflecting,
        //Hazards
        ZIGZAGHazard,
        RaisedProfileMarking,
        //FacilityMarkings
        Rectangular,
        Triangular,
        ChequerBlock,
        Box,
        GivewaySymbol,
        CycleSymbol,
        //Arrows
        ForwardArrow,
        DeflectionArrow,
        ArrowForCycleTrack,
        BifurcationArrow,
        RoundaboutRotationArrow,
        StraightArrow,
        LeftArrow,
        RightArrow,
        StraightLeftArrow,
        StraightRightArrow,
        RightLeftArrow,
        StarightRightLeftArrow,
        //////Direction Information & Word Message
        DirInfoStop,
        DirInfoSGiveway,
        DirInfoSlow,
        WorkMessageSL,
        DirInfoKeepClear,
        DirInfoSKC,
        DirInfoNoParking,
        DirInfoNoEntry,
        DirInfoTurnLeft,
        DirInfoTurnRight,
        DirInfoKeepLane,

        ParkingMidBlock,
        ParkingLastBlock,
        WordMessageBusLane,
        WordMessageBusStop,
        WordMessageTramAndBusOnly,
        WordMessageTaxis,
        WordMessageDisabled,
        WordMessageSlowForCycleTrack,


    }          
    
}
