/*
 * Builds a loop ramp between two parent alignments and then gives it a profile view, a ground
 * profile and elevation labels. The other handlers fill in shared static state in Inputs that
 * CreateLoop_Click later reads: the profile view insertion point, the design criteria file path,
 * and the incoming and outgoing parent stations. Those picks and the browse therefore have to
 * happen before the create button is pressed. CreateLoop_Click runs three transactions in a fixed
 * order, because each step needs objects that the previous step has committed: first the connected
 * alignment, then the profile view and surface profile, then the elevation range and the
 * station/elevation labels. On success it sets flags in Inputs and closes the form; button2_Click
 * closes the form with the opposite flag.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.Civil.DatabaseServices;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;

namespace TrumphetInterchange
{
    public partial class CreateTrumphetInterchange : Form
    {
        /// <summary>
        /// Copies the form fields into the shared Inputs.connectedAlignmentParams and runs the
        /// three transactions in order. Each transaction commits on its own, so a failure in a
        /// later one leaves the earlier results in the drawing. The form only closes if no
        /// exception reaches the outermost catch and the profile view transaction does not return
        /// early.
        /// </summary>
        private void CreateLoop_Click(object sender, EventArgs e)
        {
            Inputs.isSemiDirectSelected = false;

            if (LoopAlignmentName.Text != string.Empty)
            {
                // The current short time string is appended, so runs made in different minutes get
                // different alignment names from the same typed text.
                Inputs.alignName = LoopAlignmentName.Text + DateTime.Now.ToShortTimeString();
            }
            else
            {
                MessageBox.Show("Please enter alignment name!");
                return;
            }

            if (LProfileViewName.Text != String.Empty)
            {
                Inputs.profileviewName = LProfileViewName.Text + DateTime.Now.ToShortTimeString();
            }
            else
            {
                MessageBox.Show("Please enter Profile view name!");
                return;
            }
          
            // One document lock covers all three transactions and the final regen, and is released
            // when the using block ends.
            using (doc.LockDocument())
            {
                try
                {
                    Alignment alignment = null;
                    Alignment align = null;
                    Alignment align1 = null;
                    ProfileView pV;
                    ObjectId profileObjectId;

                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // mrper and crper are stored selection results in Inputs. align becomes
                        // the incoming parent and the source of site, layer, style and the
                        // template profile view. align1 becomes the outgoing parent.
                        align = tr.GetObject(Inputs.mrper.ObjectId, OpenMode.ForRead) as Alignment;
                        align1 = tr.GetObject( Inputs.crper.ObjectId, OpenMode.ForRead) as Alignment;
                        // Takes the first alignment label set style in the drawing; an empty
                        // collection throws into the outer catch.
                        Inputs.labelsetId = civildoc.Styles.LabelSetStyles.AlignmentLabelSetStyles[0];

                        // Radius is the only curve parameter checked for emptiness. Returning from
                        // inside the using block disposes the transaction without committing, so
                        // nothing has been created yet.
                        if (LoopCurveRadius.Text != string.Empty)
                        {
                            Inputs.connectedAlignmentParams.CurveRadius = System.Convert.ToDouble(ExtractNumericValue(LoopCurveRadius.Text));
                        }
                        else
                        {
                            MessageBox.Show("Please enter Radius!");
                            return;
                        }
                        // The loop curve is always requested as turning more than 180 degrees.
                        Inputs.connectedAlignmentParams.GreaterThan180 = true;
                        // Only the Arc, CCC and SCS texts are recognised, and Arc and CCC also
                        // hide radioButton1. Any other text leaves CurveGroupType at whatever the
                        // shared parameter object already held.
                        if (CurveGroupTypeLoop.Text == Inputs.Arc)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.Arc;
                            radioButton1.Visible = false;
                        }
                        if (CurveGroupTypeLoop.Text == Inputs.CCC)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.CompoundCurveCurve;
                            radioButton1.Visible = false;
                        }
                        if (CurveGroupTypeLoop.Text == Inputs.SCS)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.SpiralCurveSpiral;
                        }

                        // Spiral names are matched exactly and case-sensitively against the combo
                        // text; note that "NSWCubic" maps to NswCubic. Unmatched text keeps the
                        // previous SpiralDefinition.
                        if (SpiralTypeLoop.Text == "Clothoid")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.Clothoid;
                        }
                        if (SpiralTypeLoop.Text == "BiQuadratic")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.BiQuadratic; }
                        if (SpiralTypeLoop.Text == "Bloss")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.Bloss; }
                        if (SpiralTypeLoop.Text == "CubicParabola")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.CubicParabola; }
                        if (SpiralTypeLoop.Text == "JapaneseCubic")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.JapaneseCubic; }
                        if (SpiralTypeLoop.Text == "NSWCubic")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.NswCubic; }
                        if (SpiralTypeLoop.Text == "OffsetBiQuadratic")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetBiQuadratic; }
                        if (SpiralTypeLoop.Text == "OffsetBloss")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetBloss; }
                        if (SpiralTypeLoop.Text == "OffsetClothoid")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetClothoid; }
                        if (SpiralTypeLoop.Text == "OffsetCubicParabola")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetCubicParabola; }
                        if (SpiralTypeLoop.Text == "OffsetHalfWaveLenDimnTangent")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetHalfWaveLenDimnTangent; }
                        if (SpiralTypeLoop.Text == "OffsetHalfWaveLenDimnTangent2")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetHalfWaveLenDimnTangent2; }
                        if (SpiralTypeLoop.Text == "OffsetInvalidSpiralType")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetInvalidSpiralType; }
                        if (SpiralTypeLoop.Text == "OffsetJapaneseCubic")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetJapaneseCubic; }
                        if (SpiralTypeLoop.Text == "OffsetSinusoidal")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetSinusoidal; }
                        if (SpiralTypeLoop.Text == "SineHalfWave")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.SineHalfWave; }
                        if (SpiralTypeLoop.Text == "Sinusoidal")
                        { Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.Sinusoidal; }

                        Inputs.connectedAlignmentParams.ConnectionOverlapLengthIn = System.Convert.ToDouble(ExtractNumericValue(ConnOverlapInLoop.Text));
                        Inputs.connectedAlignmentParams.ConnectionOverlapLengthOut = System.Convert.ToDouble(ExtractNumericValue(ConnOverlapOutLoop.Text));
                        Inputs.connectedAlignmentParams.SpiralInLength = System.Convert.ToDouble(ExtractNumericValue(SpiralInLoop.Text));
                        Inputs.connectedAlignmentParams.SpiralOutLength = System.Convert.ToDouble(ExtractNumericValue(SpiralOutLoop.Text));

                        // Offsets are typed as magnitudes; the sign for each side is applied from
                        // the direction boxes just below.
                        Inputs.connectedAlignmentParams.OffsetIn = System.Convert.ToDouble(ExtractNumericValue(OffsetIn.Text));
                        Inputs.connectedAlignmentParams.OffsetOut = System.Convert.ToDouble(ExtractNumericValue(OffsetOut.Text));

                        Inputs.connectedAlignmentParams.IncomingParentAlignmentId = align.ObjectId;
                        Inputs.connectedAlignmentParams.OutgoingParentAlignmentId = align1.ObjectId;

                        // A left side is stored as a negative offset. Example: OffsetIn 10 Left
                        // and OffsetOut 12 Right give -10 and 12. Right/Right, or any text other
                        // than left/right, keeps both values positive.
                        if (OffInLoopDir.Text.ToLower() == "right" && OffOutLoopDir.Text.ToLower() == "left")
                        {
                            Inputs.connectedAlignmentParams.OffsetOut = Inputs.connectedAlignmentParams.OffsetOut * -1;
                        }
                        else if (OffInLoopDir.Text.ToLower() == "left" && OffOutLoopDir.Text.ToLower() == "right")
                        {
                            Inputs.connectedAlignmentParams.OffsetIn = Inputs.connectedAlignmentParams.OffsetIn * -1;
                        }
                        else if (OffInLoopDir.Text.ToLower() == "left" && OffOutLoopDir.Text.ToLower() == "left")
                        {
                            Inputs.connectedAlignmentParams.OffsetIn = Inputs.connectedAlignmentParams.OffsetIn * -1;
                            Inputs.connectedAlignmentParams.OffsetOut = Inputs.connectedAlignmentParams.OffsetOut * -1;
                        }

                        // The new alignment reuses the incoming parent's site, layer and style,
                        // and these ids are also left in Inputs.
                        Inputs.siteId = align.SiteId;
                        Inputs.layerId = align.LayerId;
                        Inputs.styleId = align.StyleId;
                        ObjectId connectedAlignmentId;
                        // The geometry comes entirely from connectedAlignmentParams, including the
                        // parent stations that button6_Click stores; this handler never sets those
                        // stations.
                        connectedAlignmentId = Alignment.CreateConnectedAlignment(
                        Inputs.alignName, Inputs.siteId, Inputs.layerId, Inputs.styleId, Inputs.labelsetId, Inputs.connectedAlignmentParams);
                        
                        // Opened for write so that a design speed or a criteria file can be
                        // attached before the commit.
                        alignment = tr.GetObject(connectedAlignmentId, OpenMode.ForWrite) as Alignment;

                        // The two checks are exclusive. Unchecked adds one design speed starting
                        // at station 0.0. Checked assigns the criteria file path chosen in
                        // BtnBrowseLoop_Click.
                        if (LoopDC.Checked == false)
                        {
                            Double designSpeedToBeUsed;
                            designSpeedToBeUsed = Convert.ToDouble(ExtractNumericValue(designSpeedLoop.Text)
    );
                            alignment.DesignSpeeds.Add(0.0, designSpeedToBeUsed);
                        }

                        if (LoopDC.Checked == true)
                        {
                            alignment.CriteriaFileName = Inputs.CriteriaFileLoop;
                        }

                        // Committing here makes the new alignment visible to the next transaction,
                        // which builds a profile view on it.
                        tr.Commit();
                        ed.Regen();
                    }

                    // pV and profileObjectId live outside the transactions because the third
                    // transaction reads both.
                    pV = null;
                    profileObjectId = ObjectId.Null;

                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            // The template is the first profile view of the incoming parent. If
                            // that parent has none, the indexer throws, this catch reports it, and
                            // the handler returns.
                            ObjectIdCollection profileViewIds = align.GetProfileViewIds();

                            pV = tr.GetObject(profileViewIds[0], OpenMode.ForRead) as ProfileView;

                            // The template view's bands are saved as a new band set style, with a
                            // time suffix in its name, so the new view gets the same bands and the
                            // same view style.
                            ObjectId bandStyleId = pV.Bands.SaveAsBandSetStyle("TrumphetPv" + DateTime.Now.ToShortTimeString());
                            ObjectId styleId = pV.StyleId;
                            // The view is placed at Inputs.pvp, the point picked in
                            // LPromptProfileView_Click.
                            profileObjectId = Autodesk.Civil.DatabaseServices.ProfileView.Create(alignment.ObjectId, Inputs.pvp, Inputs.profileviewName, bandStyleId, styleId);

                            ObjectId surfaceLayerId = alignment.LayerId;
                            ObjectId profileStyleId = civildoc.Styles.ProfileStyles[0];
                            ObjectId profileLabelSetStyleId = civildoc.Styles.LabelSetStyles.ProfileLabelSetStyles[0];

                            // Samples Inputs.tinSurface along the new alignment into a new surface
                            // profile, on the alignment's layer, using the first profile style and
                            // first profile label set style.
                            ObjectId profileId
                            = Autodesk.Civil.DatabaseServices.Profile.CreateFromSurface("Ground Profile" + DateTime.Now.ToShortTimeString(), alignment.ObjectId, Inputs.tinSurface, surfaceLayerId, profileStyleId, profileLabelSetStyleId);
                            Profile profile = tr.GetObject(profileId, OpenMode.ForRead) as Profile;
                            
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            // Returning here skips the labelling step and leaves the form open,
                            // while the alignment committed in the first transaction stays in the
                            // drawing.
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }

                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            
                                // The profile view committed in the previous transaction is
                                // reopened for write to set its vertical range.
                                ProfileView  pV1 = tr.GetObject(profileObjectId, OpenMode.ForWrite) as ProfileView;

                                // The range is fixed by the user rather than fitted to the data:
                                // the bottom is -2 and the top matches the template view's
                                // ElevationMax.
                                pV1.ElevationRangeMode = ElevationRangeType.UserSpecified;
                                pV1.ElevationMin = -2;
                                pV1.ElevationMax = pV.ElevationMax;


                            Vector2d directionVector=new Vector2d();
                            
                            AlignmentLine align1Line = null;
                            double stationA = 0;
                            double offsetA = 0;
                            Point3dCollection intersectionPointsAtAlignmentA = new Point3dCollection();


                            // Intersects the two parent alignments; only the first crossing point
                            // is used. No crossing makes the index throw into the outer catch of
                            // this transaction.
                            align.IntersectWith(align1, Intersect.OnBothOperands, intersectionPointsAtAlignmentA, IntPtr.Zero, IntPtr.Zero);

                            align.StationOffset(intersectionPointsAtAlignmentA[0].X, intersectionPointsAtAlignmentA[0].Y, ref stationA, ref offsetA);

                            // Looks for the tangent of the incoming parent whose station range
                            // strictly contains the crossing station, and keeps that tangent's
                            // start-to-end vector. If the crossing lies on a curve or exactly at a
                            // tangent end, directionVector stays the zero vector.
                            foreach (AlignmentEntity entity in align.Entities)
                                {
                                    if (entity.GetType().Name == "AlignmentLine")
                                    {
                                        align1Line = entity as AlignmentLine;
                                        double start = align1Line.StartStation;
                                        double end = align1Line.EndStation;
                                      
                                    if (start < stationA && stationA < end)
                                    {
                                        Point2d startPoint = align1Line.StartPoint;
                                        Point2d endPoint = align1Line.EndPoint;
                                        directionVector = startPoint.GetVectorTo(endPoint);
                                    }


                                }
                                }

                                ObjectIdCollection profileIds = align.GetProfileIds();
                                Profile profile = null;

                                // Keeps the last profile in the collection that is not existing
                                // ground; each later match overwrites the earlier one.
                                foreach (ObjectId profileId in profileIds)
                                {
                                    if (((tr.GetObject(profileId, OpenMode.ForRead)) as Profile).ProfileType != ProfileType.EG)
                                    {
                                        profile = tr.GetObject(profileId, OpenMode.ForRead) as Profile;
                                    }
                                }



                                // Stations of every type at a 1-unit increment. These are later
                                // matched by coordinate against the loop tangents' end points.
                                Station[] stationSet = align.GetStationSet(StationTypes.All, 1);

                            //For Q3 label stations
                            Vector2d directionVectorQ3 = new Vector2d();
                            AlignmentLine align1LineQ3 = null;
                            double stationAQ3 = 0;
                            double offsetAQ3 = 0;
                            Point3dCollection intersectionPointsAtAlignmentAQ3 = new Point3dCollection();

                            // Repeats the crossing, tangent direction and profile search from the
                            // outgoing parent's side, giving the values the Q3 labels use.
                            align1.IntersectWith(align, Intersect.OnBothOperands, intersectionPointsAtAlignmentAQ3, IntPtr.Zero, IntPtr.Zero);

                            align1.StationOffset(intersectionPointsAtAlignmentAQ3[0].X, intersectionPointsAtAlignmentAQ3[0].Y, ref stationAQ3, ref offsetAQ3);
                            foreach (AlignmentEntity enti in align1.Entities)
                            {
                                if (enti.GetType().Name == "AlignmentLine")
                                {
                                     align1LineQ3 = enti as AlignmentLine;
                                    double start = align1LineQ3.StartStation;
                                    double end = align1LineQ3.EndStation;

                                    if (start < stationAQ3 && stationAQ3 < end)
                                    {
                                        Point2d startPoint = align1LineQ3.StartPoint;
                                        Point2d endPoint = align1LineQ3.EndPoint;
                                        directionVectorQ3 = startPoint.GetVectorTo(endPoint);
                                    }

                                }

                            }
                            //For Q3 profiles

                            ObjectIdCollection profileIdsQ3 = align1.GetProfileIds();
                                Profile profileQ3 = null;

                                foreach (ObjectId profileIdQ3 in profileIdsQ3)
                                {
                                    if (((tr.GetObject(profileIdQ3, OpenMode.ForRead)) as Profile).ProfileType != ProfileType.EG)
                                    {
                                        profileQ3 = tr.GetObject(profileIdQ3, OpenMode.ForRead) as Profile;
                                    }
                                }
                                Station[] stationSetQ3 = align1.GetStationSet(StationTypes.All, 1);
                           


                            //Get Label and Marker Styles.For Profile
                            //Stationelevationlabels
                            LabelStyleCollection stationElevationLabelStyles = civildoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles;
                                LabelStyle staElevlbl = null;
                                // Prefers a style whose class is exactly LabelStyle and whose name
                                // is "Standard"; if none matches, it falls back to the first
                                // station elevation label style.
                                foreach (ObjectId labelStyleId in stationElevationLabelStyles)
                                {
                                    if (((tr.GetObject(labelStyleId, OpenMode.ForRead)).GetRXClass() == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(LabelStyle))) && (tr.GetObject(labelStyleId, OpenMode.ForRead) as LabelStyle).Name == "Standard")
                                    {
                                        staElevlbl = tr.GetObject(labelStyleId, OpenMode.ForRead) as LabelStyle;
                                    }
                                }

                                if (staElevlbl is null)
                                {
                                    staElevlbl = tr.GetObject(stationElevationLabelStyles[0], OpenMode.ForRead) as LabelStyle;
                                }


                                MarkerStyleCollection markerStyles = civildoc.Styles.MarkerStyles;
                                MarkerStyle markerStyle = null;
                                // The last marker style whose name contains the given text is the
                                // one used for every label marker.
                                foreach (ObjectId mstyleId in markerStyles)
                                {
                                    MarkerStyle marstyle = tr.GetObject(mstyleId, OpenMode.ForRead) as MarkerStyle;

                                    if (marstyle.Name.Contains("Basic Circle with Cross"))
                                    {
                                        markerStyle = marstyle;
                                    }
                                }

                                alignment.GetStationSet(StationTypes.SuperTransPoint);

                                try
                                {
                                    // Walks only the tangents of the new loop alignment. A tangent
                                    // parallel to the incoming parent's crossing tangent gets
                                    // labels from that parent's stations, profile, LmrSlope and
                                    // OffsetIn. A tangent parallel to the outgoing parent's
                                    // tangent uses align1's stations, profile, LcrSlope and
                                    // OffsetOut.
                                    foreach (AlignmentEntity entity in (alignment.Entities))
                                    {
                                        if (entity.GetType().Name == "AlignmentLine")
                                        {
                                            AlignmentLine align1Line1 = entity as AlignmentLine;
                                            Point2d startPoint = align1Line1.StartPoint;
                                            Vector2d directionVectortemp = startPoint.GetVectorTo(align1Line1.EndPoint);
                                            if (directionVectortemp.IsParallelTo(directionVector))
                                            {
                                                // perpendicularVector, startStationA and endStationA
                                                // are computed once per matching tangent; only the
                                                // two stations are read in the loop below.
                                                Vector2d perpendicularVector = directionVectortemp.GetPerpendicularVector();
                                                double startStationA = align1Line1.StartStation;
                                                double endStationA = align1Line1.EndStation;
                                                foreach (Station station in (stationSet))
                                                {
                                                    double offsetatstation = station.RawStation;
                                                    Point2d location = station.Location;
                                                    Point2d location1 = align1Line1.StartPoint;
                                                    Point2d location2 = align1Line1.EndPoint;
                                                    // A parent station matches a tangent end when both X
                                                    // coordinates round to the same whole unit. Each
                                                    // match creates a label, so several stations that
                                                    // round to the same X give several labels.
                                                    if (Math.Round(location.X, 0) == Math.Round(location1.X, 0))
                                                    {
                                                        var slope = ExtractNumericValue(LmrSlope.Text);
                                                        // The label drops below the parent profile by offset
                                                        // times percent slope. Example: OffsetIn "10" and
                                                        // LmrSlope "2" give 10*2/100 = 0.2, so a parent
                                                        // elevation of 105.3 is labelled at 105.1. This
                                                        // reads the typed offset, not the sign-adjusted
                                                        // OffsetIn parameter.
                                                        var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetIn.Text)) * Convert.ToDouble(slope) / 100;
                                                        double offsetel = profile.ElevationAt(offsetatstation);
                                                        // The label sits at the loop's own tangent station
                                                        // on the new view, but its elevation comes from the
                                                        // parent profile at the parent's matching station.
                                                        ObjectId statEleId = StationElevationLabel.Create(pV1.ObjectId, staElevlbl.ObjectId, markerStyle.ObjectId, startStationA, offsetel - slopeDrop);
                                                    tr.GetObject(statEleId, OpenMode.ForRead);
                                                    }
                                                    if (Math.Round(location.X, 0) == Math.Round(location2.X, 0))
                                                    {

                                                        // Same calculation as for the start point, but the
                                                        // label is placed at the tangent's end station.
                                                        var slope = ExtractNumericValue(LmrSlope.Text);
                                                var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetIn.Text)) * Convert.ToDouble(slope) / 100;
                                                double offsetel = profile.ElevationAt(offsetatstation);
                                                ObjectId statEleId = StationElevationLabel.Create(pV1.ObjectId, staElevlbl.ObjectId, markerStyle.ObjectId, endStationA, offsetel - slopeDrop);
                                                tr.GetObject(statEleId, OpenMode.ForRead);
                                            }
                                                }
                                            }
                                            // The outgoing parent branch matches stations by
                                            // rounded Y instead of X, and takes its drop from
                                            // OffsetOut and LcrSlope against profileQ3.
                                            if (directionVectortemp.IsParallelTo(directionVectorQ3))
                                            {
                                                double startStationA = align1Line1.StartStation;
                                                double endStationA = align1Line1.EndStation;
                                                foreach (Station stationQ3 in (stationSetQ3))
                                                {
                                                    double offsetatstation = stationQ3.RawStation;
                                                    Point2d location = stationQ3.Location;
                                                    Point2d location1 = align1Line1.StartPoint;
                                                    Point2d location2 = align1Line1.EndPoint;
                                                    // Example: OffsetOut "12" and LcrSlope "3" give
                                                    // 12*3/100 = 0.36 below profileQ3's elevation at the
                                                    // matched station.
                                                    if (Math.Round(location.Y, 0) == Math.Round(location1.Y, 0))
                                                    {
                                                        var slope = ExtractNumericValue(LcrSlope.Text);
                                                        var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetOut.Text)) * Convert.ToDouble(slope) / 100;
                                                        double offsetel = profileQ3.ElevationAt(offsetatstation);
                                                        ObjectId statEleId = StationElevationLabel.Create(pV1.ObjectId, staElevlbl.ObjectId, markerStyle.ObjectId, startStationA, offsetel - slopeDrop);
                                                    tr.GetObject(statEleId, OpenMode.ForRead);
                                                    }
                                                    if (Math.Round(location.Y, 0) == Math.Round(location2.Y, 0))
                                                    {
                                                        var slope = ExtractNumericValue(LcrSlope.Text);
                                                var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetOut.Text)) * Convert.ToDouble(slope) / 100;
                                               double offsetel = profileQ3.ElevationAt(offsetatstation);
                                                ObjectId statEleId = StationElevationLabel.Create(pV1.ObjectId, staElevlbl.ObjectId, markerStyle.ObjectId, endStationA, offsetel - slopeDrop);
                                                tr.GetObject(statEleId, OpenMode.ForRead);
                                            }
                                                }
                                            }
                                    }
                                }
                                }
                                catch(System.Exception ex)
                                {
                                    // A failure while labelling is reported but does not stop the
                                    // commit below, so the elevation range and any labels already
                                    // created are kept.
                                    MessageBox.Show(ex.Message);
                                }
                            
                            
                                tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            // Failures before the labelling loop end this transaction without a
                            // commit, so the elevation range isn't saved. There is no return here,
                            // so the form still closes afterwards.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }

                catch (System.Exception ex)
                {
                    // Returning here skips the closing flags, but anything committed by earlier
                    // transactions remains.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return;
                }
                ed.Regen();
                // On the success path, isDiagonalSelected is set to true and SelectedTab to 2
                // before the form closes; button2_Click sets the flag to false instead.
                Inputs.isDiagonalSelected = true;
                Inputs.SelectedTab = 2;
                this.Close();         
            }
        }

        /// <summary>
        /// Stores a single chosen file path for CreateLoop_Click to assign as the loop's criteria
        /// file when LoopDC is checked.
        /// </summary>
        private void BtnBrowseLoop_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "All Files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Multiselect = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog keeps any previously chosen path.
                Inputs.CriteriaFileLoop = dialog.FileName;
            }
        }

        /// <summary>
        /// Prompts in the drawing for the profile view insertion point used by CreateLoop_Click.
        /// </summary>
        private void LPromptProfileView_Click(object sender, EventArgs e)
        {
            PromptPointOptions ptOptionsPV = new PromptPointOptions("Select point for profile view");
            Inputs.LPVper = ed.GetPoint(ptOptionsPV);
            // Inputs.pvp changes only on an OK pick, so a cancelled prompt keeps the earlier
            // point.
            if (Inputs.LPVper.Status == PromptStatus.OK) Inputs.pvp = Inputs.LPVper.Value;
        }

        /// <summary>
        /// Closes the form with isDiagonalSelected false, the opposite of the flag left by a
        /// successful CreateLoop_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Inputs.isDiagonalSelected = false;
            this.Close();
        }

        /// <summary>
        /// Turns one picked point into the incoming and outgoing parent stations in the shared
        /// connected alignment parameters, then takes a second point into Inputs.ptMirror.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {

                PromptPointOptions ptOptionsper = new PromptPointOptions("Select quadrant for Diagonal");
                Inputs.Ptper = ed.GetPoint(ptOptionsper);
                // A cancelled first pick returns before either station is changed.
                if (Inputs.Ptper.Status != PromptStatus.OK) return;
                Point3d ptDiagonal = Inputs.Ptper.Value;

                double station = 0;
                // The starting value 10 is only a placeholder, because StationOffset writes both
                // station and offset through ref.
                double offset = 10;
                Inputs.firstAlign.StationOffset(ptDiagonal.X, ptDiagonal.Y, ref station, ref offset);
                Inputs.connectedAlignmentParams.IncomingParentAlignmentStation = station;

                // The same station variable is reused, so the value taken from firstAlign is
                // replaced by the station on SecdAlign before it is stored as the outgoing
                // station.
                Inputs.SecdAlign.StationOffset(ptDiagonal.X, ptDiagonal.Y, ref station, ref offset);
                Inputs.connectedAlignmentParams.OutgoingParentAlignmentStation = station;


                PromptPointOptions ptOptionsperMirror = new PromptPointOptions("\nSelect quadrant for Second Diagonal");
                Inputs.pointresForMirror = ed.GetPoint(ptOptionsperMirror);
                // The second point is kept in Inputs.ptMirror; this handler does not use it.
                Inputs.ptMirror = Inputs.pointresForMirror.Value;
            }
            catch (System.Exception ex)
            {
                // Any exception from the picks or station lookups is shown, and stations already
                // written before the failure stay in the shared parameters.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
