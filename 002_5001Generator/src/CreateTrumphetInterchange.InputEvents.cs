/*
 * Handles keystrokes for the form's many numeric input boxes, and cleans up the form's resources
 * when it is disposed. Each KeyPress handler passes its sender and event arguments unchanged to
 * TrumphetDesign.AllowOnlyNumDeci. The rule for which keys a box accepts therefore lives in that
 * one shared method, and changing it changes every box at once. The handlers keep no fields of
 * their own and need no order of calls. Each box behaves according to whichever of these handlers
 * its KeyPress event is attached to.
 */
using System;
using System.Windows.Forms;

namespace TrumphetInterchange
{
    partial class CreateTrumphetInterchange
    {
        private void CurveGroupTypeLoop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurveGroupTypeLoop.Text == Inputs.SCSS || CurveGroupTypeLoop.Text == Inputs.SSCS)
            {
            }
            else if (CurveGroupTypeLoop.Text == Inputs.SCS)
            {
            }
        }
        /// <summary>
        /// The KeyPress handlers from here on share one shape. Each matches the
        /// KeyPressEventHandler signature and holds no logic of its own. To change how a single box
        /// filters input, give it a different body instead of editing the shared helper, which
        /// every other box also uses.
        /// </summary>
        private void LoopCurveRadius_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passing sender lets one helper act on whichever text box raised the event.
            // KeyPressEventArgs is a reference type, so if the helper sets Handled, the control
            // sees that change after this handler returns.
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void OffsetOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void OffsetIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void ConnOverlapInLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void ConnOverlapOutLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralInLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralOutLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        /// <summary>
        /// These handlers repeat the same forwarding for a second set of boxes. All of them get the
        /// same key rule as the boxes above, because they call the same helper with the same
        /// arguments.
        /// </summary>
        private void CurveRadiusDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void OffsetInDiiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void OffsetOutDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void ConnOverlapInDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void ConnOverlapOutDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralInDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralOutDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        /// <summary>
        /// NoOfCurves goes through the same helper as the radius and offset boxes. It gets no
        /// separate rule for whole numbers here, so any stricter check has to happen where its
        /// value is later read.
        /// </summary>
        private void NoOfCurves_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void Radius1_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void Radius2_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void Radius3_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void DiagonalRSI_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void DiagonalRSO_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void LoopRSI_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void LoopRSO_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void designSpeedLoop_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void designSpeedDiagonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        /// <summary>
        /// The handlers with the _1 suffix duplicate ones above for the same box names. Each has an
        /// identical body, so a box behaves the same whichever of the pair its event is attached
        /// to. Removing one is only safe once nothing still refers to it.
        /// </summary>
        private void LoopCurveRadius_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void ConnOverlapOutLoop_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void ConnOverlapInLoop_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void OffsetIn_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void OffsetOut_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralInLoop_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralOutLoop_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        /// <summary>
        /// The names from here to AOL are used as they stand. Each of these handlers forwards to
        /// the shared helper, exactly like the ones above.
        /// </summary>
        private void AIR_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void AIL_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void MAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void AOR_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void AOL_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralInDiagonal_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SpiralOutDiagonal_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        /// <summary>
        /// The slope boxes use the same key rule as the distance and radius boxes. Any sign or
        /// range limit a slope needs is not applied at this point.
        /// </summary>
        private void DmrSlope_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void DcrSlope_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void LmrSlope_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void LcrSlope_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        /// <summary>
        /// This is the last pair of forwarding handlers. These two also send their keystrokes
        /// through the shared helper unchanged.
        /// </summary>
        private void MRSSemi_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }

        private void SRSSemi_KeyPress(object sender, KeyPressEventArgs e)
        {
            TrumphetDesign.AllowOnlyNumDeci(sender, e);
        }
        private void designSpeedLoop_TextChanged(object sender, EventArgs e)
        {

        }

        private void groupBoxSemiGen_Enter(object sender, EventArgs e)
        {

        }

        private void groupBoxSemiPara_Enter(object sender, EventArgs e)
        {

        }

        private void groupBoxPVSEMI_Enter(object sender, EventArgs e)
        {

        }

        private void TabPages_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Radius2_TextChanged(object sender, EventArgs e)
        {

        }

        private void tabPageLoop_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the call came from Dispose(), so owned managed objects may
            // be released. When it is false, the call came from the finalizer, and other managed
            // objects must not be touched. The null check covers a form whose components container
            // was never created.
            if (disposing && (components != null))
            {
                // Disposing the container releases every component that was added to it in a
                // single call.
                components.Dispose();
            }
            // The base call runs in both cases and comes last. This way the form's own handle and
            // resources are released after its components, and the disposal chain of Form is
            // completed.
            base.Dispose(disposing);
        }
    }
}
