/*
 * Describes one road-marking abbreviation: its category, parent marking type, the .dwg block file
 * expected beside the running assembly, and drawing dimensions. Spacing and width are stored as
 * given and scaled on read. The scale factor is chosen once, at construction, from the active
 * drawing's insertion units, so values entered in millimetres come back in drawing units.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.IO;
using System.Reflection;

namespace C3DRoadMarkings.Models
{
    public class Abbrevation
    {
        public Abbrevation(EnumRoadMarkingCategroy roadMarkingCategroy, MarkingType markingType, string abbrevationName, bool isblock=true)
        {
            this.RoadMarkingCategroy = roadMarkingCategroy;
            this.ParentMarkingType = markingType;
            // The block folder sits next to the executing assembly; with abbreviation "ABC" the
            // path is that folder plus "ABC.dwg".
            string roadMarkingFolderName = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, Constants.RMBlockFolderName);

            AbbrevationName = abbrevationName;
            FileName = this.AbbrevationName + ".dwg";
            FileFullName = Path.Combine(roadMarkingFolderName, FileName);
            IsBlockAvailable = isblock;
            // Needs an active document when constructed. Only a metres drawing changes the factor;
            // any other unit keeps 1.0.
            UnitsValue value = Application.DocumentManager.MdiActiveDocument.Database.Insunits;
            if(value == UnitsValue.Millimeters)
            {
                //do nothing if unit is millimeters
            }
            else if (value == UnitsValue.Meters)
            {
               unitMultiFactor = 0.001;
            }
        }
        private double unitMultiFactor = 1.0;
        public EnumRoadMarkingCategroy RoadMarkingCategroy { get; private set; }
        public MarkingType ParentMarkingType { get;private set; }
        public string AbbrevationName { get; private set; }
        public string GetType { get; set; }
        public string FileName { get; private set; }
        public string FileFullName { get; private set; }
        private double spacingInMM;
        /// <summary>
        /// The setter stores the raw value and the getter scales it, so setting 150 in a metres
        /// drawing reads back 0.15.
        /// </summary>
        public double Spacing { get{
                return spacingInMM * unitMultiFactor;
            } set
            {
                spacingInMM = value;
            } }
        public double AngleInDegree { get; set; }

        public  double width;
        public  double Width { get {
                return width*unitMultiFactor;
            }set
            {
                width = value;
            } }

        public bool IsBlockAvailable { get; private set; } 


        private double angleInRad;

        /// <summary>
        /// Derived from AngleInDegree on every read: 90 gives π/2, about 1.5708.
        /// </summary>
        public double AngleInRad { get {
                return Math.PI * AngleInDegree / 180;
            } }

     

        private ColorType hatchColor { get; set; }
        public ColorType HatchColor { get { return hatchColor; } set {
                hatchColor = value;
            }  }

    }
}
