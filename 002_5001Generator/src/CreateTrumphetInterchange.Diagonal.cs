/*
 * Builds two connected alignments between a pair of parent alignments when the diagonal button is
 * clicked. Each one gets its own profile view, a ground profile sampled from a TIN surface, and
 * station-elevation labels that carry parent profile elevations, lowered by an offset-times-slope
 * drop, onto the diagonal's tangents. The first connection reads its settings into the shared
 * Inputs.connectedAlignmentParams object. The second builds a fresh parameter object, flips the
 * offset signs to the opposite pair and takes its stations from a previously picked mirror point.
 * The work runs through a fixed chain of transactions under one document lock, because each step
 * reopens objects committed by the one before. The method ends by redrawing, switching the Inputs
 * mode flags to the semi-direct stage and closing the form.
 */
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.AutoCAD.Runtime;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using SplitContainer = System.Windows.Forms.SplitContainer;
using Label = System.Windows.Forms.Label;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using System.IO;
using DBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;

namespace TrumphetInterchange
{
    public partial class CreateTrumphetInterchange: Form
    {
        /// <summary>
        /// Runs the whole diagonal workflow in six transactions: create the first alignment, build
        /// its view and ground profile, label it, then repeat the three steps for the second
        /// alignment. Each alignment and profile view must be committed before a later transaction
        /// can reopen it by ObjectId. An exception caught by the outer handler shows a message box
        /// and still falls through to the regen and form close at the end. The early returns skip
        /// that ending, so the form stays open.
        /// </summary>
        private void CreateDigonal_Click_1(object sender, EventArgs e)
        {
            // These mode flags are set before any validation. An early return below therefore
            // leaves diagonal mode marked as selected while the form stays open.
            Inputs.isDiagonalSelected = true;
            Inputs.isSemiDirectSelected = false;
            if (DiagonalAignmentName.Text != string.Empty)
            {
                // The current short time text is appended so repeated runs get different alignment
                // names. The suffix depends on the culture and has minute resolution, so two runs
                // within the same minute produce the same name.
                Inputs.alignName = $"{DiagonalAignmentName.Text}{System.DateTime.Now.ToShortTimeString()}";
            }
            else
            {
                // Name validation happens before the document lock is taken, so a blank name
                // aborts with nothing written to the drawing.
                System.Windows.Forms.MessageBox.Show("Please enter alignment name!");
                return;
            }
            if (DProfileViewName.Text != string.Empty)
            {
                // The same time suffix is used here. The second diagonal's profile view later
                // reuses this stored name with "2" appended.
                Inputs.profileviewName = $"{DProfileViewName.Text}{System.DateTime.Now.ToShortTimeString()}";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please enter Profile view name!");
                return;
            }
           
            // The lock is held across every transaction below, because writing to the drawing from
            // this form's event handler requires the document to be locked. It is released only
            // when the handler finishes, after the regen and the form close.
            using (DocumentLock lock1 = doc.LockDocument())
            {
                // These references are declared outside the transactions because later
                // transactions keep using alignment1, alignment2, firstDiagonal and secondDiagonal
                // after the transaction that opened them has committed.
                Autodesk.Civil.DatabaseServices.Alignment alignment1 = null;
                Autodesk.Civil.DatabaseServices.Alignment alignment2 = null;
                Autodesk.Civil.DatabaseServices.Alignment firstDiagonal = null;
                Autodesk.Civil.DatabaseServices.Alignment secondDiagonal = null;
                try
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // Inputs.mrper and Inputs.crper provide the two alignments whose
                        // intersection is used later to find the tangent directions for labelling.
                        // They are opened read-only, and only their geometry, stations and
                        // profiles are read.
                        alignment1 = tr.GetObject(Inputs.mrper.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                        alignment2 = tr.GetObject(Inputs.crper.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                        // A radius is needed only for the spiral and compound curve groups. In arc
                        // mode the AIR, AIL, MAR, AOR and AOL boxes supply the geometry instead.
                        // An empty radius box aborts here before anything is created, so disposing
                        // the uncommitted transaction leaves the drawing unchanged.
                        if (!Inputs.IsArc)
                        {
                            if (CurveRadiusDiagonal.Text != string.Empty)
                            {
                                var Diacurveradius = ExtractNumericValue(((System.Windows.Forms.Control)CurveRadiusDiagonal).Text);
                                Inputs.connectedAlignmentParams.CurveRadius = Convert.ToDouble(Diacurveradius);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Please enter Radius!");
                                return;
                            }
                        }
                        // This keeps the connection to the solution whose sweep is not greater
                        // than 180 degrees. The second diagonal sets the same value on its own
                        // parameter object.
                        Inputs.connectedAlignmentParams.GreaterThan180 = false;

                        // The curve group is chosen by exact comparison with the Inputs constants.
                        // The shared parameter object is not reset here, so text that matches none
                        // of the three constants leaves whatever CurveGroupType it already held.
                        if (DiagonalCurveGroupType.Text == Inputs.Arc)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.ArcOnly;
                            // For arc-only and three-arc groups these controls are hidden or
                            // disabled. The change only affects this form, which is closed at the
                            // end of the handler.
                            this.radioButton3.Visible = false;
                        }
                        if (DiagonalCurveGroupType.Text == Inputs.CCC)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.CircularCircularCircular;
                            this.radioButton3.Visible = false;
                            this.groupBoxSPD.Enabled = false;
                        }
                        if (DiagonalCurveGroupType.Text == Inputs.SCS)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.SpiralCircularSpiral;
                        }
                        // The spiral combo text must equal the enum member's name exactly,
                        // including case. Each comparison is independent, so at most one branch
                        // fires. Text that matches none leaves SpiralDefinition at its previous
                        // value in the shared object.
                        if (SpiralCurveTypeDiagoanal.Text == "Clothoid")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.Clothoid;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "BiQuadratic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.BiQuadratic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "Bloss")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.Bloss;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "CubicParabola")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.CubicParabola;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "JapaneseCubic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.JapaneseCubic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "NSWCubic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.NSWCubic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetBiQuadratic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetBiQuadratic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetBloss")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetBloss;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetClothoid")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetClothoid;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetCubicParabola")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetCubicParabola;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetHalfWaveLenDimnTangent")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetHalfWaveLenDimnTangent;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetHalfWaveLenDimnTangent2")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetHalfWaveLenDimnTangent2;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetInvalidSpiralType")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetInvalidSpiralType;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetJapaneseCubic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetJapaneseCubic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetSinusoidal")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetSinusoidal;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "SineHalfWave")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.SineHalfWave;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "Sinusoidal")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = Autodesk.Civil.SpiralType.Sinusoidal;
                        }
                        // The overlap lengths are read in both arc and spiral modes, so both boxes
                        // must always hold a number.
                        var tempdiaconnoverlapin = ExtractNumericValue(ConnOverlapInDiagonal.Text);
                        Inputs.connectedAlignmentParams.ConnectionOverlapLengthIn = Convert.ToDouble(tempdiaconnoverlapin);

                        var tempdiaconnoverlaput = ExtractNumericValue(ConnOverlapOutDiagonal.Text);
                        Inputs.connectedAlignmentParams.ConnectionOverlapLengthOut = Convert.ToDouble(tempdiaconnoverlaput);
                        // Spiral in and out lengths apply only to the non-arc curve groups, which
                        // is why arc mode skips them.
                        if (!Inputs.IsArc)
                        {
                            var tempdiaspiralin = ExtractNumericValue(SpiralInDiagonal.Text);
                            Inputs.connectedAlignmentParams.SpiralInLength = Convert.ToDouble(tempdiaspiralin);
                            var tempdiaspiralout = ExtractNumericValue(SpiralOutDiagonal.Text);
                            Inputs.connectedAlignmentParams.SpiralOutLength = Convert.ToDouble(tempdiaspiralout);
                        }
                        // Offsets are read as entered and are normally positive magnitudes. Their
                        // signs are applied afterwards from the two direction combos.
                        var tempdiaoffsetin = ExtractNumericValue(OffsetInDiiagonal.Text);
                        Inputs.connectedAlignmentParams.OffsetIn = Convert.ToDouble(tempdiaoffsetin);
                        var tempdiaoffsetout = ExtractNumericValue(OffsetOutDiagonal.Text);
                        Inputs.connectedAlignmentParams.OffsetOut = Convert.ToDouble(tempdiaoffsetout);
                        // The new connection joins firstAlign as the incoming parent and SecdAlign
                        // as the outgoing parent. No parent stations are assigned on this path;
                        // whatever IncomingParentAlignmentStation and
                        // OutgoingParentAlignmentStation the shared object already holds are
                        // passed as they are.
                        Inputs.connectedAlignmentParams.IncomingParentAlignmentId = Inputs.firstAlign.ObjectId;
                        Inputs.connectedAlignmentParams.OutgoingParentAlignmentId = Inputs.SecdAlign.ObjectId;
                        // Arc mode supplies five values: the incoming arc radius and length, the
                        // middle radius, and the outgoing arc radius and length.
                        if (Inputs.IsArc)
                        {
                            var tempdiaairr = ExtractNumericValue(AIR.Text);
                            Inputs.connectedAlignmentParams.ArcInRadius = Convert.ToDouble(tempdiaairr);
                            var tempdiaail = ExtractNumericValue(AIL.Text);
                            Inputs.connectedAlignmentParams.ArcInLength = Convert.ToDouble(tempdiaail);
                            var tempdiamar = ExtractNumericValue(MAR.Text);
                            Inputs.connectedAlignmentParams.ArcMiddleRadius = Convert.ToDouble(tempdiamar);
                            var tempdiaaor = ExtractNumericValue(AOR.Text);
                            Inputs.connectedAlignmentParams.ArcOutRadius = Convert.ToDouble(tempdiaaor);
                            var tempdiaaol = ExtractNumericValue(AOL.Text);
                            Inputs.connectedAlignmentParams.ArcOutLength = Convert.ToDouble(tempdiaaol);
                        }
                        // Sign rule for the first diagonal: a "left" side negates that side's
                        // offset and "right" keeps it positive. The comparison is
                        // case-insensitive. For example, offsets of 10 and 10 with left/right
                        // become -10 and 10. A right/right pair, or any text that is neither word,
                        // leaves both offsets positive.
                        if (OffInDirDiagonal.Text.ToLower() == "left" && OffOutDirDiagonal.Text.ToLower() == "left")
                        {
                            Inputs.connectedAlignmentParams.OffsetIn *= -1;
                            Inputs.connectedAlignmentParams.OffsetOut *= -1;
                        }
                        else if (OffInDirDiagonal.Text.ToLower() == "right" && OffOutDirDiagonal.Text.ToLower() == "left")
                        {
                            Inputs.connectedAlignmentParams.OffsetOut *= -1;
                        }
                        else if (OffInDirDiagonal.Text.ToLower() == "left" && OffOutDirDiagonal.Text.ToLower() == "right")
                        {
                            Inputs.connectedAlignmentParams.OffsetIn *= -1;
                        }
                        // Site, layer and style are copied from firstAlign into Inputs so that
                        // both diagonals are created with the same values. The label set id is
                        // used as Inputs already holds it and is not assigned here.
                        Inputs.siteId = Inputs.firstAlign.SiteId;
                        Inputs.layerId = Inputs.firstAlign.LayerId;
                        Inputs.styleId = Inputs.firstAlign.StyleId;
                        // Create the Alignment and get its properties
                        ObjectId firstDiagonalId = Autodesk.Civil.DatabaseServices.Alignment.CreateConnectedAlignment(Inputs.alignName, Inputs.siteId, Inputs.layerId, Inputs.styleId, Inputs.labelsetId, Inputs.connectedAlignmentParams);
                        firstDiagonal = tr.GetObject(firstDiagonalId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Alignment;
                        // The two checks are mutually exclusive. Unchecked, one design speed is
                        // added at station 0, so it applies from the start of the alignment.
                        // Checked, the design criteria file stored in Inputs is attached instead.
                        if (!DiagonalDC.Checked)
                        {
                            var designSpeed = Convert.ToDouble(ExtractNumericValue(designSpeedDiagonal.Text));
                            firstDiagonal.DesignSpeeds.Add(0, designSpeed);
                        }
                        
                        if (DiagonalDC.Checked)
                        {
                            firstDiagonal.CriteriaFileName = Inputs.CriteriaFileDiagonal;
                        }

                        // The commit must happen before the next transaction, because that
                        // transaction builds the profile view and ground profile from
                        // firstDiagonal's ObjectId.
                        tr.Commit();
                    }

                    // profileViewdia is the template view. It stays referenced after its
                    // transaction ends, because its ElevationMax and StyleId are read again for
                    // both new views.
                    Autodesk.Civil.DatabaseServices.ProfileView profileViewdia = null;
                    Autodesk.AutoCAD.DatabaseServices.ObjectId firstProfileViewId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            // The first profile view of firstAlign serves as the template. Its
                            // bands are saved as a new band set style with a time-stamped name,
                            // and its view style is reused. If firstAlign has no profile view,
                            // indexing throws, the catch shows the message and returns, and the
                            // first diagonal stays in the drawing without a view.
                            ObjectIdCollection profileviewIdsdiag = Inputs.firstAlign.GetProfileViewIds();
                            profileViewdia = tr.GetObject(profileviewIdsdiag[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.ProfileView;
                            ObjectId BandIddia = profileViewdia.Bands.SaveAsBandSetStyle("TrumphetPvD1" + $"{DateTime.Now.ToShortTimeString()}");
                            ObjectId StyleIddia = profileViewdia.StyleId;
                            // The view is created for the new diagonal at Inputs.pvpv, using the
                            // user's profile view name, the saved band set and the template's
                            // style.
                            firstProfileViewId = Autodesk.Civil.DatabaseServices.ProfileView.Create(firstDiagonal.ObjectId, Inputs.pvpv, Inputs.profileviewName, BandIddia, StyleIddia);

                            var aldiaLid = firstDiagonal.LayerId;
                            // The first profile style and the first profile label set style in the
                            // drawing's collections are used for the ground profile.
                            var prDiaStyId = civildoc.Styles.ProfileStyles[0];
                            var prLabsetDiaId = civildoc.Styles.LabelSetStyles.ProfileLabelSetStyles[0];
                            // The ground profile is sampled from Inputs.tinSurface along the new
                            // diagonal and placed on the diagonal's own layer. Its name carries
                            // the same minute-resolution time suffix as the other names.
                            var profileidDiag1 = Autodesk.Civil.DatabaseServices.Profile.CreateFromSurface("Ground Profile" + $"{DateTime.Now.ToShortTimeString()}", firstDiagonal.ObjectId, Inputs.tinSurface, aldiaLid, prDiaStyId, prLabsetDiaId);

                            tr.GetObject(profileidDiag1, OpenMode.ForRead);

                            tr.Commit();
                        }
                        catch (System.Exception ees)
                        {
                            System.Windows.Forms.MessageBox.Show(ees.Message);
                            // Returning here skips the regen, the flag changes and the form close.
                            // The first diagonal remains committed.
                            return;
                        }
                    }

                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            // The view committed in the previous transaction is reopened for write
                            // so its elevation range can be set and labels added to it.
                            Autodesk.Civil.DatabaseServices.ProfileView profileView1 = tr.GetObject(firstProfileViewId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.ProfileView;
                            // UserSpecified keeps the range from being recomputed from the
                            // attached profiles. The bottom is fixed at -2 and the top is copied
                            // from the template view, so both diagonal views share the template's
                            // upper limit.
                            profileView1.ElevationRangeMode = Autodesk.Civil.DatabaseServices.ElevationRangeType.UserSpecified;
                            profileView1.ElevationMin = -2;
                            profileView1.ElevationMax = profileViewdia.ElevationMax;
                            var bndset1 = profileView1.Bands;

                            // Stations along alignment1 are taken at a 1.0 increment together with
                            // its geometry points. Their Location values are matched later against
                            // the endpoints of the diagonal's tangents.
                            Autodesk.Civil.DatabaseServices.Station[] stns1 = alignment1.GetStationSet(StationTypes.All, 1.0);
                            Autodesk.AutoCAD.Geometry.Vector2d firstAlignSlope = new Vector2d();
                            Autodesk.Civil.DatabaseServices.AlignmentLine firstAlignmentLine = null;
                            double StaFirstDiag = 0, LFirstDiag = 0;

                            Autodesk.AutoCAD.Geometry.Point3dCollection point1DiaCOllection = new Autodesk.AutoCAD.Geometry.Point3dCollection();
                            // The first intersection point of the two parents is converted into a
                            // station on alignment1. If the parents do not intersect, the
                            // collection is empty and indexing it throws into the e2 catch.
                            alignment1.IntersectWith(alignment2, Autodesk.AutoCAD.DatabaseServices.Intersect.OnBothOperands, point1DiaCOllection, IntPtr.Zero, IntPtr.Zero);
                            alignment1.StationOffset(point1DiaCOllection[0].X, point1DiaCOllection[0].Y, ref StaFirstDiag, ref LFirstDiag);
                            // This loop finds the alignment1 tangent whose station range strictly
                            // contains the intersection station, and takes its start-to-end vector
                            // as the reference direction. The type check matches only the exact
                            // runtime name "AlignmentLine". If the intersection lies on a curve or
                            // exactly at a tangent endpoint, the vector stays at its default zero
                            // value.
                            foreach (Autodesk.Civil.DatabaseServices.AlignmentEntity alEn1 in alignment1.Entities)
                            {
                                var type = alEn1.GetType().Name;
                                if (type == "AlignmentLine")
                                {
                                    firstAlignmentLine = alEn1 as Autodesk.Civil.DatabaseServices.AlignmentLine;
                                    if (firstAlignmentLine.StartStation < StaFirstDiag && StaFirstDiag < firstAlignmentLine.EndStation)
                                    {
                                        firstAlignSlope = firstAlignmentLine.StartPoint.GetVectorTo(firstAlignmentLine.EndPoint);
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // The loop keeps overwriting profile1, so the last profile on
                            // alignment1 whose type is not FG wins. If every profile is FG or none
                            // exists, profile1 stays null and the later ElevationAt call throws.
                            Autodesk.Civil.DatabaseServices.Profile profile1 = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in alignment1.GetProfileIds())
                            {
                                if ((tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).ProfileType != Autodesk.Civil.DatabaseServices.ProfileType.FG)
                                {
                                    profile1 = tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                                }
                            }
                            Autodesk.AutoCAD.Geometry.Vector2d secondAlignSlope = new Vector2d();
                            Autodesk.Civil.DatabaseServices.AlignmentLine secondAlignmentLine = null;
                            double StaSecDiag = 0, LSecDiag = 0;
                            Autodesk.AutoCAD.Geometry.Point3dCollection point2DiaCOllection = new Autodesk.AutoCAD.Geometry.Point3dCollection();

                            // The same intersection is computed from alignment2's side, so that
                            // its station is measured along alignment2.
                            alignment2.IntersectWith(alignment1, Autodesk.AutoCAD.DatabaseServices.Intersect.OnBothOperands, point2DiaCOllection, IntPtr.Zero, IntPtr.Zero);
                            alignment2.StationOffset(point2DiaCOllection[0].X, point2DiaCOllection[0].Y, ref StaSecDiag, ref LSecDiag);
                            // This mirrors the tangent search above for alignment2. Its direction
                            // identifies the diagonal leg that runs alongside the second parent.
                            foreach (Autodesk.Civil.DatabaseServices.AlignmentEntity alEn1 in alignment2.Entities)
                            {
                                var type = alEn1.GetType().Name;
                                if (type == "AlignmentLine")
                                {
                                    secondAlignmentLine = alEn1 as Autodesk.Civil.DatabaseServices.AlignmentLine;
                                    if (secondAlignmentLine.StartStation < StaSecDiag && StaSecDiag < secondAlignmentLine.EndStation)
                                    {
                                        secondAlignSlope = secondAlignmentLine.StartPoint.GetVectorTo(secondAlignmentLine.EndPoint);
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profilCollSecon = alignment2.GetProfileIds();
                            // The second parent's stations use the same 1.0 increment. Its legs
                            // are matched against these stations by the Y coordinate.
                            Autodesk.Civil.DatabaseServices.Station[] stnsSecond = alignment2.GetStationSet(StationTypes.All, 1.0);
                            Autodesk.Civil.DatabaseServices.Profile profile2 = null;
                            // As with profile1, the last non-FG profile of alignment2 is kept, and
                            // profile2 stays null if none exists.
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in profilCollSecon)
                            {
                                if ((tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).ProfileType != Autodesk.Civil.DatabaseServices.ProfileType.FG)
                                {
                                    profile2 = tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                                }
                            }

                            // The style search prefers a station-elevation label style named
                            // "Standard". The RX class test accepts only objects whose class is
                            // exactly LabelStyle. If nothing passes, the first style in the
                            // collection is used, and that lookup throws when the collection is
                            // empty.
                            LabelStyleCollection labelStyles1 = civildoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles;
                            LabelStyle labelStyle1a = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in labelStyles1)
                            {
                                if (tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead).GetRXClass() == RXClass.GetClass(typeof(Autodesk.Civil.DatabaseServices.Styles.LabelStyle)))
                                {
                                    if ((tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle).Name == "Standard")
                                    {
                                        labelStyle1a = tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle;
                                    }
                                }

                            }
                            if (labelStyle1a == null)
                            {
                                labelStyle1a = tr.GetObject(labelStyles1[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle;
                            }
                            // The marker style search keeps the last style whose name contains
                            // "Basic Circle with Cross". If none matches, markerStyle1 stays null,
                            // the first label creation throws into the e3 catch, and this
                            // transaction is not committed.
                            MarkerStyleCollection markerStyles = civildoc.Styles.MarkerStyles;
                            MarkerStyle markerStyle1 = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId markerid in markerStyles)
                            {
                                MarkerStyle markerStyle = tr.GetObject(markerid, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as MarkerStyle;
                                if (markerStyle.Name.Contains("Basic Circle with Cross"))
                                {
                                    markerStyle1 = markerStyle;
                                }
                            }

                            firstDiagonal.GetStationSet(StationTypes.Superelevation);
                            try
                            {
                                // Only straight tangents of the new diagonal are labelled. A
                                // tangent parallel to the first parent's reference direction is
                                // labelled from profile1. A tangent parallel to the second
                                // parent's direction is labelled from profile2. A tangent parallel
                                // to both directions gets both sets of labels.
                                foreach (var entityfirstAlignment in firstDiagonal.Entities)
                                {
                                    var type = entityfirstAlignment.GetType().Name;
                                    if (type == "AlignmentLine")
                                    {
                                        Autodesk.Civil.DatabaseServices.AlignmentLine alignmentLine = entityfirstAlignment as Autodesk.Civil.DatabaseServices.AlignmentLine;
                                        Autodesk.AutoCAD.Geometry.Vector2d slopedir = alignmentLine.StartPoint.GetVectorTo(alignmentLine.EndPoint);
                                        // For the first-parent leg, each alignment1 station is
                                        // compared with the tangent's start and end points. Every
                                        // matching station creates one label at the diagonal's own
                                        // start or end station.
                                        if (slopedir.IsParallelTo(firstAlignSlope))
                                        {
                                            double startStation = alignmentLine.StartStation;
                                            double endStation = alignmentLine.EndStation;
                                            foreach (var stn in stns1)
                                            {
                                                var rawStation = stn.RawStation;
                                                var locationdia = stn.Location;
                                                var StaPtDia = alignmentLine.StartPoint;
                                                var EndPtDia = alignmentLine.EndPoint;
                                                // A match compares X coordinates rounded to whole
                                                // units. For example, a station at X 1203.4 and a
                                                // tangent start at X 1202.6 both round to 1203 and
                                                // match. Because stations are 1 unit apart, several
                                                // parent stations can round to the same X, and each
                                                // of them adds its own label.
                                                if (Math.Round(locationdia.X, 0) == Math.Round(StaPtDia.X, 0))
                                                {
                                                    var slope = ExtractNumericValue(DmrSlope.Text);
                                                    // The drop is the offset times a percentage slope.
                                                    // For example, offset 10 and slope 2 give 10 × 2 /
                                                    // 100 = 0.2, so a parent elevation of 100.0 is
                                                    // labelled as 99.8. The offset is re-read from the
                                                    // box text, so the left/right sign change made
                                                    // earlier has no effect here.
                                                    var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetInDiiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                    var elev = profile1.ElevationAt(rawStation);
                                                    // The label's station belongs to the diagonal, while
                                                    // its elevation comes from the parent profile at the
                                                    // matching parent station, minus the drop.
                                                    var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView1.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, startStation, elev - slopeDrop);
                                                    tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                                }
                                                if (Math.Round(locationdia.X, 0) == Math.Round(EndPtDia.X, 0))
                                                {
                                                    var slope = ExtractNumericValue(DmrSlope.Text);
                                                    var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetInDiiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                    var elev = profile1.ElevationAt(rawStation);
                                                    var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView1.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, endStation, elev - slopeDrop);
                                                    tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                                }
                                            }
                                        }
                                        // For the second-parent leg, alignment2 stations are
                                        // matched by rounded Y instead of X, and the drop uses
                                        // DcrSlope with the outgoing offset box.
                                        if (slopedir.IsParallelTo(secondAlignSlope))
                                        {
                                            double startStation = alignmentLine.StartStation;
                                            double endStation = alignmentLine.EndStation;
                                            foreach (var stn in stnsSecond)
                                            {
                                                var rawStation = stn.RawStation;
                                                var locationdia = stn.Location;
                                                var StaPtDia = alignmentLine.StartPoint;
                                                var EndPtDia = alignmentLine.EndPoint;
                                                if (Math.Round(locationdia.Y, 0) == Math.Round(StaPtDia.Y, 0))
                                                {
                                                    var slope = ExtractNumericValue(DcrSlope.Text);
                                                    // For example, an outgoing offset of 8 with a slope
                                                    // of 2.5 gives 8 × 2.5 / 100 = 0.2 below profile2's
                                                    // elevation at the matching station.
                                                    var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetOutDiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                    var elev = profile2.ElevationAt(rawStation);
                                                    var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView1.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, startStation, elev - slopeDrop);
                                                    tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                                }
                                                if (Math.Round(locationdia.Y, 0) == Math.Round(EndPtDia.Y, 0))
                                                {
                                                    var slope = ExtractNumericValue(DcrSlope.Text);
                                                    var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetOutDiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                    var elev = profile2.ElevationAt(rawStation);
                                                    var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView1.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, endStation, elev - slopeDrop);
                                                    tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The commit sits inside the inner try. Any label failure
                                // therefore skips it, and disposing the transaction also discards
                                // the view's elevation range settings.
                                tr.Commit();
                            }
                            catch (System.Exception e3)
                            {
                                System.Windows.Forms.MessageBox.Show(e3.Message);
                            }
                        }
                        catch (System.Exception e2)
                        {
                            System.Windows.Forms.MessageBox.Show(e2.Message);
                        }
                    }


                    /////////////Second Diagonal/////////////
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // The second diagonal builds a fresh parameter object, so none of the
                        // first diagonal's signed offsets or assigned values carry over. It has
                        // the same parents as the first.
                        Autodesk.Civil.DatabaseServices.ConnectedAlignmentParams connectedAlignmentParamsSecond = new Autodesk.Civil.DatabaseServices.ConnectedAlignmentParams();
                        connectedAlignmentParamsSecond.IncomingParentAlignmentId = Inputs.firstAlign.Id;
                        connectedAlignmentParamsSecond.OutgoingParentAlignmentId = Inputs.SecdAlign.Id;
                        // The curve group is mapped the same way as for the first diagonal, but
                        // here the choice does not change any controls. Text that matches none of
                        // the constants leaves the new object's default value.
                        if (DiagonalCurveGroupType.Text == Inputs.Arc)
                        {
                            connectedAlignmentParamsSecond.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.ArcOnly;
                        }
                        if (DiagonalCurveGroupType.Text == Inputs.CCC)
                        {
                            connectedAlignmentParamsSecond.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.CircularCircularCircular;
                        }
                        if (DiagonalCurveGroupType.Text == Inputs.SCS)
                        {
                            connectedAlignmentParamsSecond.CurveGroupType = Autodesk.Civil.CurbReturnCurveGroupType.SpiralCircularSpiral;
                        }
                        // The spiral mapping repeats the one above with the same exact-name rule.
                        // Unmatched text leaves the default SpiralDefinition of the new object.
                        if (SpiralCurveTypeDiagoanal.Text == "Clothoid")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.Clothoid;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "BiQuadratic")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.BiQuadratic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "Bloss")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.Bloss;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "CubicParabola")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.CubicParabola;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "JapaneseCubic")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.JapaneseCubic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "NSWCubic")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.NSWCubic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetBiQuadratic")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetBiQuadratic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetBloss")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetBloss;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetClothoid")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetClothoid;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetCubicParabola")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetCubicParabola;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetHalfWaveLenDimnTangent")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetHalfWaveLenDimnTangent;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetHalfWaveLenDimnTangent2")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetHalfWaveLenDimnTangent2;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetInvalidSpiralType")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetInvalidSpiralType;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetJapaneseCubic")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetJapaneseCubic;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "OffsetSinusoidal")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.OffsetSinusoidal;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "SineHalfWave")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.SineHalfWave;
                        }
                        if (SpiralCurveTypeDiagoanal.Text == "Sinusoidal")
                        {
                            connectedAlignmentParamsSecond.SpiralDefinition = Autodesk.Civil.SpiralType.Sinusoidal;
                        }
                        // No empty-box message is needed here. When not in arc mode, the first
                        // diagonal already returned if the radius box was empty, so the text is
                        // present whenever this runs.
                        if (!Inputs.IsArc)
                        {
                            if (CurveRadiusDiagonal.Text != string.Empty)
                            {
                                var second_cureveRadius = ExtractNumericValue(CurveRadiusDiagonal.Text);
                                connectedAlignmentParamsSecond.CurveRadius = Convert.ToDouble(second_cureveRadius);
                            }
                        }
                        if (!Inputs.IsArc)
                        {
                            var tempspiralin = ExtractNumericValue(SpiralInDiagonal.Text);
                            connectedAlignmentParamsSecond.SpiralInLength = Convert.ToDouble(tempspiralin);
                            var tempspiralout = ExtractNumericValue(SpiralOutDiagonal.Text);
                            connectedAlignmentParamsSecond.SpiralOutLength = Convert.ToDouble(tempspiralout);
                        }
                        // All values are read again from the same boxes, so both diagonals share
                        // the same magnitudes and differ only in offset signs and parent stations.
                        var tempoffsetin = ExtractNumericValue(OffsetInDiiagonal.Text);
                        connectedAlignmentParamsSecond.OffsetIn = Convert.ToDouble(tempoffsetin);
                        var tempoffsetout = ExtractNumericValue(OffsetOutDiagonal.Text);
                        connectedAlignmentParamsSecond.OffsetOut = Convert.ToDouble(tempoffsetout);
                        var tempconnoverlapin = ExtractNumericValue(ConnOverlapInDiagonal.Text);
                        connectedAlignmentParamsSecond.ConnectionOverlapLengthIn = Convert.ToDouble(tempconnoverlapin);
                        var tempconnoverlapout = ExtractNumericValue(ConnOverlapOutDiagonal.Text);
                        connectedAlignmentParamsSecond.ConnectionOverlapLengthOut = Convert.ToDouble(tempconnoverlapout);
                        // The arc values are read as for the first diagonal. IsArc is then
                        // cleared, so the next run starts in non-arc mode unless something sets
                        // the flag again.
                        if (Inputs.IsArc)
                        {
                            var tempairr = ExtractNumericValue(AIR.Text);
                            connectedAlignmentParamsSecond.ArcInRadius = Convert.ToDouble(tempairr);
                            var tempail = ExtractNumericValue(AIL.Text);
                            connectedAlignmentParamsSecond.ArcInLength = Convert.ToDouble(tempail);
                            var tempmar = ExtractNumericValue(MAR.Text);
                            connectedAlignmentParamsSecond.ArcMiddleRadius = Convert.ToDouble(tempmar);
                            var tempoar = ExtractNumericValue(AOR.Text);
                            connectedAlignmentParamsSecond.ArcOutRadius = Convert.ToDouble(tempoar);
                            var tempaol = ExtractNumericValue(AOL.Text);
                            connectedAlignmentParamsSecond.ArcOutLength = Convert.ToDouble(tempaol);
                            Inputs.IsArc = false;
                        }
                        connectedAlignmentParamsSecond.GreaterThan180 = false;
                        // The sign rule is the opposite of the first diagonal's: here "right"
                        // negates and "left" stays positive. For example, right/left with offsets
                        // of 10 gives -10 and 10, where the first diagonal got 10 and -10. Every
                        // left/right combination yields the opposite pair; text that is neither
                        // word leaves both positive in both diagonals.
                        if (OffInDirDiagonal.Text.ToLower() == "right" && OffOutDirDiagonal.Text.ToLower() == "right")
                        {
                            connectedAlignmentParamsSecond.OffsetIn *= -1;
                            connectedAlignmentParamsSecond.OffsetOut *= -1;
                        }
                        else if (OffInDirDiagonal.Text.ToLower() == "right" && OffOutDirDiagonal.Text.ToLower() == "left")
                        {
                            connectedAlignmentParamsSecond.OffsetIn *= -1;
                        }
                        else if (OffInDirDiagonal.Text.ToLower() == "left" && OffOutDirDiagonal.Text.ToLower() == "right")
                        {
                            connectedAlignmentParamsSecond.OffsetOut *= -1;
                        }

                        // The second connection is positioned by the previously picked mirror
                        // point. That point is projected onto each parent with StationOffset, and
                        // the resulting stations become the incoming and outgoing parent stations.
                        // The perpendicular offsets returned in ldia and ldia1 are not used.
                        if (Inputs.pointresForMirror.Status == PromptStatus.OK)
                        {
                            var stadia = default(double);
                            var stadia1 = default(double);
                            var ldia = default(double);
                            var ldia1 = default(double);
                            Inputs.firstAlign.StationOffset(Inputs.ptMirror.X, Inputs.ptMirror.Y, ref stadia, ref ldia);
                            connectedAlignmentParamsSecond.IncomingParentAlignmentStation = stadia;
                            Inputs.SecdAlign.StationOffset(Inputs.ptMirror.X, Inputs.ptMirror.Y, ref stadia1, ref ldia1);
                            connectedAlignmentParamsSecond.OutgoingParentAlignmentStation = stadia1;
                        }
                        else
                        {
                            // Returning here leaves the first diagonal, its view and its labels
                            // committed, skips the regen and the flag changes, and keeps the form
                            // open.
                            System.Windows.Forms.MessageBox.Show("Please select quadrant for Diagonal!");
                            return;
                        }
                        // The name is a fixed "SecondDiagonal" prefix plus the time suffix, not
                        // the text from the name box. Site, layer and style are the ones copied
                        // from firstAlign earlier.
                        ObjectId secondDiagonalId = Autodesk.Civil.DatabaseServices.Alignment.CreateConnectedAlignment($"SecondDiagonal{System.DateTime.Now.ToShortTimeString()}", Inputs.siteId, Inputs.layerId, Inputs.styleId, Inputs.labelsetId, connectedAlignmentParamsSecond);
                        secondDiagonal = tr.GetObject(secondDiagonalId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Alignment;
                        // Design speed or criteria file are applied exactly as for the first
                        // diagonal, from the same check box and speed box.
                        if (!DiagonalDC.Checked)
                        {
                            var designSpeed = Convert.ToDouble(ExtractNumericValue(designSpeedDiagonal.Text));
                            secondDiagonal.DesignSpeeds.Add(0, designSpeed);
                        }
                        if (DiagonalDC.Checked)
                        {
                            secondDiagonal.CriteriaFileName = Inputs.CriteriaFileDiagonal;
                        }
                        // The commit is needed before the next transaction, which creates the
                        // profile view and ground profile from secondDiagonal's ObjectId.
                        tr.Commit();
                    }

                    Autodesk.AutoCAD.DatabaseServices.ObjectId secondProfileViewId = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                    // Start a transaction
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        ObjectIdCollection profileviewIdssec = Inputs.firstAlign.GetProfileViewIds();
                        // firstAlign's first profile view is the band template again. Here Bands
                        // is cast to GraphBandSet before the band set style is saved under a
                        // separate time-stamped name.
                        var profileViewsec1diag = tr.GetObject(profileviewIdssec[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.ProfileView;
                        ObjectId bandSetStyleId = (profileViewsec1diag.Bands as GraphBandSet).SaveAsBandSetStyle("TrumphetPvD2" + $"{DateTime.Now.ToShortTimeString()}");
                        // The view style comes from profileViewdia, the template read in the first
                        // diagonal's view transaction, not from the view just opened.
                        ObjectId profileViewStyleId = profileViewdia.StyleId;
                        // The second view is placed at Inputs.pvpv2 and named with the first
                        // view's stored name plus "2".
                        secondProfileViewId = Autodesk.Civil.DatabaseServices.ProfileView.Create(secondDiagonal.ObjectId, Inputs.pvpv2, $"{Inputs.profileviewName}2", bandSetStyleId, profileViewStyleId);
                        var aldLid1 = secondDiagonal.LayerId;
                        var prStyId1 = civildoc.Styles.ProfileStyles[0];
                        var prLabsetId1 = civildoc.Styles.LabelSetStyles.ProfileLabelSetStyles[0];
                        // The ground profile is sampled from the same TIN surface, with the same
                        // first-in-collection profile style and label set style as for the first
                        // diagonal.
                        var profileId1 = Autodesk.Civil.DatabaseServices.Profile.CreateFromSurface("Ground Profile" + $"{DateTime.Now.ToShortTimeString()}", secondDiagonal.ObjectId, Inputs.tinSurface, aldLid1, prStyId1, prLabsetId1);
                        tr.GetObject(profileId1, OpenMode.ForRead);

                        tr.Commit();
                    }

                    // This transaction has no try of its own around setup. A failure before the
                    // label loop goes to the outer catch, and this transaction is disposed without
                    // commit.
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        Autodesk.Civil.DatabaseServices.ProfileView profileView2 = tr.GetObject(secondProfileViewId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.ProfileView;
                        // The range settings match the first view: the bottom is fixed at -2 and
                        // the top is copied from the template view's ElevationMax.
                        profileView2.ElevationRangeMode = Autodesk.Civil.DatabaseServices.ElevationRangeType.UserSpecified;
                        profileView2.ElevationMin = -2;
                        profileView2.ElevationMax = profileViewdia.ElevationMax;
                        var bndset2 = profileView2.Bands;


                        // From here on, stations, tangent entities and profiles are read from
                        // Inputs.firstAlign and Inputs.SecdAlign. The intersection stations are
                        // still measured on alignment1 and alignment2.
                        ObjectIdCollection profilCollSecon = Inputs.firstAlign.GetProfileIds();
                        Autodesk.Civil.DatabaseServices.Station[] stnsSecond = Inputs.firstAlign.GetStationSet(StationTypes.All, 1.0);
                        Autodesk.AutoCAD.Geometry.Vector2d firstAlignSlope = new Vector2d();
                        Autodesk.Civil.DatabaseServices.AlignmentLine firstAlignmentLine = null;
                        double StaFirstDiag = 0, LFirstDiag = 0;

                        Autodesk.AutoCAD.Geometry.Point3dCollection point1DiaCOllection = new Autodesk.AutoCAD.Geometry.Point3dCollection();

                        alignment1.IntersectWith(alignment2, Autodesk.AutoCAD.DatabaseServices.Intersect.OnBothOperands, point1DiaCOllection, IntPtr.Zero, IntPtr.Zero);
                        alignment1.StationOffset(point1DiaCOllection[0].X, point1DiaCOllection[0].Y, ref StaFirstDiag, ref LFirstDiag);
                        // This loop picks the firstAlign tangent whose range strictly contains the
                        // alignment1 intersection station. If none qualifies, the direction stays
                        // zero.
                        foreach (Autodesk.Civil.DatabaseServices.AlignmentEntity alEn in Inputs.firstAlign.Entities)
                        {
                            var type = alEn.GetType().Name;
                            if (type == "AlignmentLine")
                            {
                                firstAlignmentLine = alEn as Autodesk.Civil.DatabaseServices.AlignmentLine;
                                if (firstAlignmentLine.StartStation < StaFirstDiag && StaFirstDiag < firstAlignmentLine.EndStation)
                                {
                                    firstAlignSlope = firstAlignmentLine.StartPoint.GetVectorTo(firstAlignmentLine.EndPoint);
                                }
                            }
                            else
                            {
                                continue;
                            }

                        }
                        // The last non-FG profile of firstAlign is kept, and profile1 stays null
                        // if there is none.
                        Autodesk.Civil.DatabaseServices.Profile profile1 = null;
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in profilCollSecon)
                        {
                            if ((tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).ProfileType != Autodesk.Civil.DatabaseServices.ProfileType.FG)
                            {
                                profile1 = tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                            }
                        }

                        Autodesk.AutoCAD.Geometry.Point3dCollection point2DiaCOllection = new Autodesk.AutoCAD.Geometry.Point3dCollection();

                        Autodesk.Civil.DatabaseServices.Station[] secondAlignStns = null;
                        Autodesk.AutoCAD.Geometry.Vector2d secondAlignSlope = new Vector2d();
                        Autodesk.Civil.DatabaseServices.AlignmentLine secondAlignmentLine = null;
                        double StaSecDiag = 0, LSecDiag = 0;

                        alignment2.IntersectWith(alignment1, Autodesk.AutoCAD.DatabaseServices.Intersect.OnBothOperands, point2DiaCOllection, IntPtr.Zero, IntPtr.Zero);
                        alignment2.StationOffset(point2DiaCOllection[0].X, point2DiaCOllection[0].Y, ref StaSecDiag, ref LSecDiag);
                        // The same strict-containment search is run on SecdAlign's tangents, using
                        // the station measured on alignment2.
                        foreach (Autodesk.Civil.DatabaseServices.AlignmentEntity alEn in Inputs.SecdAlign.Entities)
                        {
                            var type = alEn.GetType().Name;
                            if (type == "AlignmentLine")
                            {
                                secondAlignmentLine = alEn as Autodesk.Civil.DatabaseServices.AlignmentLine;
                                if (secondAlignmentLine.StartStation < StaSecDiag && StaSecDiag < secondAlignmentLine.EndStation)
                                {
                                    secondAlignSlope = secondAlignmentLine.StartPoint.GetVectorTo(secondAlignmentLine.EndPoint);
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // As above, the last non-FG profile of SecdAlign is kept in profile2.
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profilCollSecon1 = Inputs.SecdAlign.GetProfileIds();

                        Autodesk.Civil.DatabaseServices.Profile profile2 = null;
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in profilCollSecon1)
                        {
                            if ((tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).ProfileType != Autodesk.Civil.DatabaseServices.ProfileType.FG)
                            {
                                profile2 = tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                            }
                        }
                        secondAlignStns = Inputs.SecdAlign.GetStationSet(StationTypes.All, 1.0);
                        // Label style and marker style are chosen by the same rules as for the
                        // first view: "Standard" first, otherwise the first style in the
                        // collection, and the last marker whose name contains the
                        // circle-with-cross text.
                        LabelStyleCollection labelStyles1 = civildoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles;
                        LabelStyle labelStyle1a = null;
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in labelStyles1)
                        {
                            if (tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead).GetRXClass() == RXClass.GetClass(typeof(Autodesk.Civil.DatabaseServices.Styles.LabelStyle)))
                            {
                                if ((tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle).Name == "Standard")
                                {
                                    labelStyle1a = tr.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle;
                                }
                            }
                        }
                        if (labelStyle1a == null)
                        {
                            labelStyle1a = tr.GetObject(labelStyles1[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.LabelStyle;
                        }
                        MarkerStyleCollection markerStyles = civildoc.Styles.MarkerStyles;
                        MarkerStyle markerStyle1 = null;
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId markerid in markerStyles)
                        {
                            MarkerStyle markerStyle = tr.GetObject(markerid, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as MarkerStyle;
                            if (markerStyle.Name.Contains("Basic Circle with Cross"))
                            {
                                markerStyle1 = markerStyle;
                            }

                        }

                        secondDiagonal.GetStationSet(StationTypes.Superelevation);
                        try
                        {
                            // The labelling rules match the first diagonal: legs parallel to the
                            // first parent use rounded X matches with DmrSlope and the incoming
                            // offset, and legs parallel to the second parent use rounded Y matches
                            // with DcrSlope and the outgoing offset.
                            foreach (var entitySecondDiagonal in secondDiagonal.Entities)
                            {
                                var type = entitySecondDiagonal.GetType().Name;
                                if (type == "AlignmentLine")
                                {
                                    Autodesk.Civil.DatabaseServices.AlignmentLine alignmentLine = entitySecondDiagonal as Autodesk.Civil.DatabaseServices.AlignmentLine;
                                    Autodesk.AutoCAD.Geometry.Vector2d slopedir = alignmentLine.StartPoint.GetVectorTo(alignmentLine.EndPoint);
                                    if (slopedir.IsParallelTo(firstAlignSlope))
                                    {
                                        double startStation = alignmentLine.StartStation;
                                        double endStation = alignmentLine.EndStation;
                                        foreach (var stn in stnsSecond)
                                        {
                                            var rawStation = stn.RawStation;
                                            var locationdia = stn.Location;
                                            var StaPtDia = alignmentLine.StartPoint;
                                            var EndPtDia = alignmentLine.EndPoint;
                                            // For example, a diagonal tangent starting at X 540.2
                                            // matches every firstAlign station whose X rounds to
                                            // 540. Each match adds a label at the tangent's start
                                            // station, placed at profile1's elevation minus the
                                            // drop.
                                            if (Math.Round(locationdia.X, 0) == Math.Round(StaPtDia.X, 0))
                                            {
                                                var slope = ExtractNumericValue(DmrSlope.Text);
                                                var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetInDiiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                var elev = profile1.ElevationAt(rawStation);
                                                var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView2.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, startStation, elev - slopeDrop);
                                                tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                            }
                                            if (Math.Round(locationdia.X, 0) == Math.Round(EndPtDia.X, 0))
                                            {
                                                var slope = ExtractNumericValue(DmrSlope.Text);
                                                var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetInDiiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                var elev = profile1.ElevationAt(rawStation);
                                                var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView2.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, endStation, elev - slopeDrop);
                                                tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                            }
                                        }
                                    }
                                    if (slopedir.IsParallelTo(secondAlignSlope))
                                    {
                                        double startStation = alignmentLine.StartStation;
                                        double endStation = alignmentLine.EndStation;
                                        foreach (var stn in secondAlignStns)
                                        {
                                            var rawStation = stn.RawStation;
                                            var locationdia = stn.Location;
                                            var StaPtDia = alignmentLine.StartPoint;
                                            var EndPtDia = alignmentLine.EndPoint;
                                            // For the second-parent leg, the comparison uses
                                            // rounded Y against SecdAlign's 1-unit station set,
                                            // with profile2's elevations.
                                            if (Math.Round(locationdia.Y, 0) == Math.Round(StaPtDia.Y, 0))
                                            {
                                                var slope = ExtractNumericValue(DcrSlope.Text);
                                                var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetOutDiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                var elev = profile2.ElevationAt(rawStation);
                                                var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView2.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, startStation, elev - slopeDrop);
                                                tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                            }
                                            if (Math.Round(locationdia.Y, 0) == Math.Round(EndPtDia.Y, 0))
                                            {
                                                var slope = ExtractNumericValue(DcrSlope.Text);
                                                var slopeDrop = Convert.ToDouble(ExtractNumericValue(OffsetOutDiagonal.Text)) * Convert.ToDouble(slope) / 100;
                                                var elev = profile2.ElevationAt(rawStation);
                                                var labelId = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileView2.ObjectId, labelStyle1a.ObjectId, markerStyle1.ObjectId, endStation, elev - slopeDrop);
                                                tr.GetObject(labelId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (System.Exception e3)
                        {
                            System.Windows.Forms.MessageBox.Show(e3.Message);
                        }
                        // Unlike the first view's labelling, this commit sits outside the inner
                        // try. A label failure is reported, and the elevation range together with
                        // any labels created before the failure is still committed.
                        tr.Commit();
                    }
                }
                catch (System.Exception e1)
                {

                    // This reports any exception not caught by an inner handler, such as a failure
                    // while creating the second diagonal. Execution then continues to the regen
                    // and form close.
                    System.Windows.Forms.MessageBox.Show(e1.Message);
                }
                
                // The regen redraws the drawing so the new alignments, views and labels appear.
                ed.Regen();

                // The handler records tab 3 and switches the mode flags from diagonal to
                // semi-direct, clearing the loop flag too, before the form closes. It runs after
                // both success and caught errors in the outer try.
                Inputs.SelectedTab = 3;
                Inputs.isSemiDirectSelected = true;
                Inputs.isDiagonalSelected = false;
                Inputs.isLoopSelected = false;
                this.Close();
            }
        }
    }
}
