namespace TrumphetInterchange
{
    partial class CreateTrumphetInterchange
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.LoopAlignmentStyles = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LoopAlignmentName = new System.Windows.Forms.TextBox();
            this.TabPages = new System.Windows.Forms.TabControl();
            this.tabPageLoop = new System.Windows.Forms.TabPage();
            this.tabPageDiagonal = new System.Windows.Forms.TabPage();
            this.CreateDigonal = new System.Windows.Forms.Button();
            this.CancelDiagonal = new System.Windows.Forms.Button();
            this.CancelLoop = new System.Windows.Forms.Button();
            this.CreateLoop = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.DiagonalAignmentName = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SelQuadrantDiagonal = new System.Windows.Forms.Button();
            this.OffsetOutDiagonal = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.OffsetInDiiagonal = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.DiagonalCurveGroupType = new System.Windows.Forms.ComboBox();
            this.CurveRadiusDiagonal = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ConnOverlapInDiagonal = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ConnOverlapOutDiagonal = new System.Windows.Forms.TextBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.OffInDirDiagonal = new System.Windows.Forms.ComboBox();
            this.OffOutDirDiagonal = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageDC = new System.Windows.Forms.TabPage();
            this.tabPageParams = new System.Windows.Forms.TabPage();
            this.BtnBrowseLoop = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OffOutLoopDir = new System.Windows.Forms.ComboBox();
            this.OffInLoopDir = new System.Windows.Forms.ComboBox();
            this.SelQuadrantLoop = new System.Windows.Forms.Button();
            this.OffsetOut = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.OffsetIn = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CurveGroupTypeLoop = new System.Windows.Forms.ComboBox();
            this.LoopCurveRadius = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ConnOverlapInLoop = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ConnOverlapOutLoop = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.LoopDC = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.designSpeedLoop = new System.Windows.Forms.TextBox();
            this.FilePathLoop = new System.Windows.Forms.TextBox();
            this.LoopAlignLabelSet = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.General = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.DiagonalAlignmentStyles = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DiagonalAlignLabelSet = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.DiagonalDC = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.designSpeedDiagonal = new System.Windows.Forms.TextBox();
            this.FilePathDiagonal = new System.Windows.Forms.TextBox();
            this.BtnBrowseDiagonal = new System.Windows.Forms.Button();
            this.grpBoxDCFLoop = new System.Windows.Forms.GroupBox();
            this.grpBoxDCFDiagonal = new System.Windows.Forms.GroupBox();
            this.groupBoxSPL = new System.Windows.Forms.GroupBox();
            this.SpiralOutLoop = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SpiralInLoop = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SpiralTypeLoop = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBoxSPD = new System.Windows.Forms.GroupBox();
            this.SpiralOutDiagonal = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.SpiralInDiagonal = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.SpiralCurveTypeDiagoanal = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBoxArc = new System.Windows.Forms.GroupBox();
            this.MAR = new System.Windows.Forms.TextBox();
            this.AOL = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.AOR = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.AIL = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.AIR = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.LcrSlope = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.LmrSlope = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.LProfileViewName = new System.Windows.Forms.TextBox();
            this.LPromptProfileView = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DPromptProfileView = new System.Windows.Forms.Button();
            this.DcrSlope = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.DmrSlope = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.DProfileViewName = new System.Windows.Forms.TextBox();
            this.tabPageSemiDirect = new System.Windows.Forms.TabPage();
            this.groupBoxPVSEMI = new System.Windows.Forms.GroupBox();
            this.SemiDirProfView = new System.Windows.Forms.Button();
            this.SRSSemi = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.MRSSemi = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.ProfileViewNameSD = new System.Windows.Forms.TextBox();
            this.groupBoxSemiGen = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.alignmentStyleDC = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.SemiDirectAlignmentName = new System.Windows.Forms.TextBox();
            this.SemiDirectCancel = new System.Windows.Forms.Button();
            this.CreateSemiDirect = new System.Windows.Forms.Button();
            this.groupBoxSemiPara = new System.Windows.Forms.GroupBox();
            this.NoOfCurves = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.Radius1 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.Radius2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Radius3 = new System.Windows.Forms.TextBox();
            this.SemiDirectConn = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.TabPages.SuspendLayout();
            this.tabPageLoop.SuspendLayout();
            this.tabPageDiagonal.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageDC.SuspendLayout();
            this.tabPageParams.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.General.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpBoxDCFLoop.SuspendLayout();
            this.grpBoxDCFDiagonal.SuspendLayout();
            this.groupBoxSPL.SuspendLayout();
            this.groupBoxSPD.SuspendLayout();
            this.groupBoxArc.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageSemiDirect.SuspendLayout();
            this.groupBoxPVSEMI.SuspendLayout();
            this.groupBoxSemiGen.SuspendLayout();
            this.groupBoxSemiPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.LoopAlignmentStyles);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.LoopAlignmentName);
            this.groupBox2.Controls.Add(this.LoopAlignLabelSet);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Location = new System.Drawing.Point(8, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(392, 120);
            this.groupBox2.Text = "Loop alignment";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.Text = "Alignment style:";
            // 
            // LoopAlignmentStyles
            // 
            this.LoopAlignmentStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LoopAlignmentStyles.Location = new System.Drawing.Point(165, 54);
            this.LoopAlignmentStyles.Name = "LoopAlignmentStyles";
            this.LoopAlignmentStyles.Size = new System.Drawing.Size(120, 24);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.Text = "Alignment name:";
            // 
            // LoopAlignmentName
            // 
            this.LoopAlignmentName.Location = new System.Drawing.Point(165, 24);
            this.LoopAlignmentName.Name = "LoopAlignmentName";
            this.LoopAlignmentName.Size = new System.Drawing.Size(120, 24);
            // 
            // TabPages
            // 
            this.TabPages.Controls.Add(this.tabPageLoop);
            this.TabPages.Controls.Add(this.tabPageDiagonal);
            this.TabPages.Controls.Add(this.tabPageSemiDirect);
            this.TabPages.Location = new System.Drawing.Point(3, 10);
            this.TabPages.Name = "TabPages";
            this.TabPages.Size = new System.Drawing.Size(436, 580);
            this.TabPages.SelectedIndexChanged += new System.EventHandler(this.TabPages_SelectedIndexChanged);
            // 
            // tabPageLoop
            // 
            this.tabPageLoop.Controls.Add(this.CancelLoop);
            this.tabPageLoop.Controls.Add(this.CreateLoop);
            this.tabPageLoop.Controls.Add(this.tabControl1);
            this.tabPageLoop.Location = new System.Drawing.Point(4, 24);
            this.tabPageLoop.Name = "tabPageLoop";
            this.tabPageLoop.Size = new System.Drawing.Size(428, 552);
            this.tabPageLoop.Text = "Loop";
            this.tabPageLoop.UseVisualStyleBackColor = true;
            this.tabPageLoop.Click += new System.EventHandler(this.tabPageLoop_Click);
            // 
            // tabPageDiagonal
            // 
            this.tabPageDiagonal.Controls.Add(this.CreateDigonal);
            this.tabPageDiagonal.Controls.Add(this.CancelDiagonal);
            this.tabPageDiagonal.Controls.Add(this.General);
            this.tabPageDiagonal.Location = new System.Drawing.Point(4, 24);
            this.tabPageDiagonal.Name = "tabPageDiagonal";
            this.tabPageDiagonal.Size = new System.Drawing.Size(428, 552);
            this.tabPageDiagonal.Text = "Diagonal";
            this.tabPageDiagonal.UseVisualStyleBackColor = true;
            // 
            // CreateDigonal
            // 
            this.CreateDigonal.Location = new System.Drawing.Point(196, 506);
            this.CreateDigonal.Name = "CreateDigonal";
            this.CreateDigonal.Size = new System.Drawing.Size(105, 28);
            this.CreateDigonal.Text = "Create Diagonal";
            this.CreateDigonal.UseVisualStyleBackColor = true;
            this.CreateDigonal.Click += new System.EventHandler(this.CreateDigonal_Click_1);
            // 
            // CancelDiagonal
            // 
            this.CancelDiagonal.Location = new System.Drawing.Point(306, 506);
            this.CancelDiagonal.Name = "CancelDiagonal";
            this.CancelDiagonal.Size = new System.Drawing.Size(105, 28);
            this.CancelDiagonal.Text = "Cancel";
            this.CancelDiagonal.UseVisualStyleBackColor = true;
            this.CancelDiagonal.Click += new System.EventHandler(this.button5_Click);
            // 
            // CancelLoop
            // 
            this.CancelLoop.Location = new System.Drawing.Point(306, 506);
            this.CancelLoop.Name = "CancelLoop";
            this.CancelLoop.Size = new System.Drawing.Size(105, 28);
            this.CancelLoop.Text = "Cancel";
            this.CancelLoop.UseVisualStyleBackColor = true;
            this.CancelLoop.Click += new System.EventHandler(this.button2_Click);
            // 
            // CreateLoop
            // 
            this.CreateLoop.Location = new System.Drawing.Point(196, 506);
            this.CreateLoop.Name = "CreateLoop";
            this.CreateLoop.Size = new System.Drawing.Size(105, 28);
            this.CreateLoop.Text = "Create Loop";
            this.CreateLoop.UseVisualStyleBackColor = true;
            this.CreateLoop.Click += new System.EventHandler(this.CreateLoop_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.DiagonalAignmentName);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.DiagonalAlignmentStyles);
            this.groupBox3.Controls.Add(this.DiagonalAlignLabelSet);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Location = new System.Drawing.Point(8, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(392, 120);
            this.groupBox3.Text = "Diagonal alignment";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 20);
            this.label15.Text = "Alignment name:";
            // 
            // DiagonalAignmentName
            // 
            this.DiagonalAignmentName.Location = new System.Drawing.Point(165, 24);
            this.DiagonalAignmentName.Name = "DiagonalAignmentName";
            this.DiagonalAignmentName.Size = new System.Drawing.Size(120, 24);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.SelQuadrantDiagonal);
            this.groupBox4.Controls.Add(this.OffsetOutDiagonal);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.OffsetInDiiagonal);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.DiagonalCurveGroupType);
            this.groupBox4.Controls.Add(this.CurveRadiusDiagonal);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.ConnOverlapInDiagonal);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.ConnOverlapOutDiagonal);
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.radioButton4);
            this.groupBox4.Controls.Add(this.OffInDirDiagonal);
            this.groupBox4.Controls.Add(this.OffOutDirDiagonal);
            this.groupBox4.Location = new System.Drawing.Point(8, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(392, 270);
            this.groupBox4.Text = "Diagonal connection";
            // 
            // SelQuadrantDiagonal
            // 
            this.SelQuadrantDiagonal.Location = new System.Drawing.Point(10, 24);
            this.SelQuadrantDiagonal.Name = "SelQuadrantDiagonal";
            this.SelQuadrantDiagonal.Size = new System.Drawing.Size(180, 26);
            this.SelQuadrantDiagonal.Text = "Select quadrant";
            this.SelQuadrantDiagonal.UseVisualStyleBackColor = true;
            this.SelQuadrantDiagonal.Click += new System.EventHandler(this.button6_Click);
            // 
            // OffsetOutDiagonal
            // 
            this.OffsetOutDiagonal.Location = new System.Drawing.Point(165, 144);
            this.OffsetOutDiagonal.Name = "OffsetOutDiagonal";
            this.OffsetOutDiagonal.Size = new System.Drawing.Size(120, 24);
            this.OffsetOutDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OffsetOutDiagonal_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 117);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 20);
            this.label17.Text = "Offset in:";
            // 
            // OffsetInDiiagonal
            // 
            this.OffsetInDiiagonal.Location = new System.Drawing.Point(165, 114);
            this.OffsetInDiiagonal.Name = "OffsetInDiiagonal";
            this.OffsetInDiiagonal.Size = new System.Drawing.Size(120, 24);
            this.OffsetInDiiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OffsetInDiiagonal_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 147);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 20);
            this.label18.Text = "Offset out:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 20);
            this.label21.Text = "Curve group type:";
            // 
            // DiagonalCurveGroupType
            // 
            this.DiagonalCurveGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DiagonalCurveGroupType.Location = new System.Drawing.Point(165, 54);
            this.DiagonalCurveGroupType.Name = "DiagonalCurveGroupType";
            this.DiagonalCurveGroupType.Size = new System.Drawing.Size(120, 24);
            this.DiagonalCurveGroupType.SelectedIndexChanged += new System.EventHandler(this.DiagonalCurveGroupType_SelectedIndexChanged);
            // 
            // CurveRadiusDiagonal
            // 
            this.CurveRadiusDiagonal.Location = new System.Drawing.Point(165, 84);
            this.CurveRadiusDiagonal.Name = "CurveRadiusDiagonal";
            this.CurveRadiusDiagonal.Size = new System.Drawing.Size(120, 24);
            this.CurveRadiusDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CurveRadiusDiagonal_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 87);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 20);
            this.label22.Text = "Curve radius:";
            // 
            // ConnOverlapInDiagonal
            // 
            this.ConnOverlapInDiagonal.Location = new System.Drawing.Point(165, 174);
            this.ConnOverlapInDiagonal.Name = "ConnOverlapInDiagonal";
            this.ConnOverlapInDiagonal.Size = new System.Drawing.Size(120, 24);
            this.ConnOverlapInDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnOverlapInDiagonal_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 177);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 20);
            this.label23.Text = "Overlap length in:";
            // 
            // ConnOverlapOutDiagonal
            // 
            this.ConnOverlapOutDiagonal.Location = new System.Drawing.Point(165, 204);
            this.ConnOverlapOutDiagonal.Name = "ConnOverlapOutDiagonal";
            this.ConnOverlapOutDiagonal.Size = new System.Drawing.Size(120, 24);
            this.ConnOverlapOutDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnOverlapOutDiagonal_KeyPress);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(10, 234);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(155, 24);
            this.radioButton3.Text = "Right turn";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 207);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 20);
            this.label25.Text = "Overlap length out:";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(170, 234);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(110, 24);
            this.radioButton4.Text = "Left turn";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // OffInDirDiagonal
            // 
            this.OffInDirDiagonal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OffInDirDiagonal.Location = new System.Drawing.Point(290, 114);
            this.OffInDirDiagonal.Name = "OffInDirDiagonal";
            this.OffInDirDiagonal.Size = new System.Drawing.Size(80, 24);
            // 
            // OffOutDirDiagonal
            // 
            this.OffOutDirDiagonal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OffOutDirDiagonal.Location = new System.Drawing.Point(290, 144);
            this.OffOutDirDiagonal.Name = "OffOutDirDiagonal";
            this.OffOutDirDiagonal.Size = new System.Drawing.Size(80, 24);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageDC);
            this.tabControl1.Controls.Add(this.tabPageParams);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(3, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(414, 490);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox2);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 24);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(412, 412);
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageDC
            // 
            this.tabPageDC.Controls.Add(this.LoopDC);
            this.tabPageDC.Controls.Add(this.label31);
            this.tabPageDC.Controls.Add(this.designSpeedLoop);
            this.tabPageDC.Controls.Add(this.grpBoxDCFLoop);
            this.tabPageDC.Location = new System.Drawing.Point(4, 24);
            this.tabPageDC.Name = "tabPageDC";
            this.tabPageDC.Size = new System.Drawing.Size(412, 412);
            this.tabPageDC.Text = "Design Criteria";
            this.tabPageDC.UseVisualStyleBackColor = true;
            // 
            // tabPageParams
            // 
            this.tabPageParams.Controls.Add(this.groupBox1);
            this.tabPageParams.Controls.Add(this.groupBoxSPL);
            this.tabPageParams.Location = new System.Drawing.Point(4, 24);
            this.tabPageParams.Name = "tabPageParams";
            this.tabPageParams.Size = new System.Drawing.Size(412, 412);
            this.tabPageParams.Text = "Parameters";
            this.tabPageParams.UseVisualStyleBackColor = true;
            // 
            // BtnBrowseLoop
            // 
            this.BtnBrowseLoop.Location = new System.Drawing.Point(170, 24);
            this.BtnBrowseLoop.Name = "BtnBrowseLoop";
            this.BtnBrowseLoop.Size = new System.Drawing.Size(110, 24);
            this.BtnBrowseLoop.Text = "Browse...";
            this.BtnBrowseLoop.UseVisualStyleBackColor = true;
            this.BtnBrowseLoop.Click += new System.EventHandler(this.BtnBrowseLoop_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OffOutLoopDir);
            this.groupBox1.Controls.Add(this.OffInLoopDir);
            this.groupBox1.Controls.Add(this.SelQuadrantLoop);
            this.groupBox1.Controls.Add(this.OffsetOut);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.OffsetIn);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CurveGroupTypeLoop);
            this.groupBox1.Controls.Add(this.LoopCurveRadius);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ConnOverlapInLoop);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ConnOverlapOutLoop);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(8, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 270);
            this.groupBox1.Text = "Loop connection";
            // 
            // OffOutLoopDir
            // 
            this.OffOutLoopDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OffOutLoopDir.Location = new System.Drawing.Point(290, 144);
            this.OffOutLoopDir.Name = "OffOutLoopDir";
            this.OffOutLoopDir.Size = new System.Drawing.Size(80, 24);
            // 
            // OffInLoopDir
            // 
            this.OffInLoopDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OffInLoopDir.Location = new System.Drawing.Point(290, 114);
            this.OffInLoopDir.Name = "OffInLoopDir";
            this.OffInLoopDir.Size = new System.Drawing.Size(80, 24);
            // 
            // SelQuadrantLoop
            // 
            this.SelQuadrantLoop.Location = new System.Drawing.Point(10, 24);
            this.SelQuadrantLoop.Name = "SelQuadrantLoop";
            this.SelQuadrantLoop.Size = new System.Drawing.Size(180, 26);
            this.SelQuadrantLoop.Text = "Select quadrant";
            this.SelQuadrantLoop.UseVisualStyleBackColor = true;
            this.SelQuadrantLoop.Click += new System.EventHandler(this.SelQuadrantLoop_Click);
            // 
            // OffsetOut
            // 
            this.OffsetOut.Location = new System.Drawing.Point(165, 144);
            this.OffsetOut.Name = "OffsetOut";
            this.OffsetOut.Size = new System.Drawing.Size(120, 24);
            this.OffsetOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OffsetOut_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 20);
            this.label12.Text = "Offset out:";
            // 
            // OffsetIn
            // 
            this.OffsetIn.Location = new System.Drawing.Point(165, 114);
            this.OffsetIn.Name = "OffsetIn";
            this.OffsetIn.Size = new System.Drawing.Size(120, 24);
            this.OffsetIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OffsetIn_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 20);
            this.label11.Text = "Offset in:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.Text = "Curve group type:";
            // 
            // CurveGroupTypeLoop
            // 
            this.CurveGroupTypeLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CurveGroupTypeLoop.Location = new System.Drawing.Point(165, 54);
            this.CurveGroupTypeLoop.Name = "CurveGroupTypeLoop";
            this.CurveGroupTypeLoop.Size = new System.Drawing.Size(120, 24);
            this.CurveGroupTypeLoop.SelectedIndexChanged += new System.EventHandler(this.CurveGroupTypeLoop_SelectedIndexChanged);
            // 
            // LoopCurveRadius
            // 
            this.LoopCurveRadius.Location = new System.Drawing.Point(165, 84);
            this.LoopCurveRadius.Name = "LoopCurveRadius";
            this.LoopCurveRadius.Size = new System.Drawing.Size(120, 24);
            this.LoopCurveRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LoopCurveRadius_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "Curve radius:";
            // 
            // ConnOverlapInLoop
            // 
            this.ConnOverlapInLoop.Location = new System.Drawing.Point(165, 174);
            this.ConnOverlapInLoop.Name = "ConnOverlapInLoop";
            this.ConnOverlapInLoop.Size = new System.Drawing.Size(120, 24);
            this.ConnOverlapInLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnOverlapInLoop_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.Text = "Overlap length in:";
            // 
            // ConnOverlapOutLoop
            // 
            this.ConnOverlapOutLoop.Location = new System.Drawing.Point(165, 204);
            this.ConnOverlapOutLoop.Name = "ConnOverlapOutLoop";
            this.ConnOverlapOutLoop.Size = new System.Drawing.Size(120, 24);
            this.ConnOverlapOutLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnOverlapOutLoop_KeyPress);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 234);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(155, 24);
            this.radioButton1.Text = "Right turn";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.Text = "Overlap length out:";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(170, 234);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(110, 24);
            this.radioButton2.Text = "Left turn";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // LoopDC
            // 
            this.LoopDC.AutoSize = true;
            this.LoopDC.Location = new System.Drawing.Point(10, 40);
            this.LoopDC.Name = "LoopDC";
            this.LoopDC.Size = new System.Drawing.Size(180, 26);
            this.LoopDC.Text = "Use design criteria file";
            this.LoopDC.UseVisualStyleBackColor = true;
            this.LoopDC.CheckedChanged += new System.EventHandler(this.LoopDC_CheckedChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(150, 20);
            this.label31.Text = "Design speed:";
            // 
            // designSpeedLoop
            // 
            this.designSpeedLoop.Location = new System.Drawing.Point(165, 10);
            this.designSpeedLoop.Name = "designSpeedLoop";
            this.designSpeedLoop.Size = new System.Drawing.Size(120, 24);
            this.designSpeedLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.designSpeedLoop_KeyPress);
            this.designSpeedLoop.TextChanged += new System.EventHandler(this.designSpeedLoop_TextChanged);
            // 
            // FilePathLoop
            // 
            this.FilePathLoop.Location = new System.Drawing.Point(10, 24);
            this.FilePathLoop.Name = "FilePathLoop";
            this.FilePathLoop.Size = new System.Drawing.Size(155, 24);
            // 
            // LoopAlignLabelSet
            // 
            this.LoopAlignLabelSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LoopAlignLabelSet.Location = new System.Drawing.Point(165, 84);
            this.LoopAlignLabelSet.Name = "LoopAlignLabelSet";
            this.LoopAlignLabelSet.Size = new System.Drawing.Size(120, 24);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 87);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(150, 20);
            this.label30.Text = "Alignment label set:";
            // 
            // General
            // 
            this.General.Controls.Add(this.tabPage1);
            this.General.Controls.Add(this.tabPage2);
            this.General.Controls.Add(this.tabPage3);
            this.General.Controls.Add(this.tabPage5);
            this.General.Location = new System.Drawing.Point(3, 10);
            this.General.Name = "General";
            this.General.Size = new System.Drawing.Size(414, 490);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(412, 412);
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 20);
            this.label14.Text = "Alignment style:";
            // 
            // DiagonalAlignmentStyles
            // 
            this.DiagonalAlignmentStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DiagonalAlignmentStyles.Location = new System.Drawing.Point(165, 54);
            this.DiagonalAlignmentStyles.Name = "DiagonalAlignmentStyles";
            this.DiagonalAlignmentStyles.Size = new System.Drawing.Size(120, 24);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.DiagonalDC);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.designSpeedDiagonal);
            this.tabPage2.Controls.Add(this.grpBoxDCFDiagonal);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(412, 412);
            this.tabPage2.Text = "Design Criteria";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBoxSPD);
            this.tabPage3.Controls.Add(this.groupBoxArc);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(412, 412);
            this.tabPage3.Text = "Parameters";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // DiagonalAlignLabelSet
            // 
            this.DiagonalAlignLabelSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DiagonalAlignLabelSet.Location = new System.Drawing.Point(165, 84);
            this.DiagonalAlignLabelSet.Name = "DiagonalAlignLabelSet";
            this.DiagonalAlignLabelSet.Size = new System.Drawing.Size(120, 24);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 87);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 20);
            this.label32.Text = "Alignment label set:";
            // 
            // DiagonalDC
            // 
            this.DiagonalDC.AutoSize = true;
            this.DiagonalDC.Location = new System.Drawing.Point(10, 40);
            this.DiagonalDC.Name = "DiagonalDC";
            this.DiagonalDC.Size = new System.Drawing.Size(180, 26);
            this.DiagonalDC.Text = "Use design criteria file";
            this.DiagonalDC.UseVisualStyleBackColor = true;
            this.DiagonalDC.CheckedChanged += new System.EventHandler(this.DiagonalDC_CheckedChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 13);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(150, 20);
            this.label33.Text = "Design speed:";
            // 
            // designSpeedDiagonal
            // 
            this.designSpeedDiagonal.Location = new System.Drawing.Point(165, 10);
            this.designSpeedDiagonal.Name = "designSpeedDiagonal";
            this.designSpeedDiagonal.Size = new System.Drawing.Size(120, 24);
            this.designSpeedDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.designSpeedDiagonal_KeyPress);
            // 
            // FilePathDiagonal
            // 
            this.FilePathDiagonal.Location = new System.Drawing.Point(10, 24);
            this.FilePathDiagonal.Name = "FilePathDiagonal";
            this.FilePathDiagonal.Size = new System.Drawing.Size(155, 24);
            // 
            // BtnBrowseDiagonal
            // 
            this.BtnBrowseDiagonal.Location = new System.Drawing.Point(170, 24);
            this.BtnBrowseDiagonal.Name = "BtnBrowseDiagonal";
            this.BtnBrowseDiagonal.Size = new System.Drawing.Size(110, 24);
            this.BtnBrowseDiagonal.Text = "Browse...";
            this.BtnBrowseDiagonal.UseVisualStyleBackColor = true;
            this.BtnBrowseDiagonal.Click += new System.EventHandler(this.BtnBrowseDiagonal_Click);
            // 
            // grpBoxDCFLoop
            // 
            this.grpBoxDCFLoop.Controls.Add(this.BtnBrowseLoop);
            this.grpBoxDCFLoop.Controls.Add(this.FilePathLoop);
            this.grpBoxDCFLoop.Location = new System.Drawing.Point(8, 70);
            this.grpBoxDCFLoop.Name = "grpBoxDCFLoop";
            this.grpBoxDCFLoop.Size = new System.Drawing.Size(392, 60);
            this.grpBoxDCFLoop.Text = "Design criteria file";
            // 
            // grpBoxDCFDiagonal
            // 
            this.grpBoxDCFDiagonal.Controls.Add(this.FilePathDiagonal);
            this.grpBoxDCFDiagonal.Controls.Add(this.BtnBrowseDiagonal);
            this.grpBoxDCFDiagonal.Location = new System.Drawing.Point(8, 70);
            this.grpBoxDCFDiagonal.Name = "grpBoxDCFDiagonal";
            this.grpBoxDCFDiagonal.Size = new System.Drawing.Size(392, 60);
            this.grpBoxDCFDiagonal.Text = "Design criteria file";
            // 
            // groupBoxSPL
            // 
            this.groupBoxSPL.Controls.Add(this.SpiralOutLoop);
            this.groupBoxSPL.Controls.Add(this.label10);
            this.groupBoxSPL.Controls.Add(this.SpiralInLoop);
            this.groupBoxSPL.Controls.Add(this.label9);
            this.groupBoxSPL.Controls.Add(this.SpiralTypeLoop);
            this.groupBoxSPL.Controls.Add(this.label7);
            this.groupBoxSPL.Location = new System.Drawing.Point(8, 286);
            this.groupBoxSPL.Name = "groupBoxSPL";
            this.groupBoxSPL.Size = new System.Drawing.Size(392, 120);
            this.groupBoxSPL.Text = "Spirals";
            // 
            // SpiralOutLoop
            // 
            this.SpiralOutLoop.Location = new System.Drawing.Point(165, 84);
            this.SpiralOutLoop.Name = "SpiralOutLoop";
            this.SpiralOutLoop.Size = new System.Drawing.Size(120, 24);
            this.SpiralOutLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpiralOutLoop_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 87);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 20);
            this.label10.Text = "Spiral out length:";
            // 
            // SpiralInLoop
            // 
            this.SpiralInLoop.Location = new System.Drawing.Point(165, 54);
            this.SpiralInLoop.Name = "SpiralInLoop";
            this.SpiralInLoop.Size = new System.Drawing.Size(120, 24);
            this.SpiralInLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpiralInLoop_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 20);
            this.label9.Text = "Spiral in length:";
            // 
            // SpiralTypeLoop
            // 
            this.SpiralTypeLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpiralTypeLoop.Location = new System.Drawing.Point(165, 24);
            this.SpiralTypeLoop.Name = "SpiralTypeLoop";
            this.SpiralTypeLoop.Size = new System.Drawing.Size(120, 24);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 20);
            this.label7.Text = "Spiral type:";
            // 
            // groupBoxSPD
            // 
            this.groupBoxSPD.Controls.Add(this.SpiralOutDiagonal);
            this.groupBoxSPD.Controls.Add(this.label19);
            this.groupBoxSPD.Controls.Add(this.SpiralInDiagonal);
            this.groupBoxSPD.Controls.Add(this.label20);
            this.groupBoxSPD.Controls.Add(this.SpiralCurveTypeDiagoanal);
            this.groupBoxSPD.Controls.Add(this.label24);
            this.groupBoxSPD.Location = new System.Drawing.Point(8, 286);
            this.groupBoxSPD.Name = "groupBoxSPD";
            this.groupBoxSPD.Size = new System.Drawing.Size(392, 120);
            this.groupBoxSPD.Text = "Spirals";
            // 
            // SpiralOutDiagonal
            // 
            this.SpiralOutDiagonal.Location = new System.Drawing.Point(165, 84);
            this.SpiralOutDiagonal.Name = "SpiralOutDiagonal";
            this.SpiralOutDiagonal.Size = new System.Drawing.Size(120, 24);
            this.SpiralOutDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpiralOutDiagonal_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 87);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 20);
            this.label19.Text = "Spiral out length:";
            // 
            // SpiralInDiagonal
            // 
            this.SpiralInDiagonal.Location = new System.Drawing.Point(165, 54);
            this.SpiralInDiagonal.Name = "SpiralInDiagonal";
            this.SpiralInDiagonal.Size = new System.Drawing.Size(120, 24);
            this.SpiralInDiagonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpiralInDiagonal_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 20);
            this.label20.Text = "Spiral in length:";
            // 
            // SpiralCurveTypeDiagoanal
            // 
            this.SpiralCurveTypeDiagoanal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpiralCurveTypeDiagoanal.Location = new System.Drawing.Point(165, 24);
            this.SpiralCurveTypeDiagoanal.Name = "SpiralCurveTypeDiagoanal";
            this.SpiralCurveTypeDiagoanal.Size = new System.Drawing.Size(120, 24);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 20);
            this.label24.Text = "Spiral type:";
            // 
            // groupBoxArc
            // 
            this.groupBoxArc.Controls.Add(this.MAR);
            this.groupBoxArc.Controls.Add(this.AOL);
            this.groupBoxArc.Controls.Add(this.label37);
            this.groupBoxArc.Controls.Add(this.AOR);
            this.groupBoxArc.Controls.Add(this.label38);
            this.groupBoxArc.Controls.Add(this.AIL);
            this.groupBoxArc.Controls.Add(this.label39);
            this.groupBoxArc.Controls.Add(this.AIR);
            this.groupBoxArc.Controls.Add(this.label40);
            this.groupBoxArc.Controls.Add(this.label41);
            this.groupBoxArc.Location = new System.Drawing.Point(8, 286);
            this.groupBoxArc.Name = "groupBoxArc";
            this.groupBoxArc.Size = new System.Drawing.Size(392, 180);
            this.groupBoxArc.Text = "Arcs (Curve-Curve-Curve)";
            // 
            // MAR
            // 
            this.MAR.Location = new System.Drawing.Point(165, 84);
            this.MAR.Name = "MAR";
            this.MAR.Size = new System.Drawing.Size(120, 24);
            this.MAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MAR_KeyPress);
            // 
            // AOL
            // 
            this.AOL.Location = new System.Drawing.Point(165, 144);
            this.AOL.Name = "AOL";
            this.AOL.Size = new System.Drawing.Size(120, 24);
            this.AOL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AOL_KeyPress);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 147);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 20);
            this.label37.Text = "Arc out length:";
            // 
            // AOR
            // 
            this.AOR.Location = new System.Drawing.Point(165, 114);
            this.AOR.Name = "AOR";
            this.AOR.Size = new System.Drawing.Size(120, 24);
            this.AOR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AOR_KeyPress);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 117);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(150, 20);
            this.label38.Text = "Arc out radius:";
            // 
            // AIL
            // 
            this.AIL.Location = new System.Drawing.Point(165, 54);
            this.AIL.Name = "AIL";
            this.AIL.Size = new System.Drawing.Size(120, 24);
            this.AIL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AIL_KeyPress);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 87);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 20);
            this.label39.Text = "Middle arc radius:";
            // 
            // AIR
            // 
            this.AIR.Location = new System.Drawing.Point(165, 24);
            this.AIR.Name = "AIR";
            this.AIR.Size = new System.Drawing.Size(120, 24);
            this.AIR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AIR_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 57);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.Text = "Arc in length:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 27);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(150, 20);
            this.label41.Text = "Arc in radius:";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(412, 412);
            this.tabPage4.Text = "Profile View";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(412, 412);
            this.tabPage5.Text = "Profile View";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.LcrSlope);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.LmrSlope);
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Controls.Add(this.label42);
            this.groupBox5.Controls.Add(this.LProfileViewName);
            this.groupBox5.Controls.Add(this.LPromptProfileView);
            this.groupBox5.Location = new System.Drawing.Point(8, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(392, 150);
            this.groupBox5.Text = "Profile view";
            // 
            // LcrSlope
            // 
            this.LcrSlope.Location = new System.Drawing.Point(165, 114);
            this.LcrSlope.Name = "LcrSlope";
            this.LcrSlope.Size = new System.Drawing.Size(120, 24);
            this.LcrSlope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LcrSlope_KeyPress);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 117);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(150, 20);
            this.label43.Text = "Cross road slope:";
            // 
            // LmrSlope
            // 
            this.LmrSlope.Location = new System.Drawing.Point(165, 84);
            this.LmrSlope.Name = "LmrSlope";
            this.LmrSlope.Size = new System.Drawing.Size(120, 24);
            this.LmrSlope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LmrSlope_KeyPress);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 87);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.Text = "Main road slope:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 27);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 20);
            this.label42.Text = "Profile view name:";
            // 
            // LProfileViewName
            // 
            this.LProfileViewName.Location = new System.Drawing.Point(165, 24);
            this.LProfileViewName.Name = "LProfileViewName";
            this.LProfileViewName.Size = new System.Drawing.Size(120, 24);
            // 
            // LPromptProfileView
            // 
            this.LPromptProfileView.Location = new System.Drawing.Point(10, 54);
            this.LPromptProfileView.Name = "LPromptProfileView";
            this.LPromptProfileView.Size = new System.Drawing.Size(180, 26);
            this.LPromptProfileView.Text = "Pick profile view place";
            this.LPromptProfileView.UseVisualStyleBackColor = true;
            this.LPromptProfileView.Click += new System.EventHandler(this.LPromptProfileView_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.DPromptProfileView);
            this.groupBox6.Controls.Add(this.DcrSlope);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.DmrSlope);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.DProfileViewName);
            this.groupBox6.Location = new System.Drawing.Point(8, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(392, 150);
            this.groupBox6.Text = "Profile view";
            // 
            // DPromptProfileView
            // 
            this.DPromptProfileView.Location = new System.Drawing.Point(10, 54);
            this.DPromptProfileView.Name = "DPromptProfileView";
            this.DPromptProfileView.Size = new System.Drawing.Size(180, 26);
            this.DPromptProfileView.Text = "Pick profile view place";
            this.DPromptProfileView.UseVisualStyleBackColor = true;
            this.DPromptProfileView.Click += new System.EventHandler(this.DPromptProfileView_Click);
            // 
            // DcrSlope
            // 
            this.DcrSlope.Location = new System.Drawing.Point(165, 114);
            this.DcrSlope.Name = "DcrSlope";
            this.DcrSlope.Size = new System.Drawing.Size(120, 24);
            this.DcrSlope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DcrSlope_KeyPress);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 117);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 20);
            this.label45.Text = "Cross road slope:";
            // 
            // DmrSlope
            // 
            this.DmrSlope.Location = new System.Drawing.Point(165, 84);
            this.DmrSlope.Name = "DmrSlope";
            this.DmrSlope.Size = new System.Drawing.Size(120, 24);
            this.DmrSlope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DmrSlope_KeyPress);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 87);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(150, 20);
            this.label46.Text = "Main road slope:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 27);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 20);
            this.label47.Text = "Profile view name:";
            // 
            // DProfileViewName
            // 
            this.DProfileViewName.Location = new System.Drawing.Point(165, 24);
            this.DProfileViewName.Name = "DProfileViewName";
            this.DProfileViewName.Size = new System.Drawing.Size(120, 24);
            // 
            // tabPageSemiDirect
            // 
            this.tabPageSemiDirect.Controls.Add(this.groupBoxPVSEMI);
            this.tabPageSemiDirect.Controls.Add(this.groupBoxSemiGen);
            this.tabPageSemiDirect.Controls.Add(this.SemiDirectCancel);
            this.tabPageSemiDirect.Controls.Add(this.CreateSemiDirect);
            this.tabPageSemiDirect.Controls.Add(this.groupBoxSemiPara);
            this.tabPageSemiDirect.Controls.Add(this.SemiDirectConn);
            this.tabPageSemiDirect.Location = new System.Drawing.Point(4, 24);
            this.tabPageSemiDirect.Name = "tabPageSemiDirect";
            this.tabPageSemiDirect.Size = new System.Drawing.Size(428, 552);
            this.tabPageSemiDirect.Text = "Semi-Direct";
            this.tabPageSemiDirect.UseVisualStyleBackColor = true;
            // 
            // groupBoxPVSEMI
            // 
            this.groupBoxPVSEMI.Controls.Add(this.SemiDirProfView);
            this.groupBoxPVSEMI.Controls.Add(this.SRSSemi);
            this.groupBoxPVSEMI.Controls.Add(this.label48);
            this.groupBoxPVSEMI.Controls.Add(this.MRSSemi);
            this.groupBoxPVSEMI.Controls.Add(this.label49);
            this.groupBoxPVSEMI.Controls.Add(this.label50);
            this.groupBoxPVSEMI.Controls.Add(this.ProfileViewNameSD);
            this.groupBoxPVSEMI.Location = new System.Drawing.Point(8, 292);
            this.groupBoxPVSEMI.Name = "groupBoxPVSEMI";
            this.groupBoxPVSEMI.Size = new System.Drawing.Size(406, 150);
            this.groupBoxPVSEMI.Text = "Profile view";
            this.groupBoxPVSEMI.Enter += new System.EventHandler(this.groupBoxPVSEMI_Enter);
            // 
            // SemiDirProfView
            // 
            this.SemiDirProfView.Location = new System.Drawing.Point(10, 54);
            this.SemiDirProfView.Name = "SemiDirProfView";
            this.SemiDirProfView.Size = new System.Drawing.Size(180, 26);
            this.SemiDirProfView.Text = "Pick profile view place";
            this.SemiDirProfView.UseVisualStyleBackColor = true;
            this.SemiDirProfView.Click += new System.EventHandler(this.SemiDirProfView_Click);
            // 
            // SRSSemi
            // 
            this.SRSSemi.Location = new System.Drawing.Point(165, 114);
            this.SRSSemi.Name = "SRSSemi";
            this.SRSSemi.Size = new System.Drawing.Size(120, 24);
            this.SRSSemi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SRSSemi_KeyPress);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 117);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(150, 20);
            this.label48.Text = "Cross road slope:";
            // 
            // MRSSemi
            // 
            this.MRSSemi.Location = new System.Drawing.Point(165, 84);
            this.MRSSemi.Name = "MRSSemi";
            this.MRSSemi.Size = new System.Drawing.Size(120, 24);
            this.MRSSemi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MRSSemi_KeyPress);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 87);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(150, 20);
            this.label49.Text = "Main road slope:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 27);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(150, 20);
            this.label50.Text = "Profile view name:";
            // 
            // ProfileViewNameSD
            // 
            this.ProfileViewNameSD.Location = new System.Drawing.Point(165, 24);
            this.ProfileViewNameSD.Name = "ProfileViewNameSD";
            this.ProfileViewNameSD.Size = new System.Drawing.Size(120, 24);
            // 
            // groupBoxSemiGen
            // 
            this.groupBoxSemiGen.Controls.Add(this.label34);
            this.groupBoxSemiGen.Controls.Add(this.alignmentStyleDC);
            this.groupBoxSemiGen.Controls.Add(this.label29);
            this.groupBoxSemiGen.Controls.Add(this.SemiDirectAlignmentName);
            this.groupBoxSemiGen.Location = new System.Drawing.Point(8, 40);
            this.groupBoxSemiGen.Name = "groupBoxSemiGen";
            this.groupBoxSemiGen.Size = new System.Drawing.Size(406, 90);
            this.groupBoxSemiGen.Text = "Semi-direct alignment";
            this.groupBoxSemiGen.Enter += new System.EventHandler(this.groupBoxSemiGen_Enter);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 57);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(150, 20);
            this.label34.Text = "Alignment style:";
            // 
            // alignmentStyleDC
            // 
            this.alignmentStyleDC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignmentStyleDC.Location = new System.Drawing.Point(165, 54);
            this.alignmentStyleDC.Name = "alignmentStyleDC";
            this.alignmentStyleDC.Size = new System.Drawing.Size(120, 24);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 27);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 20);
            this.label29.Text = "Alignment name:";
            // 
            // SemiDirectAlignmentName
            // 
            this.SemiDirectAlignmentName.Location = new System.Drawing.Point(165, 24);
            this.SemiDirectAlignmentName.Name = "SemiDirectAlignmentName";
            this.SemiDirectAlignmentName.Size = new System.Drawing.Size(120, 24);
            // 
            // SemiDirectCancel
            // 
            this.SemiDirectCancel.Location = new System.Drawing.Point(306, 448);
            this.SemiDirectCancel.Name = "SemiDirectCancel";
            this.SemiDirectCancel.Size = new System.Drawing.Size(105, 28);
            this.SemiDirectCancel.Text = "Cancel";
            this.SemiDirectCancel.UseVisualStyleBackColor = true;
            this.SemiDirectCancel.Click += new System.EventHandler(this.button8_Click);
            // 
            // CreateSemiDirect
            // 
            this.CreateSemiDirect.Location = new System.Drawing.Point(196, 448);
            this.CreateSemiDirect.Name = "CreateSemiDirect";
            this.CreateSemiDirect.Size = new System.Drawing.Size(105, 28);
            this.CreateSemiDirect.Text = "Create Semi-Direct";
            this.CreateSemiDirect.UseVisualStyleBackColor = true;
            this.CreateSemiDirect.Click += new System.EventHandler(this.CreateSemiDirect_Click);
            // 
            // groupBoxSemiPara
            // 
            this.groupBoxSemiPara.Controls.Add(this.NoOfCurves);
            this.groupBoxSemiPara.Controls.Add(this.label28);
            this.groupBoxSemiPara.Controls.Add(this.label27);
            this.groupBoxSemiPara.Controls.Add(this.Radius1);
            this.groupBoxSemiPara.Controls.Add(this.label26);
            this.groupBoxSemiPara.Controls.Add(this.Radius2);
            this.groupBoxSemiPara.Controls.Add(this.label4);
            this.groupBoxSemiPara.Controls.Add(this.Radius3);
            this.groupBoxSemiPara.Location = new System.Drawing.Point(8, 136);
            this.groupBoxSemiPara.Name = "groupBoxSemiPara";
            this.groupBoxSemiPara.Size = new System.Drawing.Size(406, 150);
            this.groupBoxSemiPara.Text = "Free curves";
            this.groupBoxSemiPara.Enter += new System.EventHandler(this.groupBoxSemiPara_Enter);
            // 
            // NoOfCurves
            // 
            this.NoOfCurves.Location = new System.Drawing.Point(165, 24);
            this.NoOfCurves.Name = "NoOfCurves";
            this.NoOfCurves.Size = new System.Drawing.Size(120, 24);
            this.NoOfCurves.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoOfCurves_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 20);
            this.label28.Text = "Number of curves (1-3):";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 57);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 20);
            this.label27.Text = "Radius 1:";
            // 
            // Radius1
            // 
            this.Radius1.Location = new System.Drawing.Point(165, 54);
            this.Radius1.Name = "Radius1";
            this.Radius1.Size = new System.Drawing.Size(120, 24);
            this.Radius1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Radius1_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 87);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(150, 20);
            this.label26.Text = "Radius 2:";
            // 
            // Radius2
            // 
            this.Radius2.Location = new System.Drawing.Point(165, 84);
            this.Radius2.Name = "Radius2";
            this.Radius2.Size = new System.Drawing.Size(120, 24);
            this.Radius2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Radius2_KeyPress);
            this.Radius2.TextChanged += new System.EventHandler(this.Radius2_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.Text = "Radius 3:";
            // 
            // Radius3
            // 
            this.Radius3.Location = new System.Drawing.Point(165, 114);
            this.Radius3.Name = "Radius3";
            this.Radius3.Size = new System.Drawing.Size(120, 24);
            this.Radius3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Radius3_KeyPress);
            // 
            // SemiDirectConn
            // 
            this.SemiDirectConn.Location = new System.Drawing.Point(10, 10);
            this.SemiDirectConn.Name = "SemiDirectConn";
            this.SemiDirectConn.Size = new System.Drawing.Size(180, 26);
            this.SemiDirectConn.Text = "Draw path";
            this.SemiDirectConn.UseVisualStyleBackColor = true;
            this.SemiDirectConn.Click += new System.EventHandler(this.SemiDirectConn_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // CreateTrumphetInterchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 584);
            this.Controls.Add(this.TabPages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CreateTrumphetInterchange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trumpet Interchange";
            this.Load += new System.EventHandler(this.TrumphetInterchangeUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.TabPages.ResumeLayout(false);
            this.tabPageLoop.ResumeLayout(false);
            this.tabPageLoop.PerformLayout();
            this.tabPageDiagonal.ResumeLayout(false);
            this.tabPageDiagonal.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageDC.ResumeLayout(false);
            this.tabPageDC.PerformLayout();
            this.tabPageParams.ResumeLayout(false);
            this.tabPageParams.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.General.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.grpBoxDCFLoop.ResumeLayout(false);
            this.grpBoxDCFLoop.PerformLayout();
            this.grpBoxDCFDiagonal.ResumeLayout(false);
            this.grpBoxDCFDiagonal.PerformLayout();
            this.groupBoxSPL.ResumeLayout(false);
            this.groupBoxSPL.PerformLayout();
            this.groupBoxSPD.ResumeLayout(false);
            this.groupBoxSPD.PerformLayout();
            this.groupBoxArc.ResumeLayout(false);
            this.groupBoxArc.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPageSemiDirect.ResumeLayout(false);
            this.tabPageSemiDirect.PerformLayout();
            this.groupBoxPVSEMI.ResumeLayout(false);
            this.groupBoxPVSEMI.PerformLayout();
            this.groupBoxSemiGen.ResumeLayout(false);
            this.groupBoxSemiGen.PerformLayout();
            this.groupBoxSemiPara.ResumeLayout(false);
            this.groupBoxSemiPara.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
