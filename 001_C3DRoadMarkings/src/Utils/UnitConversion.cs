/*
 * Scales a value by 0.001 when the drawing's INSUNITS is meters and returns it unchanged for any
 * other unit, so 150 becomes 0.15 in a meter drawing.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System;

namespace C3DRoadMarkings.Utils
{
    public class UnitConversion
    {
        public  static double GetValInMM(Document acDoc , double Val)
        {
            double outVal = 1;
            var unitsVal = acDoc.Database.Insunits;
            
            if (unitsVal == UnitsValue.Meters)
                outVal = 0.001;
            Val *= outVal;
            return Val;
        }
    }
}
