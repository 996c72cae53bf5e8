/*
 * Declares a public class whose only declared member is an empty parameterless constructor.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

namespace VelraVan
{
    public class AlignmentPiLabel
    {
        public AlignmentPiLabel() { }
    }
}
