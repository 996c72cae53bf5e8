/*
 * Collects settings for laying out loop, diagonal and semi-direct connecting alignments on a Civil
 * 3D drawing, with one tab for each kind. The constructor chooses the starting tab from
 * Inputs.SelectedTab. The load handler then locks the document, opens one transaction and reads
 * the drawing's alignment styles and alignment label set styles into the combo boxes. It also
 * writes default distances, speeds, slopes, names and offset directions as text that carries its
 * unit. The form shares state with other code through Inputs, such as connectedAlignmentParams,
 * Ptper, DrawPathClick and the two parent alignments. Picking a loop quadrant turns a clicked
 * point into stations on both parent alignments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.AutoCAD.EditorInput;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace TrumphetInterchange
{
    public partial class CreateTrumphetInterchange : Form
    {
        #region controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox LoopAlignmentStyles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox LoopAlignmentName;
        private System.Windows.Forms.TabControl TabPages;
        private System.Windows.Forms.TabPage tabPageLoop;
        private System.Windows.Forms.TabPage tabPageDiagonal;
        private System.Windows.Forms.Button CreateDigonal;
        private System.Windows.Forms.Button CancelDiagonal;
        private System.Windows.Forms.Button CancelLoop;
        private System.Windows.Forms.Button CreateLoop;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox DiagonalAignmentName;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button SelQuadrantDiagonal;
        private System.Windows.Forms.TextBox OffsetOutDiagonal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox OffsetInDiiagonal;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox DiagonalCurveGroupType;
        private System.Windows.Forms.TextBox CurveRadiusDiagonal;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox ConnOverlapInDiagonal;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox ConnOverlapOutDiagonal;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.ComboBox OffInDirDiagonal;
        private System.Windows.Forms.ComboBox OffOutDirDiagonal;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageDC;
        private System.Windows.Forms.TabPage tabPageParams;
        private System.Windows.Forms.Button BtnBrowseLoop;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox OffOutLoopDir;
        private System.Windows.Forms.ComboBox OffInLoopDir;
        private System.Windows.Forms.Button SelQuadrantLoop;
        private System.Windows.Forms.TextBox OffsetOut;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox OffsetIn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CurveGroupTypeLoop;
        private System.Windows.Forms.TextBox LoopCurveRadius;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ConnOverlapInLoop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ConnOverlapOutLoop;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox LoopDC;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox designSpeedLoop;
        private System.Windows.Forms.TextBox FilePathLoop;
        private System.Windows.Forms.ComboBox LoopAlignLabelSet;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabControl General;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox DiagonalAlignmentStyles;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox DiagonalAlignLabelSet;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox DiagonalDC;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox designSpeedDiagonal;
        private System.Windows.Forms.TextBox FilePathDiagonal;
        private System.Windows.Forms.Button BtnBrowseDiagonal;
        private System.Windows.Forms.GroupBox grpBoxDCFLoop;
        private System.Windows.Forms.GroupBox grpBoxDCFDiagonal;
        private System.Windows.Forms.GroupBox groupBoxSPL;
        private System.Windows.Forms.TextBox SpiralOutLoop;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox SpiralInLoop;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox SpiralTypeLoop;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBoxSPD;
        private System.Windows.Forms.TextBox SpiralOutDiagonal;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox SpiralInDiagonal;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox SpiralCurveTypeDiagoanal;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBoxArc;
        /// <summary>
        /// MAR, AOL, AOR, AIL and AIR sit with groupBoxArc, which the load handler hides at start.
        /// The handler seeds them with metre lengths as text: 20 m and 5 m for each pair and 7.5 m
        /// for MAR.
        /// </summary>
        private System.Windows.Forms.TextBox MAR;
        private System.Windows.Forms.TextBox AOL;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox AOR;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox AIL;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox AIR;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// LcrSlope, LmrSlope and their diagonal counterparts below get 2.5 % as their default text
        /// in the load handler, so any number read back from them must first have the percent sign
        /// stripped.
        /// </summary>
        private System.Windows.Forms.TextBox LcrSlope;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox LmrSlope;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox LProfileViewName;
        private System.Windows.Forms.Button LPromptProfileView;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button DPromptProfileView;
        private System.Windows.Forms.TextBox DcrSlope;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox DmrSlope;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox DProfileViewName;
        private System.Windows.Forms.TabPage tabPageSemiDirect;
        /// <summary>
        /// groupBoxPVSEMI starts disabled together with groupBoxSemiGen and groupBoxSemiPara. The
        /// load handler enables all three only when Inputs.DrawPathClick is true.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxPVSEMI;
        private System.Windows.Forms.Button SemiDirProfView;
        private System.Windows.Forms.TextBox SRSSemi;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox MRSSemi;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox ProfileViewNameSD;
        private System.Windows.Forms.GroupBox groupBoxSemiGen;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox alignmentStyleDC;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox SemiDirectAlignmentName;
        private System.Windows.Forms.Button SemiDirectCancel;
        private System.Windows.Forms.Button CreateSemiDirect;
        private System.Windows.Forms.GroupBox groupBoxSemiPara;
        private System.Windows.Forms.TextBox NoOfCurves;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Radius1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox Radius2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Radius3;
        private System.Windows.Forms.Button SemiDirectConn;
        #endregion
        /// <summary>
        /// Field initializers run before the constructor body, so these four are set once, from
        /// whichever document is active when the form is created. Nothing here refreshes them, so
        /// they keep pointing at that drawing even if another one becomes active while the form is
        /// open.
        /// </summary>
        CivilDocument civildoc = CivilApplication.ActiveDocument;
        Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        /// <summary>
        /// ed is used to prompt for points and db supplies the transaction manager. Both come from
        /// the same MdiActiveDocument lookup as doc.
        /// </summary>
        Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        #region constructor
        /// <summary>
        /// Controls must exist before a tab can be selected, so InitializeComponent runs first.
        /// </summary>
        public CreateTrumphetInterchange()
        {
            InitializeComponent();
            // Values 1, 2 and 3 open the loop, diagonal and semi-direct tab. Any other value
            // leaves the tab that InitializeComponent made current.
            if (Inputs.SelectedTab == 1)
            {
                TabPages.SelectedTab = tabPageLoop;
            }
            else if (Inputs.SelectedTab == 2)
            {
                TabPages.SelectedTab = tabPageDiagonal;
            }
            else if (Inputs.SelectedTab == 3)
            {
                TabPages.SelectedTab = tabPageSemiDirect;
            }
        }
        #endregion
        #region formLoad
        /// <summary>
        /// Has the Form.Load event-handler signature and relies on every control already existing.
        /// It fills lists from the drawing's style collections and then sets the defaults, all
        /// inside one document lock and one transaction.
        /// </summary>
        void TrumphetInterchangeUI_Load(object sender, EventArgs e)
        {
            // for design params comboboxes
            SpiralTypeLoop.Items.Add(SpiralType.Clothoid);
            SpiralTypeLoop.Items.Add(SpiralType.SineHalfWaveDiminishTangent);
            SpiralTypeLoop.Items.Add(SpiralType.Bloss);
            SpiralTypeLoop.Items.Add(SpiralType.Sinusoidal);
            SpiralTypeLoop.Items.Add(SpiralType.CubicParabola);
            SpiralTypeLoop.Items.Add(SpiralType.JapaneseCubic);
            SpiralTypeLoop.Items.Add(SpiralType.HalfWaveLenDimTanCurve);
            SpiralTypeLoop.Items.Add(SpiralType.ChineseCubicParabola);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetClothoid);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetHalfWaveLenDimTanGent);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetHalfWaveLenDimTanCurve);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetCubic);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetInfinityCubic);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetInfinityHalfWaveLenDimTanGent);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetInfinityHalfWaveLenDimTanCurve);
            SpiralTypeLoop.Items.Add(SpiralType.OffsetInfinityClothoid);
            SpiralTypeLoop.Items.Add(SpiralType.InvalidSpiralType);
            // Items are the SpiralType enum values themselves, so the box shows each enum name and
            // SelectedItem matches by enum equality.
            SpiralTypeLoop.SelectedItem = SpiralType.Clothoid;

            // The diagonal list gets the same seventeen entries in the same order as the loop
            // list, so a given index means the same spiral type in both.
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.Clothoid);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.SineHalfWaveDiminishTangent);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.Bloss);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.Sinusoidal);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.CubicParabola);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.JapaneseCubic);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.HalfWaveLenDimTanCurve);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.ChineseCubicParabola);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetClothoid);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetHalfWaveLenDimTanGent);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetHalfWaveLenDimTanCurve);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetCubic);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetInfinityCubic);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetInfinityHalfWaveLenDimTanGent);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetInfinityHalfWaveLenDimTanCurve);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.OffsetInfinityClothoid);
            SpiralCurveTypeDiagoanal.Items.Add(SpiralType.InvalidSpiralType);
            SpiralCurveTypeDiagoanal.SelectedItem = SpiralType.Clothoid;
            // for allignment styles combo boxes
            using (doc.LockDocument())
            {
                // The lock and the transaction are both disposed by their using blocks. Every
                // style opened here is opened ForRead only, and tr.Commit at the end closes the
                // transaction before disposal.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    AlignmentStyle defaultAlignmentType = null;
                    foreach (ObjectId item in civildoc.Styles.AlignmentStyles)
                    {
                        AlignmentStyle alignmentStyle = tr.GetObject(item, OpenMode.ForRead) as AlignmentStyle;
                        // Every style name is added to all three style lists, so the three boxes
                        // show the same names in collection order.
                        LoopAlignmentStyles.Items.Add(alignmentStyle.Name);
                        DiagonalAlignmentStyles.Items.Add(alignmentStyle.Name);
                        alignmentStyleDC.Items.Add(alignmentStyle.Name);
                        // The == operator here is an ordinal, case-sensitive comparison. If
                        // several styles carried this name, the last one enumerated would become
                        // the default.
                        if (alignmentStyle.Name == "IND_Design")
                        {
                            defaultAlignmentType = tr.GetObject(item, OpenMode.ForRead) as AlignmentStyle;
                        }
                    }
                    // if there is no alignment style named IND_Design then the first available one is used
                    if (defaultAlignmentType == null)
                    {
                        // Index 0 is the first style in the drawing's collection. Its name was
                        // added in the loop above, so the SelectedItem assignments below find a
                        // matching item.
                        defaultAlignmentType = tr.GetObject(civildoc.Styles.AlignmentStyles[0], OpenMode.ForRead) as AlignmentStyle;
                    }
                    // SelectedItem matches the string against the names just added, and the same
                    // default name goes to all three boxes.
                    LoopAlignmentStyles.SelectedItem = defaultAlignmentType.Name;
                    DiagonalAlignmentStyles.SelectedItem = defaultAlignmentType.Name;
                    alignmentStyleDC.SelectedItem = defaultAlignmentType.Name;

                    // for alignment label styles combobboxes
                    AlignmentLabelSetStyle defaultAlignmentLabelSetStyle = null;
                    // Label set names go only to the loop and diagonal boxes; alignmentStyleDC
                    // gets no label set list.
                    foreach (ObjectId item in civildoc.Styles.LabelSetStyles.AlignmentLabelSetStyles)
                    {
                        AlignmentLabelSetStyle alignmentLabelSetStyle = tr.GetObject(item, OpenMode.ForRead) as AlignmentLabelSetStyle;
                        LoopAlignLabelSet.Items.Add(alignmentLabelSetStyle.Name);
                        DiagonalAlignLabelSet.Items.Add(alignmentLabelSetStyle.Name);
                        // As with alignment styles, the comparison is exact, and the last match
                        // wins if the name appears more than once.
                        if (alignmentLabelSetStyle.Name == "Standard")
                        {
                            defaultAlignmentLabelSetStyle = tr.GetObject(item, OpenMode.ForRead) as AlignmentLabelSetStyle;
                        }
                    }
                    if (defaultAlignmentLabelSetStyle == null)
                    {
                        // Falls back to the first label set style in the collection when none is
                        // named Standard.
                        defaultAlignmentLabelSetStyle = tr.GetObject(civildoc.Styles.LabelSetStyles.AlignmentLabelSetStyles[0], OpenMode.ForRead) as AlignmentLabelSetStyle;
                    }
                    LoopAlignLabelSet.SelectedItem = defaultAlignmentLabelSetStyle.Name;
                    DiagonalAlignLabelSet.SelectedItem = defaultAlignmentLabelSetStyle.Name;

                    //setting status of few design parameters by default 
                    grpBoxDCFLoop.Enabled = false;
                    grpBoxDCFDiagonal.Enabled = false;
                    // The spiral group for the diagonal starts visible while groupBoxArc starts
                    // hidden, so the arc length boxes are out of view at first.
                    groupBoxSPD.Visible = true;
                    groupBoxArc.Visible = false;
                    groupBoxSemiGen.Enabled = false;
                    groupBoxSemiPara.Enabled = false;
                    groupBoxPVSEMI.Enabled = false;
                    // The flag is read only once, at load, so a later change to
                    // Inputs.DrawPathClick does not re-enable these groups while the form is open.
                    if (Inputs.DrawPathClick)
                    {
                        groupBoxSemiGen.Enabled = true;
                        groupBoxSemiPara.Enabled = true;
                        groupBoxPVSEMI.Enabled = true;
                    }
                    // Create curve group type drop down list
                    Inputs.connectedAlignmentParams.CurveGroupType = CurbReturnCurveGroupType.SimpleCurve;
                    DiagonalCurveGroupType.Items.Add(Inputs.Arc);
                    Inputs.connectedAlignmentParams.CurveGroupType = CurbReturnCurveGroupType.CompoundCurve;
                    DiagonalCurveGroupType.Items.Add(Inputs.CCC);
                    // CurveGroupType is written three times in a row, so after this line it holds
                    // SpiralCurveSpiral, which matches the SCS entry both lists select below.
                    Inputs.connectedAlignmentParams.CurveGroupType = CurbReturnCurveGroupType.SpiralCurveSpiral;
                    // The loop list gets only the SCS entry, while the diagonal list ends up with
                    // Arc, CCC and SCS in that order. The items are Inputs.Arc, Inputs.CCC and
                    // Inputs.SCS rather than enum values.
                    CurveGroupTypeLoop.Items.Add(Inputs.SCS);
                    DiagonalCurveGroupType.Items.Add(Inputs.SCS);
                    CurveGroupTypeLoop.SelectedItem = Inputs.SCS;
                    DiagonalCurveGroupType.SelectedItem = Inputs.SCS;

                    //setting default values for the various user input design diagonal
                    LoopCurveRadius.Text = 50.ToString() + " m";
                    // Each default is a number formatted with the current culture plus a unit
                    // suffix, so 3.5 becomes "3.5 m", or "3,5 m" where comma is the decimal
                    // separator. ExtractNumericValue can strip the unit back off.
                    CurveRadiusDiagonal.Text = 100.ToString() + " m";
                    OffsetIn.Text = 3.5.ToString() + " m";
                    OffsetOut.Text = 3.5.ToString() + " m";
                    SpiralInLoop.Text = 75.ToString() + " m";
                    SpiralOutLoop.Text = 75.ToString() + " m";
                    ConnOverlapInLoop.Text = 25.ToString() + " m";
                    ConnOverlapOutLoop.Text = 25.ToString() + " m";
                    OffsetInDiiagonal.Text = 3.5.ToString() + " m";
                    OffsetOutDiagonal.Text = 3.5.ToString() + " m";
                    SpiralInDiagonal.Text = 75.ToString() + " m";
                    SpiralOutDiagonal.Text = 75.ToString() + " m";
                    ConnOverlapInDiagonal.Text = 25.ToString() + " m";
                    ConnOverlapOutDiagonal.Text = 25.ToString() + " m";
                    AIR.Text = 20.ToString() + " m";
                    AIL.Text = 5.ToString() + " m";
                    MAR.Text = 7.5.ToString() + " m";
                    AOR.Text = 20.ToString() + " m";
                    AOL.Text = 5.ToString() + " m";
                    // Assigning SelectedText inserts at the caret and replaces any selected text,
                    // rather than replacing the whole content as Text does. On an empty box, the
                    // box ends up holding exactly "100 Km/hr".
                    designSpeedDiagonal.SelectedText = 100.ToString() + " Km/hr";
                    designSpeedLoop.SelectedText = 100.ToString() + " Km/hr";

                    //setting default names for the various user input names
                    LoopAlignmentName.Text = "Loop";
                    // Default object names; the user can overwrite them in the text boxes before
                    // creating anything.
                    LProfileViewName.Text = "ProfileViewLoop";
                    DiagonalAignmentName.Text = "Diagonal";
                    DProfileViewName.Text = "ProfileViewDiagonal";
                    SemiDirectAlignmentName.Text = "SemiDirectAlignment";
                    ProfileViewNameSD.Text = "ProfileViewSemiDirect";

                    // Loop legs offset dir 
                    OffInLoopDir.Items.Add("Right");
                    OffInLoopDir.Items.Add("Left");
                    // for outgoing off dir 
                    OffOutLoopDir.Items.Add("Right");
                    OffOutLoopDir.Items.Add("Left");
                    //setting default values for the various direction
                    OffInLoopDir.SelectedItem = ("Right");
                    // A string equal to an added item selects that item, so both loop offset
                    // directions start as Right, at index 0.
                    OffOutLoopDir.SelectedItem = ("Right");


                    //Diagonals legs offset dir 
                    OffInDirDiagonal.Items.Add("Right");
                    OffInDirDiagonal.Items.Add("Left");
                    // for outgoing off dir 
                    OffOutDirDiagonal.Items.Add("Right");
                    OffOutDirDiagonal.Items.Add("Left");
                    //setting default values for the various direction
                    OffInDirDiagonal.SelectedItem = ("Right");
                    // The diagonal directions mirror the loop ones: the same two choices in the
                    // same order, both defaulting to Right.
                    OffOutDirDiagonal.SelectedItem = ("Right");

                    // Slope defaults carry a percent sign rather than a metre suffix, so a reader
                    // of these boxes has to strip a different unit.
                    LmrSlope.Text = 2.5.ToString() + " %";
                    LcrSlope.Text = 2.5.ToString() + " %";
                    DmrSlope.Text = 2.5.ToString() + " %";
                    DcrSlope.Text = 2.5.ToString() + " %";
                    SRSSemi.Text = 2.5.ToString() + " %";
                    MRSSemi.Text = 2.5.ToString() + " %";

                    // Nothing was opened for write, so committing only ends the transaction; the
                    // lock is released when the outer using block exits.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the first run of digits, dots and commas in the text, so "3.5 m" gives "3.5",
        /// "100 Km/hr" gives "100" and "2.5 %" gives "2.5". Separators are kept as written, so
        /// "1,250.5 m" returns "1,250.5" and the caller must parse it with the matching culture.
        /// </summary>
        private string ExtractNumericValue(string text)
        {
            // Use Regex to match one or more digits, dots or commas in the string
            Match match = Regex.Match(text, @"[\d.,]+");
            // If the text holds no digit, dot or comma, the match fails and Value is an empty
            // string. A null text makes Regex.Match throw ArgumentNullException.
            return match.Value;
        }

        //sel quadrant for Loop
        void SelQuadrantLoop_Click(object sender, EventArgs e)
        {
            // Uses ed from the form's fields, so the prompt appears in the document that was
            // active when the form was created.
            PromptPointOptions ppr = new PromptPointOptions("Select quadrant for Loop");
            // The whole PromptPointResult is stored in Inputs.Ptper, so the pick and its status
            // stay available after this handler returns.
            Inputs.Ptper = ed.GetPoint(ppr);
            Point3d ptSelected = Inputs.Ptper.Value;
            // A cancelled or failed pick returns here, which leaves both parent station values in
            // connectedAlignmentParams unchanged.
            if (Inputs.Ptper.Status != PromptStatus.OK)
                return;
            // StationOffset writes its results into both ref variables, so these starting values
            // are overwritten by each call.
            double station = 0;
            double offset = 10;
            // Projects the picked point onto Inputs.firstAlign. That alignment and
            // Inputs.SecdAlign must already be set before the click, because both are dereferenced
            // here.
            Inputs.firstAlign.StationOffset(ptSelected.X, ptSelected.Y, ref station, ref offset);
            // Copied out before the second call, because that call writes into the same station
            // variable.
            Inputs.connectedAlignmentParams.IncomingParentAlignmentStation = station;

            // The same point is projected onto the second parent alignment, and its station
            // becomes the outgoing station; the offset from either call is not stored.
            Inputs.SecdAlign.StationOffset(ptSelected.X, ptSelected.Y, ref station, ref offset);
            Inputs.connectedAlignmentParams.OutgoingParentAlignmentStation = station;
        }
        #endregion
    }
}
