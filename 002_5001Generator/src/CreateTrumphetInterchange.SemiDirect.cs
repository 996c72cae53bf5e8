/*
 * Handles part of a Windows Forms dialog that collects interchange inputs and works on an AutoCAD
 * Civil 3D drawing. Most handlers store a picked point, a chosen file path or mode flags in the
 * shared Inputs object, switch group boxes on and off, or close the form. CreateSemiDirect_Click
 * does the main work in three transactions under one document lock. The first turns the last
 * selected polyline into a new alignment with up to three free arcs. The second creates a profile
 * view and a ground profile from a surface, and the third places station elevation labels taken
 * from the design profiles of two ramps. It needs Inputs.DrawPathClick set by SemiDirectConn_Click
 * and Inputs.SemiPVP set by SemiDirProfView_Click, and it reads the ramps, reference alignment,
 * label set and surface from Inputs.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TrumphetInterchange
{
    /// <summary>
    /// creates trumphet interchange in Autocad and civil 3d
    /// drawings
    /// </summary>
    public partial class CreateTrumphetInterchange : Form
    {
        /// <summary>
        /// browse the diagonal direct connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBrowseDiagonal_Click(object sender, EventArgs e)
        {
            // The dialog accepts any file type but only one file, and the path is stored as is
            // with no check on its content.
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;

            // Cancelling the dialog leaves Inputs.CriteriaFileDiagonal at its earlier value.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Inputs.CriteriaFileDiagonal = openFileDialog.FileName;
            }

        }

        /// <summary>
        /// button action to pick a point fro diagonal profile
        /// views
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DPromptProfileView_Click(object sender, EventArgs e)
        {


            // Two points are picked in order. The full prompt results go to DPVper and DPVper2,
            // and only a successful pick copies its coordinates to pvpv or pvpv2.
            PromptPointOptions promptPointOptions = new PromptPointOptions("Select point for First Digonal profile view");
            Inputs.DPVper = ed.GetPoint(promptPointOptions);
            if (Inputs.DPVper.Status == PromptStatus.OK) Inputs.pvpv = Inputs.DPVper.Value;

            // If the first pick is cancelled or fails, the second prompt is never shown and pvpv2
            // keeps its earlier value.
            if (Inputs.DPVper.Status != PromptStatus.OK)
                return;

            PromptPointOptions promptPointOptions2 = new PromptPointOptions("Select point for Second Digonal profile view");
            Inputs.DPVper2 = ed.GetPoint(promptPointOptions2);

            if (Inputs.DPVper2.Status == PromptStatus.OK) Inputs.pvpv2 = Inputs.DPVper2.Value;

            if (Inputs.DPVper2.Status != PromptStatus.OK)
                return;
        }

        /// <summary>
        /// Cancels the semi direct choice by clearing its flag in Inputs before closing the form.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Inputs.isSemiDirectSelected = false;
            this.Close();
        }

        /// <summary>
        /// checks the radio button for Semidirect connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SemiDirectConn_Click(object sender, EventArgs e)
        {
            // CreateSemiDirect_Click refuses to build anything until this flag is true.
            Inputs.DrawPathClick = true;

            Inputs.SelectedTab = 3;
            groupBoxPVSEMI.Enabled = true;

            // Choosing semi direct also clears the diagonal flag, so the diagonal mode does not
            // stay selected alongside it.
            Inputs.isSemiDirectSelected = true;
            Inputs.isDiagonalSelected = false;
            // Closing the form hands control back to the drawing, and the values set above remain
            // in Inputs.
            this.Close();

        }

        private void CreateSemiDirect_Click(object sender, EventArgs e)
        {
            // Without a drawn path nothing is created, and only the message at the end of the
            // method is shown.
            if (Inputs.DrawPathClick == true)
            {
                // The lock covers all three transactions below, because the database is changed
                // from a form event rather than from a command.
                using (doc.LockDocument())
                {
                    // These are declared outside the first transaction so their ids survive it.
                    // The third transaction reopens both ramps through their ObjectIds.
                    Alignment mainRamp = null;
                    Alignment crossRamp = null;
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // mrper and crper hold earlier picks of the main and cross ramps, and the
                        // cast yields null if a picked object is not an alignment.
                        mainRamp = tr.GetObject(Inputs.mrper.ObjectId, OpenMode.ForRead) as Alignment;
                        crossRamp = tr.GetObject(Inputs.crper.ObjectId, OpenMode.ForRead) as Alignment;

                        try
                        {
                            Autodesk.Civil.DatabaseServices.PolylineOptions polylineOptions = new Autodesk.Civil.DatabaseServices.PolylineOptions();
                            Polyline polyline = null;
                            List<Polyline> polylines = new List<Polyline>();

                            // SelectLast returns the most recently created entity. An object is
                            // kept only if its runtime class is exactly Polyline, so 2D and 3D
                            // polylines are skipped.
                            foreach (ObjectId initialObjectId in ed.SelectLast().Value.GetObjectIds())
                            {
                                Autodesk.AutoCAD.DatabaseServices.DBObject dbObject = tr.GetObject(initialObjectId, OpenMode.ForRead);
                                if (dbObject.GetRXClass() == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.AutoCAD.DatabaseServices.Polyline)))
                                {
                                    polyline = tr.GetObject(dbObject.Id, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Polyline;
                                    polylines.Add(polyline);
                                    // When several polylines match, PlineId ends up holding the
                                    // last one found, and only that polyline becomes the
                                    // alignment.
                                    polylineOptions.PlineId = polyline.Id;
                                }
                            }
                            string alignmentName = null;
                            // The current short time string is appended, so "Ramp" becomes
                            // something like "Ramp2:35 PM" depending on the culture. Two runs in
                            // the same minute get the same suffix.
                            if (SemiDirectAlignmentName.Text != string.Empty)
                            {
                                alignmentName = SemiDirectAlignmentName.Text + DateTime.Now.ToShortTimeString();
                            }
                            else
                            {
                                // Returning here leaves the transaction uncommitted, so disposing
                                // it aborts everything done in it so far.
                                MessageBox.Show("Please enter alignment name!");
                                return;
                            }

                            if (ProfileViewNameSD.Text != string.Empty)
                            {
                               // The name is stored in Inputs, while the view created in the
                               // second transaction builds its own name again from the same text
                               // box.
                               Inputs.profileviewName  = ProfileViewNameSD.Text + DateTime.Now.ToShortTimeString();
                            }
                            else
                            {
                                MessageBox.Show("Please enter Profile view name!");
                                return;
                            }

                            // The new alignment copies style, site and layer from
                            // Inputs.firstAlign, and takes its label set by name from the style
                            // whose id is Inputs.labelsetId.
                            string styleName = Inputs.firstAlign.StyleName;
                            string SiteName = Inputs.firstAlign.SiteName;
                            string Layer = Inputs.firstAlign.Layer;
                            string LabelName = (tr.GetObject(Inputs.labelsetId, OpenMode.ForRead) as AlignmentLabelSetStyle).Name;


                            // The alignment is created from the polyline named in polylineOptions,
                            // then reopened so its entity collection can take the arcs below.
                            ObjectId objectId = Alignment.Create(civildoc, polylineOptions, alignmentName, SiteName, Layer, styleName, LabelName);
                            Inputs.alignment_1 = tr.GetObject(objectId, OpenMode.ForRead) as Alignment;
                            var alignEntities = Inputs.alignment_1.Entities;

                            // NoOfCurves is compared as text, so only exactly "1", "2" or "3" adds
                            // curves. Any other entry leaves the alignment as created from the
                            // polyline.
                            if (NoOfCurves.Text == 1.ToString())
                            {
                                // The free arc joins alignment entities 1 and 2 using the radius
                                // typed in Radius1.
                                const ushort startIndex1 = 1;
                                const ushort endIndex1 = 2;

                                if (Radius1.Text != string.Empty)
                                {
                                    Inputs.alignment_1.Entities.AddFreeCurve(startIndex1, endIndex1, Convert.ToDouble(Radius1.Text), CurveParamType.Radius, false, CurveType.Arc);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter radius!");
                                    return;
                                }
                            }

                            // Two curves need two radii, and the second arc joins entities 2 and
                            // 3. If Radius2 is empty after the first arc was added, the return
                            // aborts the transaction and the first arc is dropped too.
                            if (NoOfCurves.Text == 2.ToString())
                            {
                                const ushort startIndex1 = 1;
                                const ushort endIndex1 = 2;

                                if (Radius1.Text != string.Empty)
                                {
                                    Inputs.alignment_1.Entities.AddFreeCurve(startIndex1, endIndex1, Convert.ToDouble(Radius1.Text), CurveParamType.Radius, false, CurveType.Arc);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter radius!");
                                    return;
                                }


                                const ushort startIndex2 = 2;
                                const ushort endIndex2 = 3;

                                if (Radius2.Text != string.Empty)
                                {
                                    Inputs.alignment_1.Entities.AddFreeCurve(startIndex2, endIndex2, Convert.ToDouble(Radius2.Text), CurveParamType.Radius, false, CurveType.Arc);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter radius!");
                                    return;
                                }
                            }

                            // Three curves add arcs between entities 1 and 2, 2 and 3, then 3 and
                            // 4, in that order. Any empty radius returns before the commit and
                            // drops all changes.
                            if (NoOfCurves.Text == 3.ToString())
                            {
                                const ushort startIndex1 = 1;
                                const ushort endIndex1 = 2;

                                if (Radius1.Text != string.Empty)
                                {
                                    Inputs.alignment_1.Entities.AddFreeCurve(startIndex1, endIndex1, Convert.ToDouble(Radius1.Text), CurveParamType.Radius, false, CurveType.Arc);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter radius!");
                                    return;
                                }


                                const ushort startIndex2 = 2;
                                const ushort endIndex2 = 3;

                                if (Radius2.Text != string.Empty)
                                {
                                    Inputs.alignment_1.Entities.AddFreeCurve(startIndex2, endIndex2, Convert.ToDouble(Radius2.Text), CurveParamType.Radius, false, CurveType.Arc);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter radius!");
                                    return;
                                }

                                const ushort startIndex3 = 3;
                                const ushort endIndex3 = 4;

                                if (Radius3.Text != string.Empty)
                                {
                                    Inputs.alignment_1.Entities.AddFreeCurve(startIndex3, endIndex3, Convert.ToDouble(Radius3.Text), CurveParamType.Radius, false, CurveType.Arc);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter radius!");
                                    return;
                                }
                            }

                            // This is reached only when both names and all needed radii are
                            // present and no exception occurred.
                            tr.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the first transaction ends the handler, so no profile
                            // view or labels are made.
                            MessageBox.Show(ex.Message);
                            return;
                        }

                        // Closing the form does not stop this method, and the code below still
                        // runs under the document lock.
                        Inputs.isSemiDirectSelected = false;
                        this.Close();
                    }


                    // These are declared outside the second transaction so the third one can
                    // reopen both views by ObjectId.
                    ProfileView profileView = null;
                    ObjectId profileViewId = ObjectId.Null;
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            // Create a band set style
                            ObjectIdCollection profileViewIds = Inputs.firstAlign.GetProfileViewIds();
                            // The first profile view of Inputs.firstAlign serves as a template. If
                            // that alignment has no profile views, this index throws and the catch
                            // ends the handler.
                            profileView = tr.GetObject(profileViewIds[0], OpenMode.ForRead) as ProfileView;
                            // The template's bands are saved as a new band set style named with
                            // the current time, so the new view gets the same bands.
                            ObjectId bandSetId = profileView.Bands.SaveAsBandSetStyle("TrumphetPvSD" + DateTime.Now.ToShortTimeString());

                            // The new view uses the template's style and band set and is placed at
                            // Inputs.SemiPVP. The ground profile is sampled from Inputs.tinSurface
                            // using the drawing's first profile style and first profile label set
                            // style.
                            string name = ProfileViewNameSD.Text + DateTime.Now.ToShortTimeString();

                            
                            // Get the ID of the profile view style that we want to use
                            ObjectId styleId = profileView.StyleId;

                            // Create the profile view
                            profileViewId = Autodesk.Civil.DatabaseServices.ProfileView.Create(Inputs.alignment_1.ObjectId, Inputs.SemiPVP, name, bandSetId, styleId);

                            // Create the ground profile

                            ObjectId layer = 
                                Inputs.alignment_1.LayerId;

                            // Style Name or ObjectId can also used
                            ObjectId SelectedStyle =civildoc.Styles.ProfileStyles[0];


                            // LabelSet Name or ObjectId can also be used
                            ObjectId labelSetStyle = 
                                civildoc.Styles.LabelSetStyles.ProfileLabelSetStyles[0];

                            // Note: TIN Surface must be selected before
                            ObjectId profileId = Autodesk.Civil.DatabaseServices.Profile.CreateFromSurface(
                                                    "Ground Profile"+DateTime.Now.ToShortTimeString(),
                                                    Inputs.alignment_1.ObjectId,
                                                    Inputs.tinSurface,
                                                    layer,
                                                    SelectedStyle,
                                                    labelSetStyle);

                            Autodesk.Civil.DatabaseServices.Profile profile =
                                                tr.GetObject(profileId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;

                            // Committing makes the new view and profile available to the labeling
                            // transaction that follows.
                            tr.Commit();
                        }

                        catch (Exception ex)
                        {
                            // A failure here stops the handler, while the alignment from the first
                            // transaction stays committed.
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }



                    // Objects opened in the earlier transactions cannot be used after those
                    // transactions end, so the ramps and the template view are opened again by
                    // ObjectId.
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            mainRamp = tr.GetObject(mainRamp.ObjectId, OpenMode.ForRead) as Alignment;
                            crossRamp = tr.GetObject(crossRamp.ObjectId, OpenMode.ForRead) as Alignment;
                            profileView = tr.GetObject(profileView.ObjectId, OpenMode.ForRead) as ProfileView;
                            //open the profileView and edit the settings
                            Autodesk.Civil.DatabaseServices.ProfileView oProfileView =
                                    tr.GetObject(profileViewId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.ProfileView;


                            // A user-specified range lets the code fix the lower elevation at -2
                            // and copy the upper one from the template view. For example, a
                            // template maximum of 120 gives a range of -2 to 120.
                            oProfileView.ElevationRangeMode = ElevationRangeType.UserSpecified;

                            oProfileView.ElevationMin = -2;

                            oProfileView.ElevationMax = profileView.ElevationMax;
                            var Bands = oProfileView.Bands;


                        ObjectIdCollection mrpIds = mainRamp.GetProfileIds();

                        // The station set covers all station types, with 1 passed as the interval.
                        // This gives a dense sampling that the label loop matches against tangent
                        // end points.
                        Station[] stationSet = mainRamp.GetStationSet(StationTypes.All, 1);

                            Vector2d vector2d = new Vector2d();
                            AlignmentLine alignmentLine = null;
                            double station = 0, offset = 0;
                            Point3dCollection intersectionPoints = new Point3dCollection();
                            // Only the first intersection point is used. If the ramps do not
                            // cross, the index throws and the outer catch reports it without
                            // committing.
                            mainRamp.IntersectWith(crossRamp, Intersect.OnBothOperands, intersectionPoints, IntPtr.Zero, IntPtr.Zero);
                       

                        // The crossing point is converted to a main ramp station, which selects
                        // the tangent whose direction is recorded below.
                        mainRamp.StationOffset(intersectionPoints[0].X, intersectionPoints[0].Y, ref station, ref offset);

                        


                            foreach (var item in mainRamp.Entities)
                            {
                                if (item.GetType().Name == nameof(AlignmentLine))
                                {
                                    alignmentLine = item as AlignmentLine;


                                    var startStation = alignmentLine.StartStation;
                                    var endStation = alignmentLine.EndStation;
                                    // The station must lie strictly inside a tangent. If it falls
                                    // on a tangent end or on a curve, vector2d stays the zero
                                    // vector.
                                    if (startStation < station && station < endStation)
                                    {
                                        // Only the direction of this start-to-end vector matters,
                                        // since it is used in the parallel tests below.
                                        vector2d = alignmentLine.StartPoint.GetVectorTo(alignmentLine.EndPoint);
                                    }
                                }
                            }


                            //getting corresponding profile elevations for the stations
                            Profile csp = null;
                            // Picks the main ramp profile that is not an existing ground profile.
                            // With several such profiles the last one in the collection wins, and
                            // with none csp stays null.
                            foreach (ObjectId item in mrpIds)
                            {
                                if ((tr.GetObject(item, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).ProfileType != ProfileType.EG)
                                {
                                    csp =tr.GetObject(item, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                                }
                            }


                            // The same steps repeat for the cross ramp, giving vector2dcr,
                            // stationcr and cspcr.
                            ObjectIdCollection crpIds = crossRamp.GetProfileIds();
                            Station[] crpstationSet = crossRamp.GetStationSet(StationTypes.All, 1);

                            Vector2d vector2dcr = new Vector2d();
                            AlignmentLine alignmentLineCr = null;
                            double stationcr = 0, offsetcr = 0;
                            Point3dCollection intersectionPointscr = new Point3dCollection();
                            crossRamp.IntersectWith(mainRamp, Intersect.OnBothOperands, intersectionPointscr, IntPtr.Zero, IntPtr.Zero);

                            crossRamp.StationOffset(intersectionPointscr[0].X, intersectionPointscr[0].Y, ref stationcr, ref offsetcr);

                            


                            foreach (var item in crossRamp.Entities)
                            {
                                if (item.GetType().Name == nameof(AlignmentLine))
                                {
                                    alignmentLineCr = item as AlignmentLine;


                                    var startStation = alignmentLineCr.StartStation;
                                    var endStation = alignmentLineCr.EndStation;
                                    if (startStation < stationcr && stationcr < endStation)
                                    {
                                        vector2dcr = alignmentLineCr.StartPoint.GetVectorTo(alignmentLineCr.EndPoint);
                                    }
                                }
                            }

                            //getting corresponding profile elevations for the stations
                            Profile cspcr = null;
                            foreach (ObjectId item in crpIds)
                            {
                                if ((tr.GetObject(item, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile).ProfileType != ProfileType.EG)
                                {
                                    cspcr = tr.GetObject(item, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                                }
                            }



                            // Labels are drawn with a station elevation label style chosen from
                            // this collection.
                            var labelStyleCollection = civildoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles;                                       

                            LabelStyle styleLabel = null;

                            foreach (ObjectId ls in labelStyleCollection)
                            {

                                // A style is accepted only if its runtime class is exactly
                                // LabelStyle and its name is "Standard".
                                if (tr.GetObject(ls, OpenMode.ForRead).GetRXClass() == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Styles.LabelStyle)) &&(tr.GetObject(ls, OpenMode.ForRead) as LabelStyle).Name == "Standard")
                                    styleLabel = tr.GetObject(ls, OpenMode.ForRead) as LabelStyle;
                            }
                            // Falls back to the first station elevation label style when no
                            // "Standard" style exists, and an empty collection makes this throw.
                            if (styleLabel == null)
                            {
                                styleLabel = tr.GetObject(labelStyleCollection[0], OpenMode.ForRead) as LabelStyle;
                            }

                            // Get Marker Style Name
                            var markerStyleCollection = civildoc.Styles.MarkerStyles;
                            Autodesk.Civil.DatabaseServices.Styles.MarkerStyle markersyle = null;
                            foreach (ObjectId item in markerStyleCollection)
                            {
                                var marker =tr.GetObject(item, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.MarkerStyle;
                                // Names are matched by substring, so any marker style containing
                                // this text qualifies and the last one wins. If none match,
                                // markersyle stays null.
                                if (marker.Name.Contains("Basic Circle with Cross"))
                                {
                                    markersyle = marker;
                                }
                            }

                     Inputs.alignment_1.GetStationSet(StationTypes.Major);
                            // Set elevations
                            try
                            {


                                    // Each tangent of the new alignment is tested against both
                                    // ramp directions. A tangent parallel to the main ramp is
                                    // labeled from the main ramp profile, one parallel to the
                                    // cross ramp from the cross ramp profile, and one parallel to
                                    // both gets both sets.
                                    foreach (var item in Inputs.alignment_1.Entities)
                                    {
                                        if (item.GetType().Name == nameof(AlignmentLine))
                                        {
                                            alignmentLine = item as AlignmentLine;
                                            var startPt = alignmentLine.StartPoint;
                                            var dl = startPt.GetVectorTo(alignmentLine.EndPoint);

                                            if (dl.IsParallelTo(vector2d))
                                            {
                                                var startStation = (alignmentLine as AlignmentLine).StartStation;
                                                var endStation = (alignmentLine as AlignmentLine).EndStation;

                                                foreach (Station stn in stationSet)
                                                {
                                                    var station1 = stn.RawStation;
                                                    var pt = stn.Location;

                                                    var slineStation = (alignmentLine as AlignmentLine).StartPoint;
                                                    var eLineStation = (alignmentLine as AlignmentLine).EndPoint;


                                                    // Points are matched by X rounded to whole units.
                                                    // For example, a tangent start at X 1000.4 and a
                                                    // main ramp station at X 999.6 both round to 1000.
                                                    // That station's design elevation is then labeled at
                                                    // the tangent's start station, and every matching
                                                    // station adds its own label.
                                                    if ((Math.Round(pt.X, 0) == Math.Round(slineStation.X, 0)))
                                                    {
                                                        var elevation = csp.ElevationAt(station1);
                                                        var postelever = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create
                                                        (oProfileView.ObjectId, styleLabel.ObjectId, markersyle.ObjectId, startStation, elevation);
                                                        var staelev = tr.GetObject(postelever, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.StationElevationLabel;
                                                    }

                                                    // The same test on the tangent end point labels the
                                                    // tangent's end station.
                                                    if ((Math.Round(pt.X, 0) == Math.Round(eLineStation.X, 0)))
                                                    {
                                                        var elevation = csp.ElevationAt(station1);
                                                        var postelever = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create
                                                        (oProfileView.ObjectId, styleLabel.ObjectId, markersyle.ObjectId, endStation, elevation);
                                                        var staelev = tr.GetObject(postelever, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.StationElevationLabel;
                                                    }

                                                }
                                            }
                                            if (dl.IsParallelTo(vector2dcr))
                                            {
                                                var startStation = (alignmentLine as AlignmentLine).StartStation;
                                                var endStation = (alignmentLine as AlignmentLine).EndStation;

                                                foreach (Station stns in crpstationSet)
                                                {
                                                    var station1 = stns.RawStation;
                                                    var pt = stns.Location;

                                                    var slineStation = (alignmentLine as AlignmentLine).StartPoint;
                                                    var eLineStation = (alignmentLine as AlignmentLine).EndPoint;


                                                    // Tangents parallel to the cross ramp are matched on
                                                    // Y instead of X, with elevations taken from the
                                                    // cross ramp profile.
                                                    if ((Math.Round(pt.Y, 0) == Math.Round(slineStation.Y, 0)))
                                                    {
                                                        var elevation = cspcr.ElevationAt(station1);
                                                        var postelever = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create
                                                        (oProfileView.ObjectId, styleLabel.ObjectId, markersyle.ObjectId, startStation, elevation);
                                                        var staelev = tr.GetObject(postelever, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.StationElevationLabel;
                                                    }

                                                    if ((Math.Round(pt.Y, 0) == Math.Round(eLineStation.Y, 0)))
                                                    {
                                                        var elevation = cspcr.ElevationAt(station1);
                                                        var postelever = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create
                                                        (oProfileView.ObjectId, styleLabel.ObjectId, markersyle.ObjectId, endStation, elevation);
                                                        var staelev = tr.GetObject(postelever, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.StationElevationLabel;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }

                            
                            catch (Exception exe)
                            {
                                // Errors while labeling are shown but do not stop the commit
                                // below, so labels created before the error are kept.
                                MessageBox.Show(exe.Message);
                            }


                            // Commits the view's elevation range together with the labels.
                            tr.Commit();
                        }
                        catch (Exception exe)
                            {
                            // An error before labeling, such as ramps that do not cross, skips the
                            // commit, so the elevation range change is dropped.
                            MessageBox.Show(exe.Message);
                            }
                    }
                }
            }

          else
            {
                // This message appears when SemiDirectConn_Click has not set Inputs.DrawPathClick.
                MessageBox.Show("Please draw path for semi direct connection!");
                
            }
        }


        /// <summary>
        /// The picked point becomes Inputs.SemiPVP, which CreateSemiDirect_Click uses as the
        /// insertion point of the new profile view. A cancelled pick keeps the old value.
        /// </summary>
        private void SemiDirProfView_Click(object sender, EventArgs e)
        {
            PromptPointOptions promptPointOptions = new PromptPointOptions("Select point for profile view");
            Inputs.SPVper = ed.GetPoint(promptPointOptions);
            if (Inputs.SPVper.Status == PromptStatus.OK) Inputs.SemiPVP = Inputs.SPVper.Value;
            if (Inputs.SPVper.Status != PromptStatus.OK)
                return;
        }

        /// <summary>
        /// Like button5_Click, this clears the semi direct flag and closes the form.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Inputs.isSemiDirectSelected = false;
            this.Close();
        }

        private void LoopDC_CheckedChanged(object sender, EventArgs e)
        {
            // The loop group box is enabled exactly while the check box is checked.
            if (LoopDC.Checked == true)
            {
                grpBoxDCFLoop.Enabled = true;
            }

            if (LoopDC.Checked == false)
            {
                grpBoxDCFLoop.Enabled = false;
            }

        }

        private void DiagonalDC_CheckedChanged(object sender, EventArgs e)
        {
            // The diagonal group box follows its check box the same way.
            if (DiagonalDC.Checked == true)
            {
                grpBoxDCFDiagonal.Enabled = true;
            }

            if (DiagonalDC.Checked == false)
            {
                grpBoxDCFDiagonal.Enabled = false;

            }
        }

        /// <summary>
        /// The selected curve group text decides which group box is shown and whether the radius
        /// box can be edited. Inputs.IsArc is set true only for Inputs.CCC.
        /// </summary>
        private void DiagonalCurveGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For Inputs.Arc, the SPD group stays visible but disabled, and only the radius box
            // can be edited.
            if (DiagonalCurveGroupType.Text == Inputs.Arc)
            {
                CurveRadiusDiagonal.Enabled = true;
                Inputs.IsArc = false;
                groupBoxSPD.Visible = true;
                groupBoxArc.Visible = false;
                groupBoxSPD.Enabled = false;
            }

            else if (DiagonalCurveGroupType.Text == Inputs.CCC)
            {
                // Inputs.CCC is the one case that shows the arc group and disables the single
                // radius box.
                Inputs.IsArc = true;
                groupBoxArc.Visible = true;
                groupBoxArc.Enabled = true;
                groupBoxSPD.Visible = false;
                CurveRadiusDiagonal.Enabled = false;
            }

            else if (DiagonalCurveGroupType.Text == Inputs.SCSS)
            {
                // Inputs.SCSS, Inputs.SSCS and Inputs.SCS all give the same layout: the SPD group
                // shown and enabled, the radius box enabled, and IsArc false.
                groupBoxArc.Visible = false;
                groupBoxSPD.Visible = true;
                CurveRadiusDiagonal.Enabled = true;
                groupBoxSPD.Enabled = true;
                Inputs.IsArc = false;
            }
            else if (DiagonalCurveGroupType.Text == Inputs.SSCS)
            {
                groupBoxArc.Visible = false;
                groupBoxSPD.Visible = true;
                CurveRadiusDiagonal.Enabled = true;
                groupBoxSPD.Enabled = true;
                Inputs.IsArc = false;
            }

            else if (DiagonalCurveGroupType.Text == Inputs.SCS)
            {
                groupBoxArc.Visible = false;
                groupBoxSPD.Visible = true;
                groupBoxSPD.Enabled = true;
                CurveRadiusDiagonal.Enabled = true;
                Inputs.IsArc = false;
            }
            else
            {
                // Text that matches none of the options above gets that same layout.
                CurveRadiusDiagonal.Enabled = true;
                Inputs.IsArc = false;
                groupBoxSPD.Visible = true;
                groupBoxArc.Visible = false;
                groupBoxSPD.Enabled = true;
            }
        }
    }
}
