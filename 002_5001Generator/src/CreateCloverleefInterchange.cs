using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace TrumphetInterchange
{
    /// <summary>
    /// Dialog with a Loop's tab and an Outer Connection's tab; the control fields are built in
    /// InitializeComponent, while civildoc, doc, ed and db are read from the active document when
    /// the object is constructed.
    /// </summary>
    public class CreateCloverleefInterchange : Form
    {
        /// <summary>
        /// Component container released by Dispose when it is not null; InitializeComponent as
        /// shown does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabPage tabPageOuterCons;
        private GroupBox groupBoxPVSEMI;
        private Button SemiDirProfViewOC;
        private TextBox SRSSemiOC;
        private Label label40;
        private TextBox MRSSemiOC;
        private Label label41;
        private Label label45;
        private TextBox ProfileViewNameOC;
        private GroupBox groupBoxOuterConnection;
        private Label label46;
        private ComboBox alignmentStyleOC;
        private Label label47;
        private TextBox OuterCAlignmentName;
        private GroupBox groupBoxSemiPara;
        /// <summary>
        /// Number of free curves for the outer connection; OuterConn_Click compares the raw text
        /// with "1", "2" and "3", so text such as " 2" or "2.0" matches none of them and adds no
        /// curve. Load sets it to "2".
        /// </summary>
        private TextBox NoOfCurvesOC;
        private Label label86;
        private Label label87;
        private Label label88;
        private TextBox Radius2OC;
        private TextBox Radius3OC;
        private Button OuterConnectionBtn;
        private TabPage tabPageLoops;
        private Button ClovCancel;
        private Button CloverLeefCreateLoop;
        private TabControl TabPages;
        /// <summary>
        /// The loop radio buttons all sit on tabPageLoops, so at most one is checked; after a loop
        /// is created, its button is disabled to mark it as built on this form instance.
        /// </summary>
        private RadioButton SecndLoop;
        private RadioButton FourtLoop;
        private RadioButton FirstLoop;
        private RadioButton ThirdLoop;
        private TextBox Radius1OC;
        private Label label89;
        /// <summary>
        /// The outer connection radio buttons share tabPageOuterCons and are exclusive; the choice
        /// is copied to the Inputs.OCxchecked flags by OuterConnectionBtn_Click and replayed by the
        /// constructor.
        /// </summary>
        private RadioButton OC4;
        private RadioButton OC2;
        private RadioButton OC3;
        private RadioButton OC1;
        private Button OuterCancel;
        private Button OuterConn;
        /// <summary>
        /// These four are captured once, when the form object is constructed, so every handler
        /// works on the document that was active at that moment even if another drawing is
        /// activated later.
        /// </summary>
        private CivilDocument civildoc = CivilApplication.ActiveDocument;
        private Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        private Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        private Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        private GroupBox groupBox3;
        private TabControl tabControl6;
        private TabPage tabPage1;
        /// <summary>
        /// Filled in Load with the drawing's alignment label set style names, preselecting
        /// "Standard" when present.
        /// </summary>
        private ComboBox ClovALS;
        private Label label14;
        /// <summary>
        /// Filled in Load with alignment style names, preselecting "IND_Design" when present and
        /// otherwise the first style.
        /// </summary>
        private ComboBox ClovAS;
        private Label label15;
        private TabPage tabPage2;
        /// <summary>
        /// When checked, the loop alignment gets Inputs.CriteriaFileLoop as its criteria file; when
        /// clear, it gets one design speed from ClovSDS at station 0.
        /// </summary>
        private CheckBox ClovCBDCF;
        private GroupBox groupBox4;
        private TextBox ClovTBDSF;
        private Button ClovBtnDCF;
        private Label label17;
        /// <summary>
        /// Design speed text, defaulting to "100 Km/hr"; only its first run of digits, dots and
        /// commas is used.
        /// </summary>
        private TextBox ClovSDS;
        private TabPage tabPage3;
        private GroupBox groupBox6;
        private GroupBox groupBox28;
        private TextBox ClovSO;
        private Label label18;
        private TextBox CovSI;
        private Label label19;
        /// <summary>
        /// Holds SpiralType enum values, so its Text is the enum name, which
        /// CloverLeefCreateLoop_Click matches against string literals.
        /// </summary>
        private ComboBox ClovST;
        private Label label20;
        /// <summary>
        /// Offset direction combos with the items "Right" and "Left"; the loop handler compares
        /// them in lower case and negates the matching offset for Left.
        /// </summary>
        private ComboBox ClovOODir;
        private ComboBox ClovOIDir;
        private Button ClovBtbSelQ;
        /// <summary>
        /// Offset in and out lengths, default "3.5 m"; besides setting the connected alignment
        /// offsets, they scale the slope drop subtracted from the loop's label elevations.
        /// </summary>
        private TextBox ClovOU;
        private Label label21;
        private TextBox ClovOI;
        private Label label22;
        private Label label23;
        /// <summary>
        /// Curve group type combo whose only item is Inputs.SCS.
        /// </summary>
        private ComboBox ClovCGT;
        /// <summary>
        /// Loop curve radius; empty text stops loop creation with a message, any other text is
        /// reduced by ExtractNumericValue before conversion.
        /// </summary>
        private TextBox ClovCR;
        private Label label24;
        private TextBox ClovCOI;
        private Label label25;
        private TextBox ClovCOU;
        /// <summary>
        /// radioButton4 is created disabled, and the loop handler sets GreaterThan180 to true on
        /// its own.
        /// </summary>
        private RadioButton radioButton3;
        private Label label32;
        private RadioButton radioButton4;
        private TabPage tabPage5;
        private GroupBox groupBox29;
        private Button ClovBtnPV;
        /// <summary>
        /// Secondary and main road cross slopes in percent, default "2.5 %"; the loop labels use
        /// them as drop = offset × slope / 100, e.g. 3.5 × 2.5 / 100 = 0.0875.
        /// </summary>
        private TextBox ClovSRS;
        private Label label33;
        private TextBox ClovMRS;
        private Label label37;
        private Label label38;
        /// <summary>
        /// Base name of the loop profile view; the handler appends the current minute and second.
        /// </summary>
        private TextBox ClovPVN;
        private GroupBox groupBox30;
        private Label label39;
        /// <summary>
        /// Base name of the loop alignment, default "LoopClov"; empty text stops creation before
        /// any drawing access.
        /// </summary>
        private TextBox ClovLAN;
        /// <summary>
        /// Builds the controls, then restores state kept in Inputs from an earlier use of the form:
        /// the tab to show, which outer connection options are already used, and a pending cancel.
        /// </summary>
        public CreateCloverleefInterchange()
        {
            InitializeComponent();
            // SelectedTab 1 shows the Loop's tab and 2 the Outer Connection's tab; any other value
            // leaves index 0 from InitializeComponent, which is also the Loop's tab.
            if (Inputs.SelectedTab == 1)
            {
                TabPages.SelectedTab = tabPageLoops;
            }
            if (Inputs.SelectedTab == 2)
            {
                TabPages.SelectedTab = tabPageOuterCons;
            }
            // For a set flag the matching button ends checked and disabled; the nested tests only
            // act on buttons that are already disabled, so the other buttons keep their current
            // Enabled state. Several flags can be set together, and since setting Checked on a
            // radio button unchecks its siblings, the last block that sets Checked decides which
            // one shows as checked.
            if (Inputs.OC1checked)
            {
                if (OC2.Enabled == false)
                {
                    OC2.Enabled = false;
                }
                if (OC4.Enabled == false)
                {
                    OC4.Enabled = false;
                }
                if (OC3.Enabled == false)
                {
                    OC3.Enabled = false;
                }
                OC1.Enabled = false;
                OC1.Checked = true;
            }
            if (Inputs.OC2checked)
            {
                if (OC1.Enabled == false)
                {
                    OC1.Enabled = false;
                }
                if (OC4.Enabled == false)
                {
                    OC4.Enabled = false;
                }
                if (OC3.Enabled == false)
                {
                    OC3.Enabled = false;
                }
                OC2.Enabled = false;
                OC2.Checked = true;
            }
            if (Inputs.OC3checked)
            {
                if (OC1.Enabled == false)
                {
                    OC1.Enabled = false;
                }
                if (OC4.Enabled == false)
                {
                    OC4.Enabled = false;
                }
                if (OC2.Enabled == false)
                {
                    OC2.Enabled = false;
                }
                // Here Checked is set before Enabled, which gives the same end state as the OC1
                // and OC2 blocks.
                OC3.Checked = true;
                OC3.Enabled = false;
            }
            if (Inputs.OC4checked)
            {
                if (OC1.Enabled == false)
                {
                    OC1.Enabled = false;
                }
                if (OC2.Enabled == false)
                {
                    OC2.Enabled = false;
                }
                if (OC3.Enabled == false)
                {
                    OC3.Enabled = false;
                }
                // The OC4 block only disables its button and does not check it, so with just OC4
                // flagged none of the four shows as checked.
                OC4.Enabled = false;
            }
            // A cancel recorded by OuterCancel_Click is applied after the flag blocks, so it
            // re-enables all four buttons even when flags are set, then clears itself so it
            // affects one construction only.
            if (Inputs.OCcancel == true)
            {

                OC1.Enabled = true;
                OC2.Enabled = true;
                OC3.Enabled = true;
                OC4.Enabled = true;
                Inputs.OCcancel = false;
            }
        }
        /// <summary>
        /// Fills the combos from the drawing's styles and writes default text into the input boxes.
        /// The style lookups run under a document lock in a read transaction, which is disposed
        /// without Commit because nothing is modified.
        /// </summary>
        private void CreateCloverleefInterchange_Load(object sender, System.EventArgs e)
        {
            // dynamically set the spiral types and populate the combobox
            List<SpiralType> list = new List<SpiralType>();
            // Seventeen spiral types are added, and each has a matching text branch in
            // CloverLeefCreateLoop_Click, so any item picked from the list maps to a
            // SpiralDefinition.
            list.Add(SpiralType.Clothoid);
            list.Add(SpiralType.SineHalfWave);
            list.Add(SpiralType.JapaneseCubic);
            list.Add(SpiralType.Bloss);
            list.Add(SpiralType.CubicParabola);
            list.Add(SpiralType.Sinusoidal);
            list.Add(SpiralType.BiQuadratic);
            list.Add(SpiralType.NSWCubic);
            list.Add(SpiralType.OffsetClothoid);
            list.Add(SpiralType.OffsetHalfWaveLenDimnTangent);
            list.Add(SpiralType.OffsetJapaneseCubic);
            list.Add(SpiralType.OffsetBloss);
            list.Add(SpiralType.OffsetCubicParabola);
            list.Add(SpiralType.OffsetSinusoidal);
            list.Add(SpiralType.OffsetBiQuadratic);
            list.Add(SpiralType.OffsetHalfWaveLenDimnTangent2);
            list.Add(SpiralType.OffsetInvalidSpiralType);
            if (list.Count > 0)
            {
                foreach (SpiralType type in list)
                {
                    ClovST.Items.Add(type);
                }
            }
            // select clothoid spiral type as default value
            ClovST.SelectedItem = SpiralType.Clothoid;
            using (doc.LockDocument())
            {
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Every alignment style name is listed; "IND_Design" is remembered when found,
                    // otherwise the first style in the collection is selected, which assumes the
                    // drawing has at least one alignment style.
                    AlignmentStyle astyle = null;

                    // loop through all alignment styles and choose IND_Design as selected item
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in civildoc.Styles.AlignmentStyles)
                    {
                        AlignmentStyle style = tr.GetObject(id, OpenMode.ForRead) as AlignmentStyle;
                        ClovAS.Items.Add(style.Name);
                        if (style.Name == "IND_Design")
                        {
                            astyle = tr.GetObject(id, OpenMode.ForRead) as AlignmentStyle;
                        }
                    }
                    if (astyle == null)
                    {
                        astyle = tr.GetObject(civildoc.Styles.AlignmentStyles[0], OpenMode.ForRead) as AlignmentStyle;
                    }
                    ClovAS.SelectedItem = astyle.Name;

                    // loop through all labelset styles and choose standard as selected item
                    AlignmentLabelSetStyle astyle2 = null;
                    // Label set style names go into both ClovALS and the outer connection combo
                    // alignmentStyleOC, and both preselect "Standard" or, when it is missing, the
                    // first label set style.
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in civildoc.Styles.LabelSetStyles.AlignmentLabelSetStyles)
                    {
                        AlignmentLabelSetStyle style = tr.GetObject(id, OpenMode.ForRead) as AlignmentLabelSetStyle;
                        ClovALS.Items.Add(style.Name);
                        alignmentStyleOC.Items.Add(style.Name);
                        if (style.Name == "Standard")
                        {
                            astyle2 = tr.GetObject(id, OpenMode.ForRead) as AlignmentLabelSetStyle;
                        }
                    }
                    if (astyle2 == null)
                    {
                        astyle2 = tr.GetObject(civildoc.Styles.LabelSetStyles.AlignmentLabelSetStyles[0], OpenMode.ForRead) as AlignmentLabelSetStyle;
                    }
                    ClovALS.SelectedItem = astyle2.Name;
                    alignmentStyleOC.SelectedItem = astyle2.Name;

                    // set curve group type as SCS and add text to the combobox
                    Inputs.connectedAlignmentParams.CurveGroupType = CurbReturnCurveGroupType.AssumptionSymmetricalCrdIn_OBSOLETE;
                    // The curve group type is set on the shared parameters at load; the combo's
                    // only entry is Inputs.SCS, which the loop handler maps back to this same enum
                    // value.
                    ClovCGT.Items.Add(Inputs.SCS);
                    ClovCGT.SelectedItem = Inputs.SCS;

                    // set default offset in and out values
                    ClovOI.Text = 3.5.ToString() + " m";
                    ClovOU.Text = 3.5.ToString() + " m";

                    // set default spiral in and out values
                    CovSI.Text = 75.ToString() + " m";
                    ClovSO.Text = 75.ToString() + " m";

                    // set default overlap in and out values
                    ClovCOI.Text = 10.ToString() + " m";
                    // Overlap defaults are 10 m; the design speed below is inserted with
                    // SelectedText into the still-empty box, which gives "100 Km/hr", read back as
                    // 100 by the loop handler.
                    ClovCOU.Text = 10.ToString() + " m";

                    // set default design criteria speed
                    ClovSDS.SelectedText = 100.ToString() + " Km/hr";

                    // add offset direction items to the comboboxes
                    ClovOIDir.Items.Add("Right");
                    // Items are plain strings; the loop handler lower-cases the text before
                    // comparing, so typed "RIGHT" behaves like "Right".
                    ClovOIDir.Items.Add("Left");
                    ClovOODir.Items.Add("Right");
                    ClovOODir.Items.Add("Left");

                    // set default offset direction right
                    ClovOIDir.SelectedItem = "Right";
                    // Both directions default to Right, which leaves OffsetIn and OffsetOut
                    // positive in the loop handler.
                    ClovOODir.SelectedItem = "Right";

                    // set the default values for the road slopes
                    ClovMRS.Text = 2.5.ToString() + " %";
                    // Both slopes default to 2.5 %, which the loop labels turn into elevation
                    // drops over the offsets.
                    ClovSRS.Text = 2.5.ToString() + " %";

                    // ste the default values for the Profile name and loop alignment name
                    ClovLAN.Text = "LoopClov";
                    // Default base names; the create handlers append minute and second, so at
                    // minute 5, second 7 the alignment becomes "LoopClov57".
                    ClovPVN.Text = "ProfileViewClov";
                    // Defaults for the outer connection tab; NoOfCurvesOC "2" makes
                    // OuterConn_Click add two free curves unless the user changes it.
                    MRSSemiOC.Text = 2.5.ToString() + " %";
                    SRSSemiOC.Text = 2.5.ToString() + " %";
                    NoOfCurvesOC.Text = 2.ToString();
                }
            }
        }
        /// <summary>
        /// Returns the first run of digits, dots and commas in the text, dropping units and
        /// everything else. Examples: "75 m" gives "75", "2.5 %" gives "2.5", "100 Km/hr" gives
        /// "100". A minus sign is outside the pattern, so "-3.5 m" gives "3.5" and offset signs
        /// come only from the direction combos.
        /// </summary>
        private string ExtractNumericValue(string text)
        {
            // Use regular expressions to extract the numeric value
            string pattern = @"[\d.,]+";
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(text, pattern);
            return match.Value;
        }
        /// <summary>
        /// Lets the user pick any file and stores its path in Inputs.CriteriaFileLoop, which the
        /// loop handler assigns as the criteria file when ClovCBDCF is checked.
        /// </summary>
        private void ClovBtnDCF_Click(object sender, System.EventArgs e)
        {
            // opening the file dialog and adding all the file types 
            OpenFileDialog attachfile = new OpenFileDialog();
            attachfile.Filter = "All Files (*.*)|*.*";
            attachfile.FilterIndex = 1;
            attachfile.Multiselect = false;
            // Only an OK result replaces the stored path; cancelling keeps the previous one.
            if (attachfile.ShowDialog() == DialogResult.OK)
            {
                // passing the filepath to the variable called attachfilepath
                Inputs.CriteriaFileLoop = attachfile.FileName;
            }
        }
        /// <summary>
        /// Turns one picked point into the loop's two parent stations: its station on
        /// Inputs.firstAlign becomes the incoming station and its station on Inputs.SecdAlign the
        /// outgoing one. CloverLeefCreateLoop_Click reads these stations from the shared parameters
        /// without setting them, so this must run first.
        /// </summary>
        private void ClovBtbSelQ_Click(object sender, System.EventArgs e)
        {
            try
            {
                PromptPointOptions opt = new PromptPointOptions("Select quadrant for Loop");
                // The prompt result is also kept in Inputs.Ptper.
                Inputs.Ptper = ed.GetPoint(opt);
                Point3d pt = Inputs.Ptper.Value;
                // Only an OK prompt updates the stations; exceptions are shown in a message box,
                // and if the second lookup throws, the incoming station has already been replaced.
                if (Inputs.Ptper.Status == PromptStatus.OK)
                {
                    double station = 0.0;
                    double offset = 10.0;
                    // station and offset are passed by reference and reused: the incoming station
                    // is copied out before the second call overwrites them, and the starting
                    // offset of 10.0 is replaced by the call.
                    Inputs.firstAlign.StationOffset(pt.X, pt.Y, ref station, ref offset);
                    Inputs.connectedAlignmentParams.IncomingParentAlignmentStation = station;
                    Inputs.SecdAlign.StationOffset(pt.X, pt.Y, ref station, ref offset);
                    Inputs.connectedAlignmentParams.OutgoingParentAlignmentStation = station;
                }
            }
            catch (System.Exception ex)
            {
                // Handle the exception here, such as logging or displaying an error message
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Creates one loop ramp in three transactions: a connected alignment between the two
        /// parents from the form's parameters; a profile view at Inputs.pvp with a ground profile
        /// sampled from Inputs.tinSurface; and the view's elevation range, station-elevation labels
        /// at the loop tangents' ends, and the loop radio-button state. Each later stage reopens
        /// objects by id, so it depends on the earlier stage having committed.
        /// </summary>
        private void CloverLeefCreateLoop_Click(object sender, System.EventArgs e)
        {
            if (ClovLAN.Text != "")
            {
                // Minute and second are appended without padding, e.g. "LoopClov" at minute 5,
                // second 7 becomes "LoopClov57"; a blank name returns before anything is locked or
                // opened.
                Inputs.alignName = ClovLAN.Text + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
            }
            else
            {
                MessageBox.Show("Please enter alignment name!");
                return;
            }
            if (ClovPVN.Text != "")
            {
                Inputs.profileviewName = ClovPVN.Text + DateTime.Now.Minute.ToString() + DateTime.Now.Second;
            }
            else
            {
                MessageBox.Show("Please enter Profile view name!");
                return;
            }
            // One lock covers all three transactions; the outer catch reports anything the inner
            // catches do not handle.
            using (doc.LockDocument())
            {
                try
                {
                    Alignment alignmentloop = null;
                    Autodesk.Civil.DatabaseServices.Alignment firstAlign = null;
                    Autodesk.Civil.DatabaseServices.Alignment Sec = null;
                    // get the master and connected alignments
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // The parents are opened from Inputs.mrper and Inputs.crper; their ids,
                        // not those of Inputs.firstAlign and Inputs.SecdAlign used for the
                        // stations, become the connection's parent ids.
                        firstAlign = tr.GetObject(Inputs.mrper.ObjectId, OpenMode.ForRead) as Alignment;
                        Sec = tr.GetObject(Inputs.crper.ObjectId, OpenMode.ForRead) as Alignment;
                        // The loop uses the drawing's first alignment label set style, and the id
                        // stays in Inputs.labelsetId, where OuterConn_Click reads it later.
                        Inputs.labelsetId = civildoc.Styles.LabelSetStyles.AlignmentLabelSetStyles[0];
                        Point3dCollection intersectioncurve = new Point3dCollection();
                        firstAlign.IntersectWith(Sec, Intersect.OnBothOperands, intersectioncurve, System.IntPtr.Zero, System.IntPtr.Zero);
                        // An empty radius returns from inside the transaction, which is then
                        // disposed without Commit, so nothing is written.
                        if (ClovCR.Text != "")
                        {
                            string radiusValue = ExtractNumericValue(ClovCR.Text);
                            // "120 m" becomes 120; text without digits throws and the outer catch
                            // reports it.
                            Inputs.connectedAlignmentParams.CurveRadius = System.Convert.ToDouble(radiusValue);
                        }
                        else
                        {
                            MessageBox.Show("Please enter Radius!");
                            return;
                        }
                        // Set to true on every run, so the connected alignment is requested as a
                        // curve of more than 180 degrees.
                        Inputs.connectedAlignmentParams.GreaterThan180 = true;
                        if (ClovCGT.Text == Inputs.SCS)
                        {
                            Inputs.connectedAlignmentParams.CurveGroupType = CurbReturnCurveGroupType.AssumptionSymmetricalCrdIn_OBSOLETE;
                        }
                        // Each test compares the combo text with one enum name; typed text that
                        // matches none leaves SpiralDefinition at whatever the shared parameters
                        // already held.
                        if (ClovST.Text == "Clothoid")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.Clothoid;
                        }
                        if (ClovST.Text == "BiQuadratic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.BiQuadratic;
                        }
                        if (ClovST.Text == "Bloss")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.Bloss;
                        }
                        if (ClovST.Text == "CubicParabola")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.CubicParabola;
                        }
                        if (ClovST.Text == "JapaneseCubic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.JapaneseCubic;
                        }
                        if (ClovST.Text == "NSWCubic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.NSWCubic;
                        }
                        if (ClovST.Text == "OffsetBiQuadratic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetBiQuadratic;
                        }
                        if (ClovST.Text == "OffsetBloss")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetBloss;
                        }
                        if (ClovST.Text == "OffsetClothoid")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetClothoid;
                        }
                        if (ClovST.Text == "OffsetCubicParabola")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetCubicParabola;
                        }
                        if (ClovST.Text == "OffsetHalfWaveLenDimnTangent")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetHalfWaveLenDimnTangent;
                        }
                        if (ClovST.Text == "OffsetHalfWaveLenDimnTangent2")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetHalfWaveLenDimnTangent2;
                        }
                        if (ClovST.Text == "OffsetInvalidSpiralType")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetInvalidSpiralType;
                        }
                        if (ClovST.Text == "OffsetJapaneseCubic")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetJapaneseCubic;
                        }
                        if (ClovST.Text == "OffsetSinusoidal")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.OffsetSinusoidal;
                        }
                        if (ClovST.Text == "SineHalfWave")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.SineHalfWave;
                        }
                        if (ClovST.Text == "Sinusoidal")
                        {
                            Inputs.connectedAlignmentParams.SpiralDefinition = SpiralType.Sinusoidal;
                        }
                        Inputs.connectedAlignmentParams.ConnectionOverlapLengthIn = System.Convert.ToDouble(ExtractNumericValue(ClovCOI.Text));
                        Inputs.connectedAlignmentParams.ConnectionOverlapLengthOut = System.Convert.ToDouble(ExtractNumericValue(ClovCOU.Text));
                        Inputs.connectedAlignmentParams.SpiralInLength = System.Convert.ToDouble(ExtractNumericValue(CovSI.Text));
                        Inputs.connectedAlignmentParams.SpiralOutLength = System.Convert.ToDouble(ExtractNumericValue(ClovSO.Text));
                        Inputs.connectedAlignmentParams.OffsetIn = System.Convert.ToDouble(ExtractNumericValue(ClovOI.Text));
                        Inputs.connectedAlignmentParams.OffsetOut = System.Convert.ToDouble(ExtractNumericValue(ClovOU.Text));
                        // Both parent ids are set on the parameter object passed to
                        // CreateConnectedAlignment below.
                        Inputs.connectedAlignmentParams.IncomingParentAlignmentId = firstAlign.ObjectId;
                        Inputs.connectedAlignmentParams.OutgoingParentAlignmentId = Sec.ObjectId;
                        // Offsets start positive and are negated for Left: Right/Right keeps both,
                        // Right/Left negates OffsetOut, Left/Right negates OffsetIn, Left/Left
                        // negates both. Example: in 3.5 Left and out 3.5 Right give OffsetIn -3.5
                        // and OffsetOut 3.5. Text other than right or left on either side matches
                        // no branch and leaves both positive.
                        if (ClovOIDir.Text.ToLower() == "right" && ClovOODir.Text.ToLower() == "left")
                        {
                            Inputs.connectedAlignmentParams.OffsetOut = Inputs.connectedAlignmentParams.OffsetOut * -1;
                        }
                        else if (ClovOIDir.Text.ToLower() == "left" && ClovOODir.Text.ToLower() == "right")
                        {
                            Inputs.connectedAlignmentParams.OffsetIn = Inputs.connectedAlignmentParams.OffsetIn * -1;
                        }
                        else if (ClovOIDir.Text.ToLower() == "left" && ClovOODir.Text.ToLower() == "left")
                        {
                            Inputs.connectedAlignmentParams.OffsetIn = Inputs.connectedAlignmentParams.OffsetIn * -1;
                            Inputs.connectedAlignmentParams.OffsetOut = Inputs.connectedAlignmentParams.OffsetOut * -1;
                        }
                        // Site, layer and style come from the incoming parent and are also stored
                        // in Inputs.
                        Inputs.siteId = firstAlign.SiteId;
                        Inputs.layerId = firstAlign.LayerId;
                        Inputs.styleId = firstAlign.StyleId;
                        // The new alignment is opened for write because one of the next two
                        // branches changes it; exactly one runs, since they test the two states of
                        // the checkbox.
                        Autodesk.AutoCAD.DatabaseServices.ObjectId loopalignId = Alignment.CreateConnectedAlignment(Inputs.alignName, Inputs.siteId, Inputs.layerId, Inputs.styleId, Inputs.labelsetId, Inputs.connectedAlignmentParams);
                        alignmentloop = tr.GetObject(loopalignId, OpenMode.ForWrite) as Alignment;
                        if (ClovCBDCF.Checked != true)
                        {
                            double speed = System.Convert.ToDouble(ExtractNumericValue(ClovSDS.Text));
                            // One design speed at station 0, e.g. 100 from "100 Km/hr".
                            alignmentloop.DesignSpeeds.Add(0.0, speed);
                        }
                        if (ClovCBDCF.Checked == true)
                        {
                            // Uses the path stored by ClovBtnDCF_Click; if no file was picked,
                            // whatever Inputs.CriteriaFileLoop holds is assigned.
                            alignmentloop.CriteriaFileName = Inputs.CriteriaFileLoop;
                        }
                        // Commit makes the alignment visible to the next transactions, and Regen
                        // redraws it before the profile steps.
                        tr.Commit();
                        ed.Regen();
                    }

                    // loopProfileView will hold the first parent's first profile view, not a view
                    // of the loop; its ElevationMax is copied in the third transaction.
                    ProfileView loopProfileView = null;
                    Autodesk.AutoCAD.DatabaseServices.ObjectId loopprofileviewID = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                    // create profile using create from surface method
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // A failure here is only reported: the transaction is disposed without
                        // Commit and the method goes on to the label stage with whatever
                        // loopprofileviewID holds, where opening the view then throws and that
                        // stage's catch reports it.
                        try
                        {
                            // Objects from the committed transaction are reopened by id in this
                            // one before use.
                            firstAlign = tr.GetObject(firstAlign.ObjectId, OpenMode.ForRead) as Alignment;
                            alignmentloop = tr.GetObject(alignmentloop.ObjectId, OpenMode.ForRead) as Alignment;
                            // Requires the first parent to own at least one profile view; its
                            // bands are saved as a new band set style with a minute-second suffix,
                            // and the new view reuses that band set and the view's style.
                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profileViewIds = firstAlign.GetProfileViewIds();
                            loopProfileView = tr.GetObject(profileViewIds[0], OpenMode.ForRead) as ProfileView;
                            ProfileViewBandSet profileViewBandSet = loopProfileView.Bands;
                            Autodesk.AutoCAD.DatabaseServices.ObjectId bandSetStyleId = profileViewBandSet.SaveAsBandSetStyle("CloverLeefPv" + DateTime.Now.Minute.ToString() + DateTime.Now.Second);
                            Autodesk.AutoCAD.DatabaseServices.ObjectId profileViewStyleId = loopProfileView.StyleId;
                            // Inserted at Inputs.pvp, so ClovBtnPV_Click must have stored a point
                            // first.
                            loopprofileviewID = Autodesk.Civil.DatabaseServices.ProfileView.Create(alignmentloop.ObjectId, Inputs.pvp, Inputs.profileviewName, bandSetStyleId, profileViewStyleId);

                            // get profile
                            Autodesk.AutoCAD.DatabaseServices.ObjectId layerId = alignmentloop.LayerId;
                            // Profile style and label set are the first ones in the drawing; the
                            // ground profile samples Inputs.tinSurface along the loop and gets a
                            // minute-second suffix too.
                            Autodesk.AutoCAD.DatabaseServices.ObjectId profileStyleId = civildoc.Styles.ProfileStyles[0];
                            Autodesk.AutoCAD.DatabaseServices.ObjectId profilelabelset = civildoc.Styles.LabelSetStyles.ProfileLabelSetStyles[0];
                            Autodesk.AutoCAD.DatabaseServices.ObjectId groundprofileId = Profile.CreateFromSurface("Ground Profile" + DateTime.Now.Minute + DateTime.Now.Second, alignmentloop.ObjectId, Inputs.tinSurface, layerId, profileStyleId, profilelabelset);
                            tr.GetObject(groundprofileId, OpenMode.ForRead);
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            // Handle the exception here, such as logging or displaying an error message
                            MessageBox.Show(ex.Message);
                        }
                    }
                    // set the profile view elevation range and create the labels
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            // A minimum of -2 and the maximum of the first parent's view give the
                            // loop view a user-specified elevation range.
                            Autodesk.Civil.DatabaseServices.ProfileView profileview = tr.GetObject(loopprofileviewID, OpenMode.ForWrite) as ProfileView;
                            profileview.ElevationRangeMode = ElevationRangeType.UserSpecified;
                            profileview.ElevationMin = -2;
                            profileview.ElevationMax = loopProfileView.ElevationMax;
                            // Create labels of P.V along the first align
                            Vector2d vector = new Vector2d();
                            AlignmentLine crfirst = null;
                            double station1 = 0;
                            double offset1 = 0;
                            Point3dCollection alignIntPoint = new Point3dCollection();
                            firstAlign.IntersectWith(Sec, Intersect.OnBothOperands, alignIntPoint, System.IntPtr.Zero, System.IntPtr.Zero);
                            firstAlign.StationOffset(alignIntPoint[0].X, alignIntPoint[0].Y, ref station1, ref offset1);
                            // Entities are filtered by runtime type name, so only tangent entities
                            // of type AlignmentLine are considered.
                            foreach (AlignmentEntity entity in firstAlign.Entities)
                            {
                                if (entity.GetType().Name == "AlignmentLine")
                                {
                                    crfirst = entity as AlignmentLine;
                                    double stat = crfirst.StartStation;
                                    double enstat = crfirst.EndStation;
                                    // Example: a tangent from station 100 to 400 and a crossing at
                                    // 250 match, and the tangent's start-to-end vector becomes the
                                    // reference direction.
                                    if (stat < station1 && station1 < enstat)
                                    {
                                        Point2d StartPt = crfirst.StartPoint;
                                        vector = StartPt.GetVectorTo(crfirst.EndPoint);
                                    }
                                }
                            }
                            // Takes a non-FG profile of the first parent as the elevation source;
                            // when several qualify, the last one in the id collection wins, and
                            // when all are FG loopprofile stays null, so the first matching label
                            // throws and the label try stops.
                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentProfileIds = firstAlign.GetProfileIds();
                            Profile loopprofile = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in alignmentProfileIds)
                            {
                                Profile profile = tr.GetObject(id, OpenMode.ForRead) as Profile;
                                if (profile.ProfileType != ProfileType.FG)
                                {
                                    loopprofile = tr.GetObject(id, OpenMode.ForRead) as Profile;
                                }
                            }
                            // Station set of every station type with the interval argument 1; its
                            // stations are matched against loop tangent ends below.
                            Station[] stationSetloop = firstAlign.GetStationSet(StationTypes.All, 1);


                            // Create labels of P.V along the second align
                            Vector2d vector2 = new Vector2d();
                            AlignmentLine secondliner = null;
                            double station2 = 0;
                            double offset2 = 0;
                            Point3dCollection alignIntPoint2 = new Point3dCollection();
                            Sec.IntersectWith(firstAlign, Intersect.OnBothOperands, alignIntPoint2, System.IntPtr.Zero, System.IntPtr.Zero);
                            Sec.StationOffset(alignIntPoint2[0].X, alignIntPoint2[0].Y, ref station2, ref offset2);

                            foreach (AlignmentEntity entity in Sec.Entities)
                            {
                                if (entity.GetType().Name == "AlignmentLine")
                                {
                                    secondliner = entity as AlignmentLine;
                                    double stat = secondliner.StartStation;
                                    double enstat = secondliner.EndStation;
                                    if (stat < station2 && station2 < enstat)
                                    {
                                        Point2d StartPt = secondliner.StartPoint;
                                        vector2 = StartPt.GetVectorTo(secondliner.EndPoint);
                                    }
                                }
                            }
                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection secondPRofIds = Sec.GetProfileIds();
                            Profile secondProfile = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in secondPRofIds)
                            {
                                Profile profile = tr.GetObject(id, OpenMode.ForRead) as Profile;
                                if (profile.ProfileType != ProfileType.FG)
                                {
                                    secondProfile = tr.GetObject(id, OpenMode.ForRead) as Profile;
                                }
                            }
                            Station[] sndstation = Sec.GetStationSet(StationTypes.All, 1);

                            // Get collection of LabelStyles from the DBDictionary.
                            LabelStyleCollection labelStyles = civildoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles;

                            // Loop through the labelstyles and get the one called Standard.
                            LabelStyle labelStyle = null;
                            // Prefers the station-elevation label style named "Standard" whose RX
                            // class is exactly LabelStyle; otherwise the collection's first style
                            // is used, which assumes the collection is not empty.
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objectId in labelStyles)
                            {
                                if (tr.GetObject(objectId, OpenMode.ForRead).GetRXClass() == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(LabelStyle)) &&
                                           (tr.GetObject(objectId, OpenMode.ForRead) as LabelStyle).Name == "Standard")
                                {
                                    labelStyle = tr.GetObject(objectId, OpenMode.ForRead) as LabelStyle;
                                }
                            }

                            // If there's no standard LabelStyle then simply take the first layerstyle from the collection.
                            if (labelStyle == null)
                            {
                                labelStyle = tr.GetObject(labelStyles[0], OpenMode.ForRead) as LabelStyle;
                            }

                            // Get the markerstyle used in the labels.
                            MarkerStyleCollection mStyles = civildoc.Styles.MarkerStyles;

                            // Loop through each marker in the collection found.
                            MarkerStyle mStyle = null;
                            // Chooses a marker style whose name contains "Basic Circle with
                            // Cross", the last match winning; with no match mStyle stays null and
                            // the first label creation throws inside the label try.
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objId in mStyles)
                            {
                                MarkerStyle m = tr.GetObject(objId, OpenMode.ForRead) as MarkerStyle;
                                if (m.Name.Contains("Basic Circle with Cross"))
                                {
                                    mStyle = m;
                                }
                            }

                            alignmentloop.GetStationSet(StationTypes.Superelevation);
                            // Errors in the label loop stop further labels but are caught here, so
                            // labels already made, the radio-button updates and the Commit below
                            // still go ahead.
                            try
                            {
                                // loop through the entities and create a labels for start and end of the alignment entity
                                foreach (AlignmentEntity entity in alignmentloop.Entities)
                                {
                                    // A loop tangent parallel to the first parent's crossing
                                    // tangent gets labels from that parent's stations; one
                                    // parallel to the second's gets labels from the second
                                    // parent's stations.
                                    if (entity.GetType().Name == "AlignmentLine")
                                    {
                                        AlignmentLine line = entity as AlignmentLine;
                                        // calculate the direction of the alignment entity
                                        Point2d start_line = line.StartPoint;
                                        Vector2d vector1 = start_line.GetVectorTo(line.EndPoint);
                                        // IsParallelTo also accepts the opposite direction, so a
                                        // loop tangent running against the parent still matches.
                                        if (vector1.IsParallelTo(vector))
                                        {
                                            Vector2d perpvector = vector1.GetPerpendicularVector();
                                            double Start = line.StartStation;
                                            double end = line.EndStation;
                                            // Matching uses X coordinates rounded to whole units
                                            // with Math.Round's default to-even rule, e.g. station
                                            // X 1234.4 and tangent start X 1233.6 both round to
                                            // 1234. Each matching station adds a label, so several
                                            // labels can land on the same loop station.
                                            foreach (Station sta in stationSetloop)
                                            {
                                                double staRaw = sta.RawStation;
                                                Point2d stalocation = sta.Location;
                                                Point2d startlocation = line.StartPoint;
                                                Point2d endlocation = line.EndPoint;
                                                if (System.Math.Round(stalocation.X, 0) == System.Math.Round(startlocation.X, 0))
                                                {
                                                    string mainSlope = ExtractNumericValue(ClovMRS.Text);
                                                    // The label sits at the loop tangent's start station
                                                    // with the parent profile elevation minus the drop
                                                    // over the inner offset: with defaults 3.5 m and 2.5
                                                    // %, drop = 3.5 × 2.5 / 100 = 0.0875, so an
                                                    // elevation of 100 gives 99.9125.
                                                    double slopeDrop = System.Convert.ToDouble(ExtractNumericValue(ClovOI.Text)) * System.Convert.ToDouble(mainSlope) / 100;
                                                    double elevation = loopprofile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staeleva0 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, Start, elevation - slopeDrop);
                                                    tr.GetObject(staeleva0, OpenMode.ForRead);
                                                }
                                                // Same rule for the tangent's end point, labelled at
                                                // its end station.
                                                if (System.Math.Round(stalocation.X, 0) == System.Math.Round(endlocation.X, 0))
                                                {
                                                    string mainSlope = ExtractNumericValue(ClovMRS.Text);
                                                    double slopeDrop = System.Convert.ToDouble(ExtractNumericValue(ClovOI.Text)) * System.Convert.ToDouble(mainSlope) / 100;
                                                    double elevation = loopprofile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staeleva1 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, end, elevation - slopeDrop);
                                                    tr.GetObject(staeleva1, OpenMode.ForRead);
                                                }
                                            }
                                        }
                                        // For the second parent the match uses rounded Y
                                        // coordinates, and the drop uses the secondary slope with
                                        // the outer offset; subtracting it before or at the Create
                                        // call gives the same elevation.
                                        if (vector1.IsParallelTo(vector2))
                                        {
                                            double st = line.StartStation;
                                            double en = line.EndStation;
                                            foreach (Station sta in sndstation)
                                            {
                                                double staRaw = sta.RawStation;
                                                Point2d stalocation = sta.Location;
                                                Point2d startlocation = line.StartPoint;
                                                Point2d endlocation = line.EndPoint;
                                                if (System.Math.Round(stalocation.Y, 0) == System.Math.Round(startlocation.Y, 0))
                                                {
                                                    string mainSlope = ExtractNumericValue(ClovSRS.Text);
                                                    double slopeDrop = System.Convert.ToDouble(ExtractNumericValue(ClovOU.Text)) * System.Convert.ToDouble(mainSlope) / 100;
                                                    double elevation = secondProfile.ElevationAt(staRaw) - slopeDrop;
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staelevam0 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, st, elevation);
                                                    tr.GetObject(staelevam0, OpenMode.ForRead);
                                                }
                                                if (System.Math.Round(stalocation.Y, 0) == System.Math.Round(endlocation.Y, 0))
                                                {
                                                    string mainSlope = ExtractNumericValue(ClovSRS.Text);
                                                    double slopeDrop = System.Convert.ToDouble(ExtractNumericValue(ClovOU.Text)) * System.Convert.ToDouble(mainSlope) / 100;
                                                    double elevation = secondProfile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staelevam1 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, en, elevation - slopeDrop);
                                                    tr.GetObject(staelevam1, OpenMode.ForRead);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Handle the exception here, such as logging or displaying an error message
                                MessageBox.Show(ex.Message);
                            }
                            // Marks the loop just built: its button ends disabled and checked. The
                            // nested tests only act on buttons already disabled by earlier runs,
                            // and because setting Checked on a radio button unchecks its siblings,
                            // each block ends by checking its own button again, so the later
                            // blocks find their button unchecked and skip. This state stays on the
                            // form and is not written to Inputs.
                            if (FirstLoop.Checked == true)
                            {
                                if (SecndLoop.Enabled == false)
                                {
                                    SecndLoop.Enabled = false;
                                    SecndLoop.Checked = true;
                                }
                                if (FourtLoop.Enabled == false)
                                {
                                    FourtLoop.Enabled = false;
                                    FourtLoop.Checked = true;
                                }
                                if (ThirdLoop.Enabled == false)
                                {
                                    ThirdLoop.Enabled = false;
                                    ThirdLoop.Checked = true;
                                }
                                FirstLoop.Enabled = false;
                                FirstLoop.Checked = true;
                            }
                            if (SecndLoop.Checked == true)
                            {
                                if (FirstLoop.Enabled == false)
                                {
                                    FirstLoop.Enabled = false;
                                    FirstLoop.Checked = true;
                                }
                                if (FourtLoop.Enabled == false)
                                {
                                    FourtLoop.Enabled = false;
                                    FourtLoop.Checked = true;
                                }
                                if (ThirdLoop.Enabled == false)
                                {
                                    ThirdLoop.Enabled = false;
                                    ThirdLoop.Checked = true;
                                }
                                SecndLoop.Enabled = false;
                                SecndLoop.Checked = true;
                            }
                            if (ThirdLoop.Checked == true)
                            {
                                if (FirstLoop.Enabled == false)
                                {
                                    FirstLoop.Enabled = false;
                                    FirstLoop.Checked = true;
                                }
                                if (FourtLoop.Enabled == false)
                                {
                                    FourtLoop.Enabled = false;
                                    FourtLoop.Checked = true;
                                }
                                if (SecndLoop.Enabled == false)
                                {
                                    SecndLoop.Enabled = false;
                                    SecndLoop.Checked = true;
                                }
                                ThirdLoop.Enabled = false;
                                ThirdLoop.Checked = true;
                            }
                            if (FourtLoop.Checked == true)
                            {
                                if (FirstLoop.Enabled == false)
                                {
                                    FirstLoop.Enabled = false;
                                    FirstLoop.Checked = true;
                                }
                                if (SecndLoop.Enabled == false)
                                {
                                    SecndLoop.Enabled = false;
                                    SecndLoop.Checked = true;
                                }
                                if (ThirdLoop.Enabled == false)
                                {
                                    ThirdLoop.Enabled = false;
                                    ThirdLoop.Checked = true;
                                }
                                FourtLoop.Enabled = false;
                                FourtLoop.Checked = true;
                            }
                            // Commit keeps the elevation range and the labels created above.
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            // Handle the exception here, such as logging or displaying an error message
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Handle the exception here, such as logging or displaying an error message
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Stores the picked point in Inputs.pvp, where the loop's profile view is inserted.
        /// </summary>
        private void ClovBtnPV_Click(object sender, System.EventArgs e)
        {
            // get user point to create profileview
            PromptPointOptions opt = new PromptPointOptions("Select point for profile view");
            Inputs.LPVper = ed.GetPoint(opt);
            Inputs.pvp = Inputs.LPVper.Value;
        }
        private void ClovCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Records the chosen outer connection in the Inputs flags, sets IsOuterCnnClick and closes
        /// the form, whose button caption asks for the path to be drawn next. OuterConn_Click then
        /// acts only while IsOuterCnnClick is true and takes the most recently drawn object as the
        /// path. The flags are only set here, so choices from earlier runs remain.
        /// </summary>
        private void OuterConnectionBtn_Click(object sender, System.EventArgs e)
        {
            Inputs.IsOuterCnnClick = true;
            if (OC1.Checked)
            {
                Inputs.OC1checked = true;
                OC1.Checked = true;
            }
            if (OC2.Checked)
            {
                Inputs.OC2checked = true;
                OC2.Checked = true;
            }
            if (OC3.Checked)
            {
                Inputs.OC3checked = true;
            }
            if (OC4.Checked)
            {
                Inputs.OC4checked = true;
            }
            Close();
        }
        /// <summary>
        /// Builds one outer connection: the last drawn polyline becomes an alignment with free
        /// curves, then a profile view at Inputs.OCPVP with a ground profile, then
        /// station-elevation labels taken from both parents. Without a prior
        /// OuterConnectionBtn_Click it does nothing. Unlike the loop, labels use profile elevations
        /// with no slope drop.
        /// </summary>
        private void OuterConn_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Inputs.IsOuterCnnClick == true)
                {
                    using (doc.LockDocument())
                    {
                        // make outer connection alignment
                        Alignment firstAlign = null;
                        Alignment secondAlign = null;
                        PolylineOptions polylineOptions = new PolylineOptions();
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            firstAlign = tr.GetObject(Inputs.mrper.ObjectId, OpenMode.ForRead) as Alignment;
                            secondAlign = tr.GetObject(Inputs.crper.ObjectId, OpenMode.ForRead) as Alignment;
                            try
                            {
                                polylineOptions = new PolylineOptions();
                                Autodesk.AutoCAD.DatabaseServices.Polyline plineuser = null;
                                var polylines = new List<Autodesk.AutoCAD.DatabaseServices.Polyline>();
                                // SelectLast gives the most recently added entity, and only an
                                // exact lightweight Polyline class match is taken as the path. If
                                // the last entity is something else, PlineId keeps its default and
                                // Alignment.Create fails, which the catch reports before
                                // returning.
                                PromptSelectionResult propmt = ed.SelectLast();
                                SelectionSet selection = propmt.Value;
                                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in selection.GetObjectIds())
                                {
                                    Autodesk.AutoCAD.DatabaseServices.DBObject obj = tr.GetObject(id, OpenMode.ForRead);
                                    if (obj.GetRXClass() == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.AutoCAD.DatabaseServices.Polyline)))
                                    {
                                        // The polyline is reopened by id, and its id becomes
                                        // PlineId for Alignment.Create.
                                        plineuser = tr.GetObject(obj.Id, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Polyline;

                                        polylines.Add(plineuser);

                                        polylineOptions.PlineId = plineuser.Id;
                                    }
                                }

                                string namealign = null;
                                // Blank names return inside the transaction without Commit and
                                // before IsOuterCnnClick is cleared, so pressing Create again
                                // retries with the flag still set.
                                if (OuterCAlignmentName.Text != "")
                                {
                                    namealign = OuterCAlignmentName.Text + DateTime.Now.Minute.ToString() + DateTime.Now.Second;
                                }
                                else
                                {
                                    MessageBox.Show("Please enter alignment name!");
                                    return;
                                }
                                // Inputs.profileviewName is set here, while the view created later
                                // builds its own name again from ProfileViewNameOC.
                                if (ProfileViewNameOC.Text != "")
                                {
                                    Inputs.profileviewName = ProfileViewNameOC.Text + DateTime.Now.Minute.ToString() + DateTime.Now.Second;
                                }
                                else
                                {
                                    MessageBox.Show("Please enter Profile view name!");
                                    return;
                                }
                                // get database layer, style and labelset exfrom the first alignment
                                string stylealignment = Inputs.firstAlign.StyleName;
                                string site = Inputs.firstAlign.SiteName;
                                string layer = Inputs.firstAlign.Layer;
                                string labelSetStyleName = (tr.GetObject(Inputs.labelsetId, OpenMode.ForRead) as AlignmentLabelSetStyle).Name;
                                // create the alignment
                                Autodesk.AutoCAD.DatabaseServices.ObjectId consAlignID = Autodesk.Civil.DatabaseServices.Alignment.Create(civildoc, polylineOptions, namealign, site, layer, stylealignment, labelSetStyleName);
                                // The new alignment is kept in Inputs.alignment_1, which the
                                // profile and label stages below use.
                                Inputs.alignment_1 = tr.GetObject(consAlignID, OpenMode.ForRead) as Alignment;
                                // Free curves join fixed pairs of entity ids: 1–2 for one curve;
                                // 1–2 and 2–3 for two; 1–2, 2–3 and 3–4 for three. Any other text
                                // adds no curve. A blank radius returns without Commit, so the
                                // alignment and any curves already added are not kept.
                                AlignmentEntityCollection sm = Inputs.alignment_1.Entities;
                                // the number of curves created depends on the value of noofcurves
                                if (NoOfCurvesOC.Text == "1")
                                {
                                    int pc1 = 1;
                                    int pc2 = 2;
                                    if (Radius1OC.Text != "")
                                    {
                                        Inputs.alignment_1.Entities.AddFreeCurve(pc1, pc2, System.Convert.ToDouble(Radius1OC.Text), CurveParamType.Radius, false, CurveType.Circular);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter radius!");
                                        return;
                                    }
                                }
                                if (NoOfCurvesOC.Text == "2")
                                {
                                    int pc1, pc2;
                                    pc1 = 1;
                                    pc2 = 2;
                                    if (Radius1OC.Text != "")
                                    {
                                        Inputs.alignment_1.Entities.AddFreeCurve(pc1, pc2, System.Convert.ToDouble(Radius1OC.Text), CurveParamType.Radius, false, CurveType.Circular);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter radius!");
                                        return;
                                    }
                                    int pc3, pc4;
                                    pc3 = 2;
                                    pc4 = 3;
                                    if (Radius2OC.Text != "")
                                    {
                                        Inputs.alignment_1.Entities.AddFreeCurve(pc3, pc4, System.Convert.ToDouble(Radius2OC.Text), CurveParamType.Radius, false, CurveType.Circular);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter radius!");
                                        return;
                                    }
                                }
                                if (NoOfCurvesOC.Text == "3")
                                {
                                    int pc1, pc2;
                                    pc1 = 1;
                                    pc2 = 2;
                                    if (Radius1OC.Text != "")
                                    {
                                        Inputs.alignment_1.Entities.AddFreeCurve(pc1, pc2, System.Convert.ToDouble(Radius1OC.Text), CurveParamType.Radius, false, CurveType.Circular);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter radius!");
                                        return;
                                    }
                                    int pc3, pc4;
                                    pc3 = 2;
                                    pc4 = 3;
                                    if (Radius2OC.Text != "")
                                    {
                                        Inputs.alignment_1.Entities.AddFreeCurve(pc3, pc4, System.Convert.ToDouble(Radius2OC.Text), CurveParamType.Radius, false, CurveType.Circular);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter radius!");
                                        return;
                                    }
                                    int pc5, pc6;
                                    pc5 = 3;
                                    pc6 = 4;
                                    if (Radius3OC.Text != "")
                                    {
                                        Inputs.alignment_1.Entities.AddFreeCurve(pc5, pc6, System.Convert.ToDouble(Radius3OC.Text), CurveParamType.Radius, false, CurveType.Circular);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Please enter radius!");
                                        return;
                                    }
                                }
                                // Commit keeps the alignment and its curves for the next stages.
                                tr.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // Handle the exception here, such as logging or displaying an error message
                                MessageBox.Show(ex.Message);
                                // Returning here also leaves IsOuterCnnClick set.
                                return;
                            }
                        }
                        // The next two transactions have no catch of their own, so a failure goes
                        // to the outer catch, which skips the remaining stages and the flag reset.
                        ProfileView Br_ConProfileView = null;
                        Autodesk.AutoCAD.DatabaseServices.ObjectId Br_profileviewID = Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
                        // create profile
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            // Requires Inputs.firstAlign to own a profile view; its bands are
                            // saved as a new band set style with a minute-second suffix and
                            // reused, together with its view style, for the new view.
                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection profileViewIds = Inputs.firstAlign.GetProfileViewIds();
                            Br_ConProfileView = tr.GetObject(profileViewIds[0], OpenMode.ForRead) as ProfileView;
                            ProfileViewBandSet profileViewBandSet = Br_ConProfileView.Bands;
                            Autodesk.AutoCAD.DatabaseServices.ObjectId bandSetStyleId = profileViewBandSet.SaveAsBandSetStyle("TrumphetPvSD" + DateTime.Now.Minute + DateTime.Now.Second);
                            string profileName = ProfileViewNameOC.Text + DateTime.Now.Minute + DateTime.Now.Second;
                            Autodesk.AutoCAD.DatabaseServices.ObjectId profileViewStyleId = Br_ConProfileView.StyleId;
                            // Inserted at Inputs.OCPVP, which SemiDirProfViewOC_Click stores.
                            Br_profileviewID = Autodesk.Civil.DatabaseServices.ProfileView.Create(Inputs.alignment_1.ObjectId, Inputs.OCPVP, profileName, bandSetStyleId, profileViewStyleId);

                            // get profile
                            Autodesk.AutoCAD.DatabaseServices.ObjectId layerId = Inputs.alignment_1.LayerId;
                            Autodesk.AutoCAD.DatabaseServices.ObjectId profileStyleId = civildoc.Styles.ProfileStyles[0];
                            Autodesk.AutoCAD.DatabaseServices.ObjectId profilelabelset = civildoc.Styles.LabelSetStyles.ProfileLabelSetStyles[0];
                            // The ground profile samples Inputs.tinSurface along the new
                            // alignment, using the drawing's first profile style and label set.
                            Autodesk.AutoCAD.DatabaseServices.ObjectId groundprofileId = Profile.CreateFromSurface("Ground Profile" + DateTime.Now.Minute + DateTime.Now.Second, Inputs.alignment_1.ObjectId, Inputs.tinSurface, layerId, profileStyleId, profilelabelset);
                            tr.GetObject(groundprofileId, OpenMode.ForRead);
                            tr.Commit();
                        }
                        // set the profile view elevation properties
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                        {
                            // Same range rule as the loop view: minimum -2, maximum copied from
                            // the first parent's view.
                            Autodesk.Civil.DatabaseServices.ProfileView profileview = trans.GetObject(Br_profileviewID, OpenMode.ForWrite) as ProfileView;
                            profileview.ElevationRangeMode = ElevationRangeType.UserSpecified;
                            profileview.ElevationMin = -2;
                            profileview.ElevationMax = Br_ConProfileView.ElevationMax;
                            ProfileViewBandSet profileViewBandSet = profileview.Bands;

                            // Create labels of P.V along the first align

                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignProfileIDs = firstAlign.GetProfileIds();
                            Station[] stationSetloop = firstAlign.GetStationSet(StationTypes.All, 1);
                            Vector2d vector = new Vector2d();
                            AlignmentLine crfirst = null;
                            double station1 = 0;
                            double offset1 = 0;
                            Point3dCollection alignIntPoint = new Point3dCollection();
                            firstAlign.IntersectWith(secondAlign, Intersect.OnBothOperands, alignIntPoint, System.IntPtr.Zero, System.IntPtr.Zero);
                            // alignIntPoint[0] requires the parents to intersect; otherwise the
                            // lookup throws and the outer catch reports it.
                            firstAlign.StationOffset(alignIntPoint[0].X, alignIntPoint[0].Y, ref station1, ref offset1);
                            foreach (AlignmentEntity entity in firstAlign.Entities)
                            {
                                if (entity.GetType().Name == "AlignmentLine")
                                {
                                    crfirst = entity as AlignmentLine;
                                    double stat = crfirst.StartStation;
                                    double enstat = crfirst.EndStation;
                                    if (stat < station1 && station1 < enstat)
                                    {
                                        Point2d StartPt = crfirst.StartPoint;
                                        vector = StartPt.GetVectorTo(crfirst.EndPoint);
                                    }
                                }
                            }
                            Profile firstProfile = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in alignProfileIDs)
                            {
                                Profile profile = trans.GetObject(id, OpenMode.ForRead) as Profile;
                                if (profile.ProfileType != ProfileType.FG)
                                {
                                    firstProfile = trans.GetObject(id, OpenMode.ForRead) as Profile;
                                }
                            }
                            // Create labels of P.V along the second align

                            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection SecondalignProfileIDs = secondAlign.GetProfileIds();
                            Station[] secondstationSetloop = secondAlign.GetStationSet(StationTypes.All, 1);
                            Vector2d vector2 = new Vector2d();
                            AlignmentLine secondliner = null;
                            double station2 = 0;
                            double offset2 = 0;
                            Point3dCollection alignIntPoint2 = new Point3dCollection();
                            secondAlign.IntersectWith(firstAlign, Intersect.OnBothOperands, alignIntPoint2, System.IntPtr.Zero, System.IntPtr.Zero);
                            secondAlign.StationOffset(alignIntPoint2[0].X, alignIntPoint2[0].Y, ref station2, ref offset2);

                            foreach (AlignmentEntity entity in secondAlign.Entities)
                            {
                                if (entity.GetType().Name == "AlignmentLine")
                                {
                                    secondliner = entity as AlignmentLine;
                                    double stat = secondliner.StartStation;
                                    double enstat = secondliner.EndStation;
                                    if (stat < station2 && station2 < enstat)
                                    {
                                        Point2d StartPt = secondliner.StartPoint;
                                        vector2 = StartPt.GetVectorTo(secondliner.EndPoint);
                                    }
                                }
                            }
                            Profile secondProfile = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in SecondalignProfileIDs)
                            {
                                Profile profile = trans.GetObject(id, OpenMode.ForRead) as Profile;
                                if (profile.ProfileType != ProfileType.FG)
                                {
                                    secondProfile = trans.GetObject(id, OpenMode.ForRead) as Profile;
                                }
                            }
                            // loop through the label styles and get the standard one
                            LabelStyleCollection labelStyles = civildoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles;

                            // Loop through the labelstyles and get the one called Standard.
                            LabelStyle labelStyle = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objectId in labelStyles)
                            {
                                if (trans.GetObject(objectId, OpenMode.ForRead).GetRXClass() == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(LabelStyle)) &&
                                           (trans.GetObject(objectId, OpenMode.ForRead) as LabelStyle).Name == "Standard")
                                {
                                    labelStyle = trans.GetObject(objectId, OpenMode.ForRead) as LabelStyle;
                                }
                            }

                            // If there's no standard LabelStyle then simply take the first layerstyle from the collection.
                            if (labelStyle == null)
                            {
                                labelStyle = trans.GetObject(labelStyles[0], OpenMode.ForRead) as LabelStyle;
                            }

                            // Get the markerstyle used in the labels.

                            MarkerStyleCollection mStyles = civildoc.Styles.MarkerStyles;

                            // Loop through each marker in the collection found.
                            MarkerStyle mStyle = null;
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objId in mStyles)
                            {
                                MarkerStyle m = trans.GetObject(objId, OpenMode.ForRead) as MarkerStyle;
                                if (m.Name.Contains("Basic Circle with Cross"))
                                {
                                    mStyle = m;
                                }
                            }

                            Inputs.alignment_1.GetStationSet(StationTypes.Superelevation);
                            // Errors in the label loop are reported, and the radio updates, Regen
                            // and Commit still run.
                            try
                            {

                                // loop through the entities and create the s-e labels
                                foreach (AlignmentEntity entity in Inputs.alignment_1.Entities)
                                {
                                    // Only tangent entities of the new alignment are tested for
                                    // labels.
                                    if (entity.GetType().Name == "AlignmentLine")
                                    {
                                        AlignmentLine line = entity as AlignmentLine;
                                        //calculate the direction of the alignment entity
                                        Point2d start_line = line.StartPoint;
                                        Vector2d vector1 = start_line.GetVectorTo(line.EndPoint);
                                        // Tangents parallel to the first parent are matched on
                                        // rounded X against its station set, with the label
                                        // elevation read straight from firstProfile.
                                        if (vector1.IsParallelTo(vector))
                                        {
                                            double st = line.StartStation;
                                            double end = line.EndStation;
                                            foreach (Station sta in stationSetloop)
                                            {
                                                double staRaw = sta.RawStation;
                                                Point2d stalocation = sta.Location;
                                                Point2d startlocation = line.StartPoint;
                                                Point2d endlocation = line.EndPoint;
                                                if (System.Math.Round(stalocation.X, 0) == System.Math.Round(startlocation.X, 0))
                                                {
                                                    double startElevation = firstProfile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staeleva0 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, st, startElevation);
                                                    trans.GetObject(staeleva0, OpenMode.ForRead);
                                                }
                                                if (System.Math.Round(stalocation.X, 0) == System.Math.Round(endlocation.X, 0))
                                                {
                                                    double endElevation = firstProfile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staeleva1 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, end, endElevation);
                                                    trans.GetObject(staeleva1, OpenMode.ForRead);
                                                }
                                            }
                                        }
                                        // Tangents parallel to the second parent are matched on
                                        // rounded Y, with secondProfile supplying the elevation.
                                        if (vector1.IsParallelTo(vector2))
                                        {
                                            double st = line.StartStation;
                                            double end = line.EndStation;
                                            foreach (Station sta in secondstationSetloop)
                                            {
                                                double staRaw = sta.RawStation;
                                                Point2d stalocation = sta.Location;
                                                Point2d startlocation = line.StartPoint;
                                                Point2d endlocation = line.EndPoint;
                                                if (System.Math.Round(stalocation.Y, 0) == System.Math.Round(startlocation.Y, 0))
                                                {
                                                    double startElevation = secondProfile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staeleva0 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, st, startElevation);
                                                    trans.GetObject(staeleva0, OpenMode.ForRead);
                                                }
                                                if (System.Math.Round(stalocation.Y, 0) == System.Math.Round(endlocation.Y, 0))
                                                {
                                                    double endElevation = secondProfile.ElevationAt(staRaw);
                                                    Autodesk.AutoCAD.DatabaseServices.ObjectId staeleva1 = Autodesk.Civil.DatabaseServices.StationElevationLabel.Create(profileview.ObjectId, labelStyle.ObjectId, mStyle.ObjectId, end, endElevation);
                                                    trans.GetObject(staeleva1, OpenMode.ForRead);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Handle the exception here, such as logging or displaying an error message
                                MessageBox.Show(ex.Message);
                            }
                            // disable the outer connection options based on selection
                            if (OC1.Checked == true)
                            {
                                if (OC2.Enabled == false)
                                {
                                    OC2.Enabled = false;
                                }
                                if (OC4.Enabled == false)
                                {
                                    OC4.Enabled = false;
                                }
                                if (OC3.Enabled == false)
                                {
                                    OC3.Enabled = false;
                                }
                                // The checked option's button is disabled so it cannot be picked
                                // again on this form; the nested tests leave the other buttons'
                                // state as it was. The constructor applies the same rule from the
                                // Inputs flags.
                                OC1.Enabled = false;
                            }
                            if (OC2.Checked == true)
                            {
                                if (OC1.Enabled == false)
                                {
                                    OC1.Enabled = false;
                                }
                                if (OC4.Enabled == false)
                                {
                                    OC4.Enabled = false;
                                }
                                if (OC3.Enabled == false)
                                {
                                    OC3.Enabled = false;
                                }
                                OC2.Enabled = false;
                            }
                            if (OC3.Checked == true)
                            {
                                if (OC1.Enabled == false)
                                {
                                    OC1.Enabled = false;
                                }
                                if (OC4.Enabled == false)
                                {
                                    OC4.Enabled = false;
                                }
                                if (OC2.Enabled == false)
                                {
                                    OC2.Enabled = false;
                                }
                                OC3.Enabled = false;
                            }
                            if (OC4.Checked == true)
                            {
                                if (OC1.Enabled == false)
                                {
                                    OC1.Enabled = false;
                                }
                                if (OC2.Enabled == false)
                                {
                                    OC2.Enabled = false;
                                }
                                if (OC3.Enabled == false)
                                {
                                    OC3.Enabled = false;
                                }
                                OC4.Enabled = false;
                            }

                            // Regen refreshes the display with the new view and labels before
                            // Commit.
                            ed.Regen();
                            trans.Commit();
                        }
                    }
                    // Cleared only when every stage has finished; early returns and exceptions
                    // leave it set.
                    Inputs.IsOuterCnnClick = false;
                }
            }
            catch (System.Exception ex)
            {
                // Handle the exception here, such as logging or displaying an error message
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Records a cancel for the next construction, re-enables all four options now, clears
        /// IsOuterCnnClick so OuterConn_Click ignores the next click, and closes. The OCxchecked
        /// flags keep their values.
        /// </summary>
        private void OuterCancel_Click(object sender, System.EventArgs e)
        {
            Inputs.OCcancel = true;
            OC1.Enabled = true;
            OC2.Enabled = true;
            OC3.Enabled = true;
            OC4.Enabled = true;
            Inputs.IsOuterCnnClick = false;
            Close();
        }
        /// <summary>
        /// Stores the picked point in Inputs.OCPVP, the insertion point of the outer connection's
        /// profile view.
        /// </summary>
        private void SemiDirProfViewOC_Click(object sender, System.EventArgs e)
        {
            // get user point to chose profileview point
            PromptPointOptions opt = new PromptPointOptions("Select point for profile view");
            Inputs.LPVper = ed.GetPoint(opt);
            Inputs.OCPVP = Inputs.LPVper.Value;
        }
        private void AllFourLoops_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// The radio-button and tab-page handlers attached in InitializeComponent have empty
        /// bodies; selections are read from Checked when Create runs.
        /// </summary>
        private void FirstLoop_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void SecndLoop_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void ThirdLoop_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void FourtLoop_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Empty handlers for the outer connection options; their state is read by
        /// OuterConnectionBtn_Click and OuterConn_Click.
        /// </summary>
        private void OC1_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void OC2_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void OC3_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void OC4_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void tabPageOuterCons_Click(object sender, System.EventArgs e)
        {
        }
        private void tabPageLoops_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Disposes the component container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out all controls with layout suspended, then attaches the handlers and
        /// the Load event. Radio groups follow the parent control: the loop buttons on
        /// tabPageLoops, the outer connection buttons on tabPageOuterCons, and radioButton3 and
        /// radioButton4 in groupBox6, so each set is exclusive on its own. TabPages holds
        /// tabPageLoops first, which makes index 0 the Loop's tab.
        /// </summary>
        private void InitializeComponent()
        {
            tabPageOuterCons = new TabPage();
            OuterCancel = new Button();
            OuterConn = new Button();
            OC4 = new RadioButton();
            OC2 = new RadioButton();
            OC3 = new RadioButton();
            OC1 = new RadioButton();
            groupBoxPVSEMI = new GroupBox();
            SemiDirProfViewOC = new Button();
            SRSSemiOC = new TextBox();
            label40 = new Label();
            MRSSemiOC = new TextBox();
            label41 = new Label();
            label45 = new Label();
            ProfileViewNameOC = new TextBox();
            groupBoxOuterConnection = new GroupBox();
            label46 = new Label();
            alignmentStyleOC = new ComboBox();
            label47 = new Label();
            OuterCAlignmentName = new TextBox();
            groupBoxSemiPara = new GroupBox();
            Radius1OC = new TextBox();
            label89 = new Label();
            NoOfCurvesOC = new TextBox();
            label86 = new Label();
            label87 = new Label();
            label88 = new Label();
            Radius2OC = new TextBox();
            Radius3OC = new TextBox();
            OuterConnectionBtn = new Button();
            tabPageLoops = new TabPage();
            FourtLoop = new RadioButton();
            SecndLoop = new RadioButton();
            ThirdLoop = new RadioButton();
            ClovCancel = new Button();
            CloverLeefCreateLoop = new Button();
            FirstLoop = new RadioButton();
            groupBox3 = new GroupBox();
            tabControl6 = new TabControl();
            tabPage1 = new TabPage();
            ClovALS = new ComboBox();
            label14 = new Label();
            ClovAS = new ComboBox();
            label15 = new Label();
            tabPage2 = new TabPage();
            ClovCBDCF = new CheckBox();
            groupBox4 = new GroupBox();
            ClovTBDSF = new TextBox();
            ClovBtnDCF = new Button();
            label17 = new Label();
            ClovSDS = new TextBox();
            tabPage3 = new TabPage();
            groupBox6 = new GroupBox();
            groupBox28 = new GroupBox();
            ClovSO = new TextBox();
            label18 = new Label();
            CovSI = new TextBox();
            label19 = new Label();
            ClovST = new ComboBox();
            label20 = new Label();
            ClovOODir = new ComboBox();
            ClovOIDir = new ComboBox();
            ClovBtbSelQ = new Button();
            ClovOU = new TextBox();
            label21 = new Label();
            ClovOI = new TextBox();
            label22 = new Label();
            label23 = new Label();
            ClovCGT = new ComboBox();
            ClovCR = new TextBox();
            label24 = new Label();
            ClovCOI = new TextBox();
            label25 = new Label();
            ClovCOU = new TextBox();
            radioButton3 = new RadioButton();
            label32 = new Label();
            radioButton4 = new RadioButton();
            tabPage5 = new TabPage();
            groupBox29 = new GroupBox();
            ClovBtnPV = new Button();
            ClovSRS = new TextBox();
            label33 = new Label();
            ClovMRS = new TextBox();
            label37 = new Label();
            label38 = new Label();
            ClovPVN = new TextBox();
            groupBox30 = new GroupBox();
            label39 = new Label();
            ClovLAN = new TextBox();
            TabPages = new TabControl();
            tabPageOuterCons.SuspendLayout();
            groupBoxPVSEMI.SuspendLayout();
            groupBoxOuterConnection.SuspendLayout();
            groupBoxSemiPara.SuspendLayout();
            tabPageLoops.SuspendLayout();
            groupBox3.SuspendLayout();
            tabControl6.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox4.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox28.SuspendLayout();
            tabPage5.SuspendLayout();
            groupBox29.SuspendLayout();
            groupBox30.SuspendLayout();
            TabPages.SuspendLayout();
            SuspendLayout();
            // 
            // tabPageOuterCons
            // 
            tabPageOuterCons.Controls.Add(OuterCancel);
            tabPageOuterCons.Controls.Add(OuterConn);
            tabPageOuterCons.Controls.Add(OC4);
            tabPageOuterCons.Controls.Add(OC2);
            tabPageOuterCons.Controls.Add(OC3);
            tabPageOuterCons.Controls.Add(OC1);
            tabPageOuterCons.Controls.Add(groupBoxPVSEMI);
            tabPageOuterCons.Controls.Add(groupBoxOuterConnection);
            tabPageOuterCons.Controls.Add(groupBoxSemiPara);
            tabPageOuterCons.Controls.Add(OuterConnectionBtn);
            tabPageOuterCons.Location = new System.Drawing.Point(4, 24);
            tabPageOuterCons.Margin = new Padding(4, 3, 4, 3);
            tabPageOuterCons.Name = "tabPageOuterCons";
            tabPageOuterCons.Padding = new Padding(4, 3, 4, 3);
            tabPageOuterCons.Size = new System.Drawing.Size(412, 655);
            tabPageOuterCons.TabIndex = 2;
            tabPageOuterCons.Text = "Outer Connection's";
            tabPageOuterCons.UseVisualStyleBackColor = true;
            tabPageOuterCons.Click += tabPageOuterCons_Click;
            // 
            // OuterCancel
            // 
            OuterCancel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            OuterCancel.Location = new System.Drawing.Point(316, 614);
            OuterCancel.Margin = new Padding(2);
            OuterCancel.Name = "OuterCancel";
            OuterCancel.Size = new System.Drawing.Size(75, 30);
            OuterCancel.TabIndex = 41;
            OuterCancel.Text = "Cancel";
            OuterCancel.UseVisualStyleBackColor = true;
            OuterCancel.Click += OuterCancel_Click;
            // 
            // OuterConn
            // 
            OuterConn.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            OuterConn.Location = new System.Drawing.Point(233, 614);
            OuterConn.Margin = new Padding(2);
            OuterConn.Name = "OuterConn";
            OuterConn.Size = new System.Drawing.Size(75, 30);
            OuterConn.TabIndex = 40;
            OuterConn.Text = "Create";
            OuterConn.UseVisualStyleBackColor = true;
            OuterConn.Click += OuterConn_Click;
            // 
            // OC4
            // 
            OC4.AutoSize = true;
            OC4.Location = new System.Drawing.Point(243, 36);
            OC4.Margin = new Padding(4, 3, 4, 3);
            OC4.Name = "OC4";
            OC4.Size = new System.Drawing.Size(126, 19);
            OC4.TabIndex = 39;
            OC4.TabStop = true;
            OC4.Text = "Outer Conection 4";
            OC4.UseVisualStyleBackColor = true;
            OC4.CheckedChanged += OC4_CheckedChanged;
            // 
            // OC2
            // 
            OC2.AutoSize = true;
            OC2.Location = new System.Drawing.Point(243, 7);
            OC2.Margin = new Padding(4, 3, 4, 3);
            OC2.Name = "OC2";
            OC2.Size = new System.Drawing.Size(126, 19);
            OC2.TabIndex = 37;
            OC2.TabStop = true;
            OC2.Text = "Outer Conection 2";
            OC2.UseVisualStyleBackColor = true;
            OC2.CheckedChanged += OC2_CheckedChanged;
            // 
            // OC3
            // 
            OC3.AutoSize = true;
            OC3.Location = new System.Drawing.Point(26, 36);
            OC3.Margin = new Padding(4, 3, 4, 3);
            OC3.Name = "OC3";
            OC3.Size = new System.Drawing.Size(126, 19);
            OC3.TabIndex = 38;
            OC3.TabStop = true;
            OC3.Text = "Outer Conection 3";
            OC3.UseVisualStyleBackColor = true;
            OC3.CheckedChanged += OC3_CheckedChanged;
            // 
            // OC1
            // 
            OC1.AutoSize = true;
            OC1.Location = new System.Drawing.Point(26, 7);
            OC1.Margin = new Padding(4, 3, 4, 3);
            OC1.Name = "OC1";
            OC1.Size = new System.Drawing.Size(126, 19);
            OC1.TabIndex = 36;
            OC1.TabStop = true;
            OC1.Text = "Outer Conection 1";
            OC1.UseVisualStyleBackColor = true;
            OC1.CheckedChanged += OC1_CheckedChanged;
            // 
            // groupBoxPVSEMI
            // 
            groupBoxPVSEMI.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBoxPVSEMI.Controls.Add(SemiDirProfViewOC);
            groupBoxPVSEMI.Controls.Add(SRSSemiOC);
            groupBoxPVSEMI.Controls.Add(label40);
            groupBoxPVSEMI.Controls.Add(MRSSemiOC);
            groupBoxPVSEMI.Controls.Add(label41);
            groupBoxPVSEMI.Controls.Add(label45);
            groupBoxPVSEMI.Controls.Add(ProfileViewNameOC);
            groupBoxPVSEMI.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxPVSEMI.Location = new System.Drawing.Point(15, 402);
            groupBoxPVSEMI.Margin = new Padding(4, 3, 4, 3);
            groupBoxPVSEMI.Name = "groupBoxPVSEMI";
            groupBoxPVSEMI.Padding = new Padding(4, 3, 4, 3);
            groupBoxPVSEMI.Size = new System.Drawing.Size(382, 180);
            groupBoxPVSEMI.TabIndex = 35;
            groupBoxPVSEMI.TabStop = false;
            groupBoxPVSEMI.Text = "Profile View";
            // 
            // SemiDirProfViewOC
            // 
            SemiDirProfViewOC.BackColor = System.Drawing.Color.Gainsboro;
            SemiDirProfViewOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SemiDirProfViewOC.Location = new System.Drawing.Point(15, 84);
            SemiDirProfViewOC.Margin = new Padding(2);
            SemiDirProfViewOC.Name = "SemiDirProfViewOC";
            SemiDirProfViewOC.Size = new System.Drawing.Size(348, 30);
            SemiDirProfViewOC.TabIndex = 41;
            SemiDirProfViewOC.Text = "Select position for Profile View";
            SemiDirProfViewOC.UseVisualStyleBackColor = false;
            SemiDirProfViewOC.Click += SemiDirProfViewOC_Click;
            // 
            // SRSSemiOC
            // 
            SRSSemiOC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SRSSemiOC.Location = new System.Drawing.Point(218, 149);
            SRSSemiOC.Margin = new Padding(2);
            SRSSemiOC.Name = "SRSSemiOC";
            SRSSemiOC.Size = new System.Drawing.Size(143, 22);
            SRSSemiOC.TabIndex = 40;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label40.Location = new System.Drawing.Point(218, 132);
            label40.Margin = new Padding(2, 0, 2, 0);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(123, 13);
            label40.TabIndex = 39;
            label40.Text = "Secondary Road Slope :";
            // 
            // MRSSemiOC
            // 
            MRSSemiOC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MRSSemiOC.Location = new System.Drawing.Point(14, 149);
            MRSSemiOC.Margin = new Padding(2);
            MRSSemiOC.Name = "MRSSemiOC";
            MRSSemiOC.Size = new System.Drawing.Size(143, 22);
            MRSSemiOC.TabIndex = 38;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label41.Location = new System.Drawing.Point(15, 132);
            label41.Margin = new Padding(2, 0, 2, 0);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(95, 13);
            label41.TabIndex = 37;
            label41.Text = "Main Road Slope :";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label45.Location = new System.Drawing.Point(10, 25);
            label45.Margin = new Padding(2, 0, 2, 0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(99, 13);
            label45.TabIndex = 25;
            label45.Text = "Profile View Name :";
            // 
            // ProfileViewNameOC
            // 
            ProfileViewNameOC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ProfileViewNameOC.Location = new System.Drawing.Point(14, 43);
            ProfileViewNameOC.Margin = new Padding(2);
            ProfileViewNameOC.Name = "ProfileViewNameOC";
            ProfileViewNameOC.Size = new System.Drawing.Size(348, 22);
            ProfileViewNameOC.TabIndex = 26;
            // 
            // groupBoxOuterConnection
            // 
            groupBoxOuterConnection.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBoxOuterConnection.Controls.Add(label46);
            groupBoxOuterConnection.Controls.Add(alignmentStyleOC);
            groupBoxOuterConnection.Controls.Add(label47);
            groupBoxOuterConnection.Controls.Add(OuterCAlignmentName);
            groupBoxOuterConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxOuterConnection.Location = new System.Drawing.Point(15, 108);
            groupBoxOuterConnection.Margin = new Padding(4, 3, 4, 3);
            groupBoxOuterConnection.Name = "groupBoxOuterConnection";
            groupBoxOuterConnection.Padding = new Padding(4, 3, 4, 3);
            groupBoxOuterConnection.Size = new System.Drawing.Size(382, 126);
            groupBoxOuterConnection.TabIndex = 34;
            groupBoxOuterConnection.TabStop = false;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label46.Location = new System.Drawing.Point(12, 61);
            label46.Margin = new Padding(2, 0, 2, 0);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(83, 13);
            label46.TabIndex = 36;
            label46.Text = "Alignment style :";
            // 
            // alignmentStyleOC
            // 
            alignmentStyleOC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            alignmentStyleOC.FormattingEnabled = true;
            alignmentStyleOC.IntegralHeight = false;
            alignmentStyleOC.Location = new System.Drawing.Point(15, 90);
            alignmentStyleOC.Margin = new Padding(2);
            alignmentStyleOC.Name = "alignmentStyleOC";
            alignmentStyleOC.Size = new System.Drawing.Size(359, 22);
            alignmentStyleOC.TabIndex = 35;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label47.Location = new System.Drawing.Point(12, 12);
            label47.Margin = new Padding(4, 0, 4, 0);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(90, 13);
            label47.TabIndex = 34;
            label47.Text = "Alignment Name :";
            // 
            // OuterCAlignmentName
            // 
            OuterCAlignmentName.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            OuterCAlignmentName.Location = new System.Drawing.Point(15, 30);
            OuterCAlignmentName.Margin = new Padding(4, 3, 4, 3);
            OuterCAlignmentName.Name = "OuterCAlignmentName";
            OuterCAlignmentName.Size = new System.Drawing.Size(359, 22);
            OuterCAlignmentName.TabIndex = 33;
            // 
            // groupBoxSemiPara
            // 
            groupBoxSemiPara.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBoxSemiPara.Controls.Add(Radius1OC);
            groupBoxSemiPara.Controls.Add(label89);
            groupBoxSemiPara.Controls.Add(NoOfCurvesOC);
            groupBoxSemiPara.Controls.Add(label86);
            groupBoxSemiPara.Controls.Add(label87);
            groupBoxSemiPara.Controls.Add(label88);
            groupBoxSemiPara.Controls.Add(Radius2OC);
            groupBoxSemiPara.Controls.Add(Radius3OC);
            groupBoxSemiPara.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxSemiPara.Location = new System.Drawing.Point(15, 241);
            groupBoxSemiPara.Margin = new Padding(4, 3, 4, 3);
            groupBoxSemiPara.Name = "groupBoxSemiPara";
            groupBoxSemiPara.Padding = new Padding(4, 3, 4, 3);
            groupBoxSemiPara.Size = new System.Drawing.Size(382, 143);
            groupBoxSemiPara.TabIndex = 31;
            groupBoxSemiPara.TabStop = false;
            groupBoxSemiPara.Text = "Parameters for Outer Connection";
            // 
            // Radius1OC
            // 
            Radius1OC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Radius1OC.Location = new System.Drawing.Point(200, 44);
            Radius1OC.Margin = new Padding(4, 3, 4, 3);
            Radius1OC.Name = "Radius1OC";
            Radius1OC.Size = new System.Drawing.Size(108, 22);
            Radius1OC.TabIndex = 25;
            // 
            // label89
            // 
            label89.AutoSize = true;
            label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label89.Location = new System.Drawing.Point(196, 25);
            label89.Margin = new Padding(4, 0, 4, 0);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(96, 13);
            label89.TabIndex = 26;
            label89.Text = "First Curve Radius:";
            // 
            // NoOfCurvesOC
            // 
            NoOfCurvesOC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NoOfCurvesOC.Location = new System.Drawing.Point(15, 44);
            NoOfCurvesOC.Margin = new Padding(4, 3, 4, 3);
            NoOfCurvesOC.Name = "NoOfCurvesOC";
            NoOfCurvesOC.Size = new System.Drawing.Size(108, 22);
            NoOfCurvesOC.TabIndex = 22;
            // 
            // label86
            // 
            label86.AutoSize = true;
            label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label86.Location = new System.Drawing.Point(12, 25);
            label86.Margin = new Padding(4, 0, 4, 0);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(75, 13);
            label86.TabIndex = 21;
            label86.Text = "No of Curves :";
            // 
            // label87
            // 
            label87.AutoSize = true;
            label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label87.Location = new System.Drawing.Point(196, 83);
            label87.Margin = new Padding(4, 0, 4, 0);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(101, 13);
            label87.TabIndex = 20;
            label87.Text = "Third Curve Radius:";
            // 
            // label88
            // 
            label88.AutoSize = true;
            label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label88.Location = new System.Drawing.Point(12, 83);
            label88.Margin = new Padding(4, 0, 4, 0);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(114, 13);
            label88.TabIndex = 19;
            label88.Text = "Second Curve Radius:";
            // 
            // Radius2OC
            // 
            Radius2OC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Radius2OC.Location = new System.Drawing.Point(15, 102);
            Radius2OC.Margin = new Padding(4, 3, 4, 3);
            Radius2OC.Name = "Radius2OC";
            Radius2OC.Size = new System.Drawing.Size(108, 22);
            Radius2OC.TabIndex = 16;
            // 
            // Radius3OC
            // 
            Radius3OC.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Radius3OC.Location = new System.Drawing.Point(200, 102);
            Radius3OC.Margin = new Padding(4, 3, 4, 3);
            Radius3OC.Name = "Radius3OC";
            Radius3OC.Size = new System.Drawing.Size(108, 22);
            Radius3OC.TabIndex = 17;
            // 
            // OuterConnectionBtn
            // 
            OuterConnectionBtn.Location = new System.Drawing.Point(26, 75);
            OuterConnectionBtn.Margin = new Padding(4, 3, 4, 3);
            OuterConnectionBtn.Name = "OuterConnectionBtn";
            OuterConnectionBtn.Size = new System.Drawing.Size(359, 27);
            OuterConnectionBtn.TabIndex = 30;
            OuterConnectionBtn.Text = "Draw path for Outer Connection alignment ";
            OuterConnectionBtn.UseVisualStyleBackColor = true;
            OuterConnectionBtn.Click += OuterConnectionBtn_Click;
            // 
            // tabPageLoops
            // 
            tabPageLoops.Controls.Add(FourtLoop);
            tabPageLoops.Controls.Add(SecndLoop);
            tabPageLoops.Controls.Add(ThirdLoop);
            tabPageLoops.Controls.Add(ClovCancel);
            tabPageLoops.Controls.Add(CloverLeefCreateLoop);
            tabPageLoops.Controls.Add(FirstLoop);
            tabPageLoops.Controls.Add(groupBox3);
            tabPageLoops.Location = new System.Drawing.Point(4, 24);
            tabPageLoops.Margin = new Padding(4, 3, 4, 3);
            tabPageLoops.Name = "tabPageLoops";
            tabPageLoops.Padding = new Padding(4, 3, 4, 3);
            tabPageLoops.Size = new System.Drawing.Size(412, 655);
            tabPageLoops.TabIndex = 1;
            tabPageLoops.Text = "Loop's";
            tabPageLoops.UseVisualStyleBackColor = true;
            tabPageLoops.Click += tabPageLoops_Click;
            // 
            // FourtLoop
            // 
            FourtLoop.AutoSize = true;
            FourtLoop.Location = new System.Drawing.Point(210, 38);
            FourtLoop.Margin = new Padding(4, 3, 4, 3);
            FourtLoop.Name = "FourtLoop";
            FourtLoop.Size = new System.Drawing.Size(62, 19);
            FourtLoop.TabIndex = 32;
            FourtLoop.TabStop = true;
            FourtLoop.Text = "Loop 4";
            FourtLoop.UseVisualStyleBackColor = true;
            FourtLoop.CheckedChanged += FourtLoop_CheckedChanged;
            // 
            // SecndLoop
            // 
            SecndLoop.AutoSize = true;
            SecndLoop.Location = new System.Drawing.Point(210, 8);
            SecndLoop.Margin = new Padding(4, 3, 4, 3);
            SecndLoop.Name = "SecndLoop";
            SecndLoop.Size = new System.Drawing.Size(62, 19);
            SecndLoop.TabIndex = 20;
            SecndLoop.TabStop = true;
            SecndLoop.Text = "Loop 2";
            SecndLoop.UseVisualStyleBackColor = true;
            SecndLoop.CheckedChanged += SecndLoop_CheckedChanged;
            // 
            // ThirdLoop
            // 
            ThirdLoop.AutoSize = true;
            ThirdLoop.Location = new System.Drawing.Point(13, 38);
            ThirdLoop.Margin = new Padding(4, 3, 4, 3);
            ThirdLoop.Name = "ThirdLoop";
            ThirdLoop.Size = new System.Drawing.Size(62, 19);
            ThirdLoop.TabIndex = 31;
            ThirdLoop.TabStop = true;
            ThirdLoop.Text = "Loop 3";
            ThirdLoop.UseVisualStyleBackColor = true;
            ThirdLoop.CheckedChanged += ThirdLoop_CheckedChanged;
            // 
            // ClovCancel
            // 
            ClovCancel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            ClovCancel.Location = new System.Drawing.Point(312, 614);
            ClovCancel.Margin = new Padding(2);
            ClovCancel.Name = "ClovCancel";
            ClovCancel.Size = new System.Drawing.Size(75, 30);
            ClovCancel.TabIndex = 18;
            ClovCancel.Text = "Cancel";
            ClovCancel.UseVisualStyleBackColor = true;
            ClovCancel.Click += ClovCancel_Click;
            // 
            // CloverLeefCreateLoop
            // 
            CloverLeefCreateLoop.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            CloverLeefCreateLoop.Location = new System.Drawing.Point(232, 614);
            CloverLeefCreateLoop.Margin = new Padding(2);
            CloverLeefCreateLoop.Name = "CloverLeefCreateLoop";
            CloverLeefCreateLoop.Size = new System.Drawing.Size(75, 30);
            CloverLeefCreateLoop.TabIndex = 17;
            CloverLeefCreateLoop.Text = "Create";
            CloverLeefCreateLoop.UseVisualStyleBackColor = true;
            CloverLeefCreateLoop.Click += CloverLeefCreateLoop_Click;
            // 
            // FirstLoop
            // 
            FirstLoop.AutoSize = true;
            FirstLoop.Location = new System.Drawing.Point(13, 8);
            FirstLoop.Margin = new Padding(4, 3, 4, 3);
            FirstLoop.Name = "FirstLoop";
            FirstLoop.Size = new System.Drawing.Size(62, 19);
            FirstLoop.TabIndex = 19;
            FirstLoop.TabStop = true;
            FirstLoop.Text = "Loop 1";
            FirstLoop.UseVisualStyleBackColor = true;
            FirstLoop.CheckedChanged += FirstLoop_CheckedChanged;
            // 
            // groupBox3
            // 
            groupBox3.BackColor = System.Drawing.Color.Transparent;
            groupBox3.Controls.Add(tabControl6);
            groupBox3.Controls.Add(groupBox30);
            groupBox3.Location = new System.Drawing.Point(10, 73);
            groupBox3.Margin = new Padding(4, 3, 4, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4, 3, 4, 3);
            groupBox3.Size = new System.Drawing.Size(394, 522);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            // 
            // tabControl6
            // 
            tabControl6.Controls.Add(tabPage1);
            tabControl6.Controls.Add(tabPage2);
            tabControl6.Controls.Add(tabPage3);
            tabControl6.Controls.Add(tabPage5);
            tabControl6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tabControl6.Location = new System.Drawing.Point(4, 85);
            tabControl6.Margin = new Padding(4, 3, 4, 3);
            tabControl6.Name = "tabControl6";
            tabControl6.SelectedIndex = 0;
            tabControl6.Size = new System.Drawing.Size(384, 422);
            tabControl6.TabIndex = 30;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(ClovALS);
            tabPage1.Controls.Add(label14);
            tabPage1.Controls.Add(ClovAS);
            tabPage1.Controls.Add(label15);
            tabPage1.Location = new System.Drawing.Point(4, 23);
            tabPage1.Margin = new Padding(4, 3, 4, 3);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(4, 3, 4, 3);
            tabPage1.Size = new System.Drawing.Size(376, 395);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "General";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // ClovALS
            // 
            ClovALS.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovALS.FormattingEnabled = true;
            ClovALS.IntegralHeight = false;
            ClovALS.Location = new System.Drawing.Point(9, 153);
            ClovALS.Margin = new Padding(2);
            ClovALS.Name = "ClovALS";
            ClovALS.Size = new System.Drawing.Size(358, 22);
            ClovALS.TabIndex = 29;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label14.Location = new System.Drawing.Point(6, 126);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(104, 13);
            label14.TabIndex = 30;
            label14.Text = "Alignment LabelSet :";
            // 
            // ClovAS
            // 
            ClovAS.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovAS.FormattingEnabled = true;
            ClovAS.IntegralHeight = false;
            ClovAS.Location = new System.Drawing.Point(9, 68);
            ClovAS.Margin = new Padding(2);
            ClovAS.Name = "ClovAS";
            ClovAS.Size = new System.Drawing.Size(358, 22);
            ClovAS.TabIndex = 27;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label15.Location = new System.Drawing.Point(6, 39);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(83, 13);
            label15.TabIndex = 28;
            label15.Text = "Alignment style :";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(ClovCBDCF);
            tabPage2.Controls.Add(groupBox4);
            tabPage2.Controls.Add(label17);
            tabPage2.Controls.Add(ClovSDS);
            tabPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabPage2.Location = new System.Drawing.Point(4, 23);
            tabPage2.Margin = new Padding(4, 3, 4, 3);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(4, 3, 4, 3);
            tabPage2.Size = new System.Drawing.Size(376, 395);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Design Criteria";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // ClovCBDCF
            // 
            ClovCBDCF.AutoSize = true;
            ClovCBDCF.Location = new System.Drawing.Point(7, 85);
            ClovCBDCF.Margin = new Padding(4, 3, 4, 3);
            ClovCBDCF.Name = "ClovCBDCF";
            ClovCBDCF.Size = new System.Drawing.Size(141, 17);
            ClovCBDCF.TabIndex = 41;
            ClovCBDCF.Text = "Use a design criteria file:";
            ClovCBDCF.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(ClovTBDSF);
            groupBox4.Controls.Add(ClovBtnDCF);
            groupBox4.Location = new System.Drawing.Point(7, 100);
            groupBox4.Margin = new Padding(4, 3, 4, 3);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(4, 3, 4, 3);
            groupBox4.Size = new System.Drawing.Size(363, 65);
            groupBox4.TabIndex = 42;
            groupBox4.TabStop = false;
            // 
            // ClovTBDSF
            // 
            ClovTBDSF.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovTBDSF.Location = new System.Drawing.Point(7, 22);
            ClovTBDSF.Margin = new Padding(4, 3, 4, 3);
            ClovTBDSF.Name = "ClovTBDSF";
            ClovTBDSF.Size = new System.Drawing.Size(313, 21);
            ClovTBDSF.TabIndex = 37;
            // 
            // ClovBtnDCF
            // 
            ClovBtnDCF.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovBtnDCF.Location = new System.Drawing.Point(324, 22);
            ClovBtnDCF.Margin = new Padding(4, 3, 4, 3);
            ClovBtnDCF.Name = "ClovBtnDCF";
            ClovBtnDCF.RightToLeft = RightToLeft.Yes;
            ClovBtnDCF.Size = new System.Drawing.Size(33, 27);
            ClovBtnDCF.TabIndex = 36;
            ClovBtnDCF.Text = "...";
            ClovBtnDCF.UseVisualStyleBackColor = true;
            ClovBtnDCF.Click += ClovBtnDCF_Click;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(7, 24);
            label17.Margin = new Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(112, 13);
            label17.TabIndex = 40;
            label17.Text = "Starting design speed:";
            // 
            // ClovSDS
            // 
            ClovSDS.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovSDS.Location = new System.Drawing.Point(10, 43);
            ClovSDS.Margin = new Padding(4, 3, 4, 3);
            ClovSDS.Name = "ClovSDS";
            ClovSDS.Size = new System.Drawing.Size(317, 21);
            ClovSDS.TabIndex = 39;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(groupBox6);
            tabPage3.Location = new System.Drawing.Point(4, 23);
            tabPage3.Margin = new Padding(4, 3, 4, 3);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(4, 3, 4, 3);
            tabPage3.Size = new System.Drawing.Size(376, 395);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Parameters";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox6.Controls.Add(groupBox28);
            groupBox6.Controls.Add(ClovOODir);
            groupBox6.Controls.Add(ClovOIDir);
            groupBox6.Controls.Add(ClovBtbSelQ);
            groupBox6.Controls.Add(ClovOU);
            groupBox6.Controls.Add(label21);
            groupBox6.Controls.Add(ClovOI);
            groupBox6.Controls.Add(label22);
            groupBox6.Controls.Add(label23);
            groupBox6.Controls.Add(ClovCGT);
            groupBox6.Controls.Add(ClovCR);
            groupBox6.Controls.Add(label24);
            groupBox6.Controls.Add(ClovCOI);
            groupBox6.Controls.Add(label25);
            groupBox6.Controls.Add(ClovCOU);
            groupBox6.Controls.Add(radioButton3);
            groupBox6.Controls.Add(label32);
            groupBox6.Controls.Add(radioButton4);
            groupBox6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox6.Location = new System.Drawing.Point(7, 7);
            groupBox6.Margin = new Padding(4, 3, 4, 3);
            groupBox6.Name = "groupBox6";
            groupBox6.Padding = new Padding(4, 3, 4, 3);
            groupBox6.Size = new System.Drawing.Size(365, 392);
            groupBox6.TabIndex = 36;
            groupBox6.TabStop = false;
            groupBox6.Text = "Design parameters for Loop";
            // 
            // groupBox28
            // 
            groupBox28.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox28.Controls.Add(ClovSO);
            groupBox28.Controls.Add(label18);
            groupBox28.Controls.Add(CovSI);
            groupBox28.Controls.Add(label19);
            groupBox28.Controls.Add(ClovST);
            groupBox28.Controls.Add(label20);
            groupBox28.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox28.Location = new System.Drawing.Point(1, 241);
            groupBox28.Margin = new Padding(4, 3, 4, 3);
            groupBox28.Name = "groupBox28";
            groupBox28.Padding = new Padding(4, 3, 4, 3);
            groupBox28.Size = new System.Drawing.Size(365, 147);
            groupBox28.TabIndex = 43;
            groupBox28.TabStop = false;
            groupBox28.Text = "Spiral Parameters";
            // 
            // ClovSO
            // 
            ClovSO.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovSO.Location = new System.Drawing.Point(209, 107);
            ClovSO.Margin = new Padding(2);
            ClovSO.Name = "ClovSO";
            ClovSO.Size = new System.Drawing.Size(143, 22);
            ClovSO.TabIndex = 32;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label18.Location = new System.Drawing.Point(206, 88);
            label18.Margin = new Padding(2, 0, 2, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(59, 13);
            label18.TabIndex = 31;
            label18.Text = "Spiral Out :";
            // 
            // CovSI
            // 
            CovSI.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CovSI.Location = new System.Drawing.Point(7, 107);
            CovSI.Margin = new Padding(2);
            CovSI.Name = "CovSI";
            CovSI.Size = new System.Drawing.Size(143, 22);
            CovSI.TabIndex = 30;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label19.Location = new System.Drawing.Point(7, 88);
            label19.Margin = new Padding(2, 0, 2, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(51, 13);
            label19.TabIndex = 29;
            label19.Text = "Spiral In :";
            // 
            // ClovST
            // 
            ClovST.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovST.FormattingEnabled = true;
            ClovST.IntegralHeight = false;
            ClovST.Location = new System.Drawing.Point(10, 53);
            ClovST.Margin = new Padding(2);
            ClovST.Name = "ClovST";
            ClovST.Size = new System.Drawing.Size(341, 22);
            ClovST.TabIndex = 27;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label20.Location = new System.Drawing.Point(8, 33);
            label20.Margin = new Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(62, 13);
            label20.TabIndex = 28;
            label20.Text = "Spiral type :";
            // 
            // ClovOODir
            // 
            ClovOODir.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovOODir.FormattingEnabled = true;
            ClovOODir.ItemHeight = 14;
            ClovOODir.Location = new System.Drawing.Point(284, 153);
            ClovOODir.Margin = new Padding(2);
            ClovOODir.Name = "ClovOODir";
            ClovOODir.Size = new System.Drawing.Size(68, 22);
            ClovOODir.TabIndex = 33;
            // 
            // ClovOIDir
            // 
            ClovOIDir.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovOIDir.FormattingEnabled = true;
            ClovOIDir.ItemHeight = 14;
            ClovOIDir.Location = new System.Drawing.Point(85, 156);
            ClovOIDir.Margin = new Padding(2);
            ClovOIDir.Name = "ClovOIDir";
            ClovOIDir.Size = new System.Drawing.Size(68, 22);
            ClovOIDir.TabIndex = 32;
            // 
            // ClovBtbSelQ
            // 
            ClovBtbSelQ.BackColor = System.Drawing.Color.Gainsboro;
            ClovBtbSelQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovBtbSelQ.Location = new System.Drawing.Point(206, 96);
            ClovBtbSelQ.Margin = new Padding(2);
            ClovBtbSelQ.Name = "ClovBtbSelQ";
            ClovBtbSelQ.Size = new System.Drawing.Size(144, 25);
            ClovBtbSelQ.TabIndex = 0;
            ClovBtbSelQ.Text = "Select Quadrant";
            ClovBtbSelQ.UseVisualStyleBackColor = false;
            ClovBtbSelQ.Click += ClovBtbSelQ_Click;
            // 
            // ClovOU
            // 
            ClovOU.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovOU.Location = new System.Drawing.Point(205, 153);
            ClovOU.Margin = new Padding(2);
            ClovOU.Name = "ClovOU";
            ClovOU.Size = new System.Drawing.Size(73, 22);
            ClovOU.TabIndex = 30;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label21.Location = new System.Drawing.Point(206, 134);
            label21.Margin = new Padding(2, 0, 2, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(59, 13);
            label21.TabIndex = 29;
            label21.Text = "Offset out :";
            // 
            // ClovOI
            // 
            ClovOI.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovOI.Location = new System.Drawing.Point(7, 156);
            ClovOI.Margin = new Padding(2);
            ClovOI.Name = "ClovOI";
            ClovOI.Size = new System.Drawing.Size(73, 22);
            ClovOI.TabIndex = 28;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label22.Location = new System.Drawing.Point(7, 134);
            label22.Margin = new Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(53, 13);
            label22.TabIndex = 27;
            label22.Text = "Offset In :";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label23.Location = new System.Drawing.Point(7, 31);
            label23.Margin = new Padding(2, 0, 2, 0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(94, 13);
            label23.TabIndex = 8;
            label23.Text = "Curve group type :";
            // 
            // ClovCGT
            // 
            ClovCGT.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovCGT.FormattingEnabled = true;
            ClovCGT.ItemHeight = 14;
            ClovCGT.Location = new System.Drawing.Point(7, 54);
            ClovCGT.Margin = new Padding(2);
            ClovCGT.Name = "ClovCGT";
            ClovCGT.Size = new System.Drawing.Size(345, 22);
            ClovCGT.TabIndex = 11;
            // 
            // ClovCR
            // 
            ClovCR.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovCR.Location = new System.Drawing.Point(7, 104);
            ClovCR.Margin = new Padding(2);
            ClovCR.Name = "ClovCR";
            ClovCR.Size = new System.Drawing.Size(143, 22);
            ClovCR.TabIndex = 17;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label24.Location = new System.Drawing.Point(7, 87);
            label24.Margin = new Padding(2, 0, 2, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(77, 13);
            label24.TabIndex = 5;
            label24.Text = "Curve Radius :";
            // 
            // ClovCOI
            // 
            ClovCOI.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovCOI.Location = new System.Drawing.Point(7, 208);
            ClovCOI.Margin = new Padding(2);
            ClovCOI.Name = "ClovCOI";
            ClovCOI.Size = new System.Drawing.Size(143, 22);
            ClovCOI.TabIndex = 20;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label25.Location = new System.Drawing.Point(8, 187);
            label25.Margin = new Padding(2, 0, 2, 0);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(119, 13);
            label25.TabIndex = 19;
            label25.Text = "Connection Overlap In :";
            // 
            // ClovCOU
            // 
            ClovCOU.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovCOU.Location = new System.Drawing.Point(209, 208);
            ClovCOU.Margin = new Padding(2);
            ClovCOU.Name = "ClovCOU";
            ClovCOU.Size = new System.Drawing.Size(143, 22);
            ClovCOU.TabIndex = 3;
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            radioButton3.Location = new System.Drawing.Point(10, 241);
            radioButton3.Margin = new Padding(2);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(105, 17);
            radioButton3.TabIndex = 12;
            radioButton3.TabStop = true;
            radioButton3.Text = "Greater than 180";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label32.Location = new System.Drawing.Point(206, 187);
            label32.Margin = new Padding(2, 0, 2, 0);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(127, 13);
            label32.TabIndex = 10;
            label32.Text = "Connection Overlap Out :";
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Enabled = false;
            radioButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            radioButton4.Location = new System.Drawing.Point(209, 241);
            radioButton4.Margin = new Padding(2);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(92, 17);
            radioButton4.TabIndex = 13;
            radioButton4.TabStop = true;
            radioButton4.Text = "Less than 180";
            radioButton4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(groupBox29);
            tabPage5.Location = new System.Drawing.Point(4, 23);
            tabPage5.Margin = new Padding(4, 3, 4, 3);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(4, 3, 4, 3);
            tabPage5.Size = new System.Drawing.Size(376, 395);
            tabPage5.TabIndex = 3;
            tabPage5.Text = "Profile S-E Labels";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox29
            // 
            groupBox29.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox29.Controls.Add(ClovBtnPV);
            groupBox29.Controls.Add(ClovSRS);
            groupBox29.Controls.Add(label33);
            groupBox29.Controls.Add(ClovMRS);
            groupBox29.Controls.Add(label37);
            groupBox29.Controls.Add(label38);
            groupBox29.Controls.Add(ClovPVN);
            groupBox29.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox29.Location = new System.Drawing.Point(7, 7);
            groupBox29.Margin = new Padding(4, 3, 4, 3);
            groupBox29.Name = "groupBox29";
            groupBox29.Padding = new Padding(4, 3, 4, 3);
            groupBox29.Size = new System.Drawing.Size(362, 228);
            groupBox29.TabIndex = 28;
            groupBox29.TabStop = false;
            // 
            // ClovBtnPV
            // 
            ClovBtnPV.BackColor = System.Drawing.Color.Gainsboro;
            ClovBtnPV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovBtnPV.Location = new System.Drawing.Point(9, 91);
            ClovBtnPV.Margin = new Padding(2);
            ClovBtnPV.Name = "ClovBtnPV";
            ClovBtnPV.Size = new System.Drawing.Size(348, 30);
            ClovBtnPV.TabIndex = 41;
            ClovBtnPV.Text = "Select position for Profile View";
            ClovBtnPV.UseVisualStyleBackColor = false;
            ClovBtnPV.Click += ClovBtnPV_Click;
            // 
            // ClovSRS
            // 
            ClovSRS.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovSRS.Location = new System.Drawing.Point(203, 182);
            ClovSRS.Margin = new Padding(2);
            ClovSRS.Name = "ClovSRS";
            ClovSRS.Size = new System.Drawing.Size(143, 22);
            ClovSRS.TabIndex = 40;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label33.Location = new System.Drawing.Point(200, 153);
            label33.Margin = new Padding(2, 0, 2, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(123, 13);
            label33.TabIndex = 39;
            label33.Text = "Secondary Road Slope :";
            // 
            // ClovMRS
            // 
            ClovMRS.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovMRS.Location = new System.Drawing.Point(7, 182);
            ClovMRS.Margin = new Padding(2);
            ClovMRS.Name = "ClovMRS";
            ClovMRS.Size = new System.Drawing.Size(143, 22);
            ClovMRS.TabIndex = 38;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label37.Location = new System.Drawing.Point(6, 153);
            label37.Margin = new Padding(2, 0, 2, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(95, 13);
            label37.TabIndex = 37;
            label37.Text = "Main Road Slope :";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label38.Location = new System.Drawing.Point(6, 23);
            label38.Margin = new Padding(2, 0, 2, 0);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(99, 13);
            label38.TabIndex = 25;
            label38.Text = "Profile View Name :";
            // 
            // ClovPVN
            // 
            ClovPVN.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovPVN.Location = new System.Drawing.Point(8, 40);
            ClovPVN.Margin = new Padding(2);
            ClovPVN.Name = "ClovPVN";
            ClovPVN.Size = new System.Drawing.Size(348, 22);
            ClovPVN.TabIndex = 26;
            // 
            // groupBox30
            // 
            groupBox30.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox30.Controls.Add(label39);
            groupBox30.Controls.Add(ClovLAN);
            groupBox30.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox30.Location = new System.Drawing.Point(4, 14);
            groupBox30.Margin = new Padding(4, 3, 4, 3);
            groupBox30.Name = "groupBox30";
            groupBox30.Padding = new Padding(4, 3, 4, 3);
            groupBox30.Size = new System.Drawing.Size(387, 65);
            groupBox30.TabIndex = 31;
            groupBox30.TabStop = false;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label39.Location = new System.Drawing.Point(9, 12);
            label39.Margin = new Padding(2, 0, 2, 0);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(117, 13);
            label39.TabIndex = 25;
            label39.Text = "Loop Alignment Name :";
            // 
            // ClovLAN
            // 
            ClovLAN.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ClovLAN.Location = new System.Drawing.Point(12, 29);
            ClovLAN.Margin = new Padding(2);
            ClovLAN.Name = "ClovLAN";
            ClovLAN.Size = new System.Drawing.Size(361, 22);
            ClovLAN.TabIndex = 26;
            // 
            // TabPages
            // 
            TabPages.Controls.Add(tabPageLoops);
            TabPages.Controls.Add(tabPageOuterCons);
            TabPages.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TabPages.Location = new System.Drawing.Point(1, 3);
            TabPages.Margin = new Padding(4, 3, 4, 3);
            TabPages.Name = "TabPages";
            TabPages.SelectedIndex = 0;
            TabPages.Size = new System.Drawing.Size(420, 683);
            TabPages.TabIndex = 29;
            // 
            // CreateCloverleefInterchange
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(422, 693);
            Controls.Add(TabPages);
            DoubleBuffered = true;
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreateCloverleefInterchange";
            ShowIcon = false;
            Text = "Create Cloverleaf Interchange";
            Load += CreateCloverleefInterchange_Load;
            tabPageOuterCons.ResumeLayout(false);
            tabPageOuterCons.PerformLayout();
            groupBoxPVSEMI.ResumeLayout(false);
            groupBoxPVSEMI.PerformLayout();
            groupBoxOuterConnection.ResumeLayout(false);
            groupBoxOuterConnection.PerformLayout();
            groupBoxSemiPara.ResumeLayout(false);
            groupBoxSemiPara.PerformLayout();
            tabPageLoops.ResumeLayout(false);
            tabPageLoops.PerformLayout();
            groupBox3.ResumeLayout(false);
            tabControl6.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            tabPage3.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox28.ResumeLayout(false);
            groupBox28.PerformLayout();
            tabPage5.ResumeLayout(false);
            groupBox29.ResumeLayout(false);
            groupBox29.PerformLayout();
            groupBox30.ResumeLayout(false);
            groupBox30.PerformLayout();
            TabPages.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
