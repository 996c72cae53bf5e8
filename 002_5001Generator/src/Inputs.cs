using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace TrumphetInterchange
{
    /// <summary>
    /// What the interchange forms keep between their showings: the roads and surface picked at the start,
    /// the points picked, the connected alignment's parameters and the flags of the steps done.
    /// </summary>
    public static class Inputs
    {
        // the main road, the cross road and the ground surface, picked when the command starts
        public static PromptEntityResult mrper;
        public static PromptEntityResult crper;
        /// <summary>
        /// Kept as opened objects; PickRoadsAndSurface compares firstAlign's Database with the
        /// active drawing's to decide whether to ask again.
        /// </summary>
        public static Alignment firstAlign;
        public static Alignment SecdAlign;
        public static ObjectId tinSurface;

        // the connected alignment being built and where it goes
        public static ConnectedAlignmentParams connectedAlignmentParams = new ConnectedAlignmentParams();
        public static Alignment alignment_1;
        public static string alignName;
        public static string profileviewName;
        public static string CriteriaFileLoop;
        public static string CriteriaFileDiagonal;
        public static ObjectId siteId;
        public static ObjectId layerId;
        public static ObjectId styleId;
        public static ObjectId labelsetId;

        // the points picked: quadrants, mirror point and profile view places
        public static PromptPointResult Ptper;
        public static PromptPointResult pointresForMirror;
        public static Point3d ptMirror;
        public static PromptPointResult LPVper;
        public static PromptPointResult DPVper;
        public static PromptPointResult DPVper2;
        public static PromptPointResult SPVper;
        public static Point3d pvp;
        public static Point3d pvpv;
        public static Point3d pvpv2;
        public static Point3d SemiPVP;
        public static Point3d OCPVP;

        // the steps done and the tab to show next
        public static int SelectedTab = 1;
        public static bool isLoopSelected;
        public static bool isDiagonalSelected;
        public static bool isSemiDirectSelected;
        public static bool DrawPathClick;
        public static bool IsArc;
        public static bool IsOuterCnnClick;
        public static bool OCcancel;
        public static bool OC1checked;
        public static bool OC2checked;
        public static bool OC3checked;
        public static bool OC4checked;

        // the curve groups the combo boxes offer
        public static string Arc = "Arc";
        public static string CCC = "Curve-Curve-Curve";
        public static string SCS = "Spiral-Curve-Spiral";
        public static string SCSS = "Spiral-Curve-Spiral-Spiral";
        public static string SSCS = "Spiral-Spiral-Curve-Spiral";
    }
}
