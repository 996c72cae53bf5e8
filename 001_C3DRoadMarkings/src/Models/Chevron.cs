/*
 * An Abbrevation variant that stores a chevron's angle, width and spacing and converts them:
 * degrees to radians, and the raw width and spacing to metres by dividing by 1000.
 */
using System;

namespace C3DRoadMarkings.Models
{
    public class Chevron : Abbrevation
    {
        private const double deg2rad = Math.PI / 180.0;
        private double width;
        private double angleInRad;
        private double unitMultiFactor = 1;
        private double spacing;

        public Chevron(EnumRoadMarkingCategroy roadMarkingCategroy, MarkingType markingType, string abbrevationName)
            : base(roadMarkingCategroy, markingType, abbrevationName, true)
        {
        }

        public double AngleInDegree { get; set; }

        /// <summary>
        /// The getter scales by unitMultiFactor, which stays 1, so it returns the stored value
        /// unchanged.
        /// </summary>
        public double Width
        {
            set
            {
                width = value;
            }
            get
            {
                return width * unitMultiFactor;
            }
        }

        /// <summary>
        /// This Spacing hides the one inherited from Abbrevation; code that holds the object as an
        /// Abbrevation reads the base value instead.
        /// </summary>
        public double Spacing
        {
            set
            {
                spacing = value;
            }
            get
            {
                return spacing * unitMultiFactor;
            }
        }


        public double GetAngleInRad()
        {
            return deg2rad * AngleInDegree;
        }

        public double GetWidthInMeter()
        {
            // Uses the raw field, so a width of 150 gives 0.15.
            return width / 1000.0;
        }

        public double GetSpacingInMeter()
        {
            return spacing / 1000.0;
        }


    }
}
