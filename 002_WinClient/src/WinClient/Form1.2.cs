/*
 * Builds the form's control tree, applying sizes and texts from the resource manager and attaching
 * event handlers to controls and background workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Rendering.Decoration;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using System.Security.Policy;
using SharpMap;
using System.Text;
using System.Net.Sockets;
namespace WinClient
{
    public partial class Form1
    {

        /// <summary>
        /// Layout stays suspended and BeginInit stays open until every property is set, so EndInit
        /// and ResumeLayout at the end run layout once.
        /// </summary>
        private void InitializeComponent()
        {
            components=new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (Form1));
            var map1 = new SharpMap.Map();
            var matrix1 = new System.Drawing.Drawing2D.Matrix();
            var map2 = new SharpMap.Map();
            var matrix2 = new System.Drawing.Drawing2D.Matrix();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            statusStrip = new System.Windows.Forms.StatusStrip();
            lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            progressDownload = new System.Windows.Forms.ToolStripProgressBar();
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            chbChunk = new System.Windows.Forms.CheckBox();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            btnDownload = new System.Windows.Forms.Button();
            lstFiles = new System.Windows.Forms.ListBox();
            tabControl1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            kryptonPageExplorer = new ComponentFactory.Krypton.Navigator.KryptonPage();
            grouperDisplaySettings = new isail.Controls.Grouper();
            label2 = new System.Windows.Forms.Label();
            tbLocpath = new System.Windows.Forms.TextBox();
            buttonDownload = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            cbModelType = new System.Windows.Forms.ComboBox();
            checkBox2 = new System.Windows.Forms.CheckBox();
            groupBox2 = new isail.Controls.Grouper();
            groupBoxOptionHL = new System.Windows.Forms.GroupBox();
            rdoTarget_3 = new System.Windows.Forms.CheckBox();
            rdoTarget_2 = new System.Windows.Forms.CheckBox();
            rdoTarget_1 = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            gb_WindFlowLines = new System.Windows.Forms.GroupBox();
            rdoogfi = new System.Windows.Forms.RadioButton();
            rdonfo = new System.Windows.Forms.RadioButton();
            cbGridWidth = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            cbGridHeight = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            cb_Color = new System.Windows.Forms.CheckBox();
            splice = new System.Windows.Forms.NumericUpDown();
            grouperImageTimeBrowser = new isail.Controls.Grouper();
            checkBoxBereichAnzeige = new System.Windows.Forms.CheckBox();
            btnContactServer = new System.Windows.Forms.Button();
            textBoxTimeCatalog = new System.Windows.Forms.TextBox();
            textBoxLat = new System.Windows.Forms.TextBox();
            textBoxLon = new System.Windows.Forms.TextBox();
            tb_ImageTime = new System.Windows.Forms.TextBox();
            kryptonPageDownload = new ComponentFactory.Krypton.Navigator.KryptonPage();
            grouper2 = new isail.Controls.Grouper();
            label6 = new System.Windows.Forms.Label();
            tb_Barb_MinLengthPX = new EConTech.Windows.MACUI.MACTrackBar();
            label7 = new System.Windows.Forms.Label();
            pannel_zeichenfarbe = new System.Windows.Forms.Button();
            tb_Barb_MaxLengthPX = new EConTech.Windows.MACUI.MACTrackBar();
            tb_GitterAlpha = new EConTech.Windows.MACUI.MACTrackBar();
            label80 = new System.Windows.Forms.Label();
            cb_nauticalMile = new System.Windows.Forms.ComboBox();
            gspMenuItem = new System.Windows.Forms.CheckBox();
            cubicPolarStereoMenuItem = new System.Windows.Forms.CheckBox();
            currentMenuItem = new System.Windows.Forms.CheckBox();
            grouper1 = new isail.Controls.Grouper();
            button1 = new System.Windows.Forms.Button();
            groupBox1 = new isail.Controls.Grouper();
            kryptonLabelUhrzeit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelDatum = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelKarte = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelLayerbreite = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelTransparenz = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelRasterauflösung1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelRasterauflösung = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelLon = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelLat = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabelZeit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            grouperBereich = new isail.Controls.Grouper();
            panelBereich = new System.Windows.Forms.Panel();
            labelOptionMarker = new System.Windows.Forms.Label();
            grouperKartenvorlage = new isail.Controls.Grouper();
            groupBoxdrawOnImageManualModel = new System.Windows.Forms.GroupBox();
            myXPButton_wlay = new DiverseButton.MyXPButton();
            myXPButtonpy = new DiverseButton.MyXPButton();
            checkBoxOption7 = new System.Windows.Forms.CheckBox();
            tb_Kartenvorlage = new EConTech.Windows.MACUI.MACTrackBar();
            groupBoxOptionWF = new System.Windows.Forms.GroupBox();
            myXPButton4 = new DiverseButton.MyXPButton();
            myXPButton_DRController = new DiverseButton.MyXPButton();
            tb_Renderstress = new EConTech.Windows.MACUI.MACTrackBar();
            kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            kryptonNavigatorMapView = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            kryptonPageMapView = new ComponentFactory.Krypton.Navigator.KryptonPage();
            gis = new SharpMap.Forms.MapImage();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnMeasure = new System.Windows.Forms.ToolStripButton();
            tsmiFilters = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            btnZoomIn = new System.Windows.Forms.ToolStripButton();
            toolStripButtonIdentity = new System.Windows.Forms.ToolStripButton();
            btnPan = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnPlay = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtondLock = new System.Windows.Forms.ToolStripButton();
            kryptonPageImageView = new ComponentFactory.Krypton.Navigator.KryptonPage();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton_zoomTool = new System.Windows.Forms.ToolStripButton();
            toolStripButton_resetMapView = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            timeMenuItem = new System.Windows.Forms.ToolStripSplitButton();
            toolStripButtonCenter = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            btnPrevious = new System.Windows.Forms.ToolStripButton();
            toolStripButton_ToolsMenu = new System.Windows.Forms.ToolStripSplitButton();
            horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            vertikalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportiereKartenausschnittToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            standarddarstellungWiederherstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            leereBildvorlageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            btnNext = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            mapBox1 = new SharpMap.Forms.MapImage();
            kryptonPage7 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            kartenvorlage = new System.Windows.Forms.Panel();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ausführlichereBedienungsanleitungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            balloonDataready = new diverse.Windows.Forms.NotifyIcon(components);
            toolTipDisplayHint = new System.Windows.Forms.ToolTip(components);
            backgroundWorkerDecode = new System.ComponentModel.BackgroundWorker();
            BackgroundWorkerImageTransfer = new System.ComponentModel.BackgroundWorker();
            playMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            prognoseZuruecksetzenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            reloadLocationListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            nMButToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            nMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            serverdialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            prognoseResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(components);
            fileTransfer = new global::FileTransferUpload();
            fileDownloader = new global::FileTransferDownload();
            statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonPageExplorer)).BeginInit();
            kryptonPageExplorer.SuspendLayout();
            grouperDisplaySettings.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBoxOptionHL.SuspendLayout();
            gb_WindFlowLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splice)).BeginInit();
            grouperImageTimeBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPageDownload)).BeginInit();
            kryptonPageDownload.SuspendLayout();
            grouper2.SuspendLayout();
            grouper1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelUhrzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelKarte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelLayerbreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelTransparenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelRasterauflösung1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelRasterauflösung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelLon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelLat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabelZeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonPage1)).BeginInit();
            kryptonPage1.SuspendLayout();
            grouperBereich.SuspendLayout();
            grouperKartenvorlage.SuspendLayout();
            groupBoxdrawOnImageManualModel.SuspendLayout();
            groupBoxOptionWF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1.Panel1)).BeginInit();
            kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1.Panel2)).BeginInit();
            kryptonSplitContainer1.Panel2.SuspendLayout();
            kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonNavigatorMapView)).BeginInit();
            kryptonNavigatorMapView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPageMapView)).BeginInit();
            kryptonPageMapView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gis)).BeginInit();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPageImageView)).BeginInit();
            kryptonPageImageView.SuspendLayout();
            toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mapBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonPage7)).BeginInit();
            kryptonPage7.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // jk
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.progressDownload});
            resources.ApplyResources(this.statusStrip, "jk");
            this.statusStrip.Name = "jk";
            // 
            // jl
            // 
            this.lblStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.lblStatus, "jl");
            this.lblStatus.Name = "jl";
            // 
            // jm
            // 
            this.progressDownload.Name = "jm";
            resources.ApplyResources(this.progressDownload, "jm");
            this.progressDownload.Step = 1;
            // 
            // jp
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DoWork_DoGrib);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwFileCollector_Completed);
            // 
            // jq
            // 
            resources.ApplyResources(this.chbChunk, "jq");
            this.chbChunk.Name = "jq";
            this.chbChunk.UseVisualStyleBackColor = true;
            this.chbChunk.CheckedChanged += new System.EventHandler(this.chbChunk_CheckedChanged);
            // 
            // jr
            // 
            resources.ApplyResources(this.numericUpDown1, "jr");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "jr";
            this.numericUpDown1.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // js
            // 
            resources.ApplyResources(this.btnDownload, "js");
            this.btnDownload.Name = "js";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // jt
            // 
            this.lstFiles.FormattingEnabled = true;
            resources.ApplyResources(this.lstFiles, "jt");
            this.lstFiles.Name = "jt";
            // 
            // ju
            // 
            this.tabControl1.Button.CloseButton.UniqueName = "juCloseButton";
            this.tabControl1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabControl1.Button.ContextButton.UniqueName = "juContextButton";
            this.tabControl1.Button.NextButton.UniqueName = "juNextButton";
            this.tabControl1.Button.PreviousButton.UniqueName = "juPreviousButton";
            resources.ApplyResources(this.tabControl1, "ju");
            this.tabControl1.Name = "ju";
            this.tabControl1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderGroup;
            this.tabControl1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPageExplorer,
            this.kryptonPageDownload,
            this.kryptonPage1});
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.StateCommon.CheckButton.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.tabControl1.StateCommon.HeaderGroup.HeaderPrimary.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.tabControl1.SelectedPageChanged += new System.EventHandler(this.tabControl1_SelectedPageChanged);
            // 
            // jv
            // 
            this.kryptonPageExplorer.Controls.Add(this.grouperDisplaySettings);
            this.kryptonPageExplorer.Controls.Add(this.groupBox2);
            this.kryptonPageExplorer.Controls.Add(this.grouperImageTimeBrowser);
            this.kryptonPageExplorer.Controls.Add(this.lstFiles);
            this.kryptonPageExplorer.Controls.Add(this.btnDownload);
            this.kryptonPageExplorer.Controls.Add(this.chbChunk);
            this.kryptonPageExplorer.Controls.Add(this.numericUpDown1);
            resources.ApplyResources(this.kryptonPageExplorer, "jv");
            this.kryptonPageExplorer.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageExplorer.Name = "kryptonPageMapLayer";
            this.kryptonPageExplorer.UniqueName = "D62291397B3B4A01C82B6A2ECAF744F4";
            // 
            // le
            // 
            this.grouperDisplaySettings.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grouperDisplaySettings.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.grouperDisplaySettings.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouperDisplaySettings.BorderColor = System.Drawing.Color.Black;
            this.grouperDisplaySettings.BorderThickness = 1F;
            this.grouperDisplaySettings.Controls.Add(this.label2);
            this.grouperDisplaySettings.Controls.Add(this.tbLocpath);
            this.grouperDisplaySettings.Controls.Add(this.buttonDownload);
            this.grouperDisplaySettings.Controls.Add(this.label5);
            this.grouperDisplaySettings.Controls.Add(this.cbModelType);
            this.grouperDisplaySettings.Controls.Add(this.checkBox2);
            this.grouperDisplaySettings.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouperDisplaySettings.GroupImage = null;
            this.grouperDisplaySettings.GroupTitle = "ITPLaye\r\n";
            resources.ApplyResources(this.grouperDisplaySettings, "kq");
            this.grouperDisplaySettings.Name = "kq";
            this.grouperDisplaySettings.PaintGroupBox = false;
            this.grouperDisplaySettings.RoundCorners = 10;
            this.grouperDisplaySettings.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperDisplaySettings.ShadowControl = true;
            this.grouperDisplaySettings.ShadowThickness = 3;
            // 
            // lf
            // 
            resources.ApplyResources(this.label2, "ks");
            this.label2.Name = "ks";
            // 
            // lg
            // 
            resources.ApplyResources(this.tbLocpath, "kt");
            this.tbLocpath.Name = "kt";
            // 
            // lh
            // 
            resources.ApplyResources(this.buttonDownload, "ku");
            this.buttonDownload.Name = "ku";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // li
            // 
            resources.ApplyResources(this.label5, "kv");
            this.label5.Name = "kv";
            // 
            // lj
            // 
            this.cbModelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelType.FormattingEnabled = true;
            this.cbModelType.Items.AddRange(new object[] {
            resources.GetString("kw"),
            resources.GetString("kx"),
            resources.GetString("ky"),
            resources.GetString("kz"),
            resources.GetString("aa"),
            resources.GetString("ab")});
            resources.ApplyResources(this.cbModelType, "ac");
            this.cbModelType.Name = "ac";
            this.cbModelType.SelectedValueChanged += new System.EventHandler(this.cbModelType_SelectedValueChanged);
            // 
            // lk
            // 
            resources.ApplyResources(this.checkBox2, "ad");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "ad";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // kt
            // 
            this.groupBox2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.groupBox2.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox2.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.groupBox2.BorderColor = System.Drawing.Color.Black;
            this.groupBox2.BorderThickness = 1F;
            this.groupBox2.Controls.Add(this.groupBoxOptionHL);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.gb_WindFlowLines);
            this.groupBox2.Controls.Add(this.cbGridWidth);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbGridHeight);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cb_Color);
            this.groupBox2.Controls.Add(this.splice);
            this.groupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBox2.GroupImage = null;
            this.groupBox2.GroupTitle = "Layer options afe";
            resources.ApplyResources(this.groupBox2, "ae");
            this.groupBox2.Name = "ae";
            this.groupBox2.PaintGroupBox = false;
            this.groupBox2.RoundCorners = 10;
            this.groupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBox2.ShadowControl = true;
            this.groupBox2.ShadowThickness = 3;
            // 
            // oe
            // 
            this.groupBoxOptionHL.Controls.Add(this.rdoTarget_3);
            this.groupBoxOptionHL.Controls.Add(this.rdoTarget_2);
            this.groupBoxOptionHL.Controls.Add(this.rdoTarget_1);
            resources.ApplyResources(this.groupBoxOptionHL, "af");
            this.groupBoxOptionHL.Name = "af";
            this.groupBoxOptionHL.TabStop = false;
            // 
            // og
            // 
            resources.ApplyResources(this.rdoTarget_3, "ag");
            this.rdoTarget_3.Checked = true;
            this.rdoTarget_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoTarget_3.Name = "ag";
            this.rdoTarget_3.UseVisualStyleBackColor = true;
            this.rdoTarget_3.CheckedChanged += new System.EventHandler(this.AlignOptionTop_CheckedChanged);
            // 
            // oh
            // 
            resources.ApplyResources(this.rdoTarget_2, "ah");
            this.rdoTarget_2.Checked = true;
            this.rdoTarget_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoTarget_2.Name = "ah";
            this.rdoTarget_2.UseVisualStyleBackColor = true;
            this.rdoTarget_2.CheckedChanged += new System.EventHandler(this.AlignOptionRight_CheckedChanged);
            // 
            // oi
            // 
            resources.ApplyResources(this.rdoTarget_1, "ai");
            this.rdoTarget_1.Checked = true;
            this.rdoTarget_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoTarget_1.Name = "ai";
            this.rdoTarget_1.UseVisualStyleBackColor = true;
            this.rdoTarget_1.CheckedChanged += new System.EventHandler(this.AlignOptionLeft_CheckedChanged);
            // 
            // ku
            // 
            resources.ApplyResources(this.label3, "aj");
            this.label3.Name = "aj";
            // 
            // kv
            // 
            this.gb_WindFlowLines.Controls.Add(this.rdoogfi);
            this.gb_WindFlowLines.Controls.Add(this.rdonfo);
            resources.ApplyResources(this.gb_WindFlowLines, "ak");
            this.gb_WindFlowLines.Name = "ak";
            this.gb_WindFlowLines.TabStop = false;
            // 
            // kw
            // 
            resources.ApplyResources(this.rdoogfi, "al");
            this.rdoogfi.Name = "al";
            this.rdoogfi.UseVisualStyleBackColor = true;
            this.rdoogfi.CheckedChanged += new System.EventHandler(this.rdoogfi_CheckedChanged);
            // 
            // kx
            // 
            resources.ApplyResources(this.rdonfo, "am");
            this.rdonfo.Checked = true;
            this.rdonfo.Name = "am";
            this.rdonfo.TabStop = true;
            this.rdonfo.UseVisualStyleBackColor = true;
            this.rdonfo.CheckedChanged += new System.EventHandler(this.rdonfo_CheckedChanged);
            // 
            // ky
            // 
            this.cbGridWidth.FormattingEnabled = true;
            this.cbGridWidth.Items.AddRange(new object[] {
            resources.GetString("an"),
            resources.GetString("ao"),
            resources.GetString("ap"),
            resources.GetString("aq")});
            resources.ApplyResources(this.cbGridWidth, "ar");
            this.cbGridWidth.Name = "ar";
            this.cbGridWidth.SelectedIndexChanged += new System.EventHandler(this.cbGridWidth_SelectedIndexChanged);
            // 
            // kz
            // 
            resources.ApplyResources(this.label1, "as");
            this.label1.Name = "as";
            // 
            // la
            // 
            this.cbGridHeight.FormattingEnabled = true;
            this.cbGridHeight.Items.AddRange(new object[] {
            resources.GetString("at"),
            resources.GetString("au"),
            resources.GetString("av"),
            resources.GetString("aw")});
            resources.ApplyResources(this.cbGridHeight, "ax");
            this.cbGridHeight.Name = "ax";
            this.cbGridHeight.SelectedIndexChanged += new System.EventHandler(this.cbGridHeight_SelectedIndexChanged);
            // 
            // lb
            // 
            resources.ApplyResources(this.label4, "ay");
            this.label4.Name = "ay";
            // 
            // lc
            // 
            resources.ApplyResources(this.cb_Color, "az");
            this.cb_Color.Name = "az";
            this.cb_Color.UseVisualStyleBackColor = true;
            this.cb_Color.CheckedChanged += new System.EventHandler(this.ShowAll_CheckedChanged);
            // 
            // ld
            // 
            resources.ApplyResources(this.splice, "ba");
            this.splice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.splice.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splice.Name = "ba";
            this.splice.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // kn
            // 
            this.grouperImageTimeBrowser.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grouperImageTimeBrowser.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.grouperImageTimeBrowser.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouperImageTimeBrowser.BorderColor = System.Drawing.Color.Black;
            this.grouperImageTimeBrowser.BorderThickness = 1F;
            this.grouperImageTimeBrowser.Controls.Add(this.checkBoxBereichAnzeige);
            this.grouperImageTimeBrowser.Controls.Add(this.btnContactServer);
            this.grouperImageTimeBrowser.Controls.Add(this.textBoxTimeCatalog);
            this.grouperImageTimeBrowser.Controls.Add(this.textBoxLat);
            this.grouperImageTimeBrowser.Controls.Add(this.textBoxLon);
            this.grouperImageTimeBrowser.Controls.Add(this.tb_ImageTime);
            this.grouperImageTimeBrowser.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouperImageTimeBrowser.GroupImage = null;
            this.grouperImageTimeBrowser.GroupTitle = "Point entry  bd";
            resources.ApplyResources(this.grouperImageTimeBrowser, "bd");
            this.grouperImageTimeBrowser.Name = "bd";
            this.grouperImageTimeBrowser.PaintGroupBox = false;
            this.grouperImageTimeBrowser.RoundCorners = 10;
            this.grouperImageTimeBrowser.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperImageTimeBrowser.ShadowControl = true;
            this.grouperImageTimeBrowser.ShadowThickness = 3;
            // 
            // mh
            // 
            resources.ApplyResources(this.checkBoxBereichAnzeige, "be");
            this.checkBoxBereichAnzeige.Checked = true;
            this.checkBoxBereichAnzeige.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBereichAnzeige.Name = "be";
            this.checkBoxBereichAnzeige.UseVisualStyleBackColor = true;
            // 
            // ko
            // 
            this.btnContactServer.BackColor = System.Drawing.Color.Transparent;
            this.btnContactServer.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnContactServer.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnContactServer, "bf");
            this.btnContactServer.ForeColor = System.Drawing.Color.Black;
            this.btnContactServer.Name = "bf";
            this.btnContactServer.UseVisualStyleBackColor = false;
            this.btnContactServer.Click += new System.EventHandler(this.btnContactServer_Click);
            // 
            // kp
            // 
            resources.ApplyResources(this.textBoxTimeCatalog, "bg");
            this.textBoxTimeCatalog.Name = "bg";
            this.textBoxTimeCatalog.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxTimeCatalog_KeyUp);
            // 
            // kq
            // 
            resources.ApplyResources(this.textBoxLat, "bh");
            this.textBoxLat.Name = "bh";
            this.textBoxLat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxLat_KeyUp);
            // 
            // kr
            // 
            resources.ApplyResources(this.textBoxLon, "bi");
            this.textBoxLon.Name = "bi";
            this.textBoxLon.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxLon_KeyUp);
            // 
            // ks
            // 
            resources.ApplyResources(this.tb_ImageTime, "bj");
            this.tb_ImageTime.Name = "bj";
            this.tb_ImageTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_ImageTime_KeyUp);
            // 
            // jw
            // 
            this.kryptonPageDownload.Controls.Add(this.grouper2);
            this.kryptonPageDownload.Controls.Add(this.grouper1);
            this.kryptonPageDownload.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.kryptonPageDownload, "bk");
            this.kryptonPageDownload.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageDownload.Name = "kryptonPageNavigation";
            this.kryptonPageDownload.UniqueName = "012705F71B214309D329AF8A6DF37DDC";
            // 
            // mv
            // 
            this.grouper2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grouper2.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.grouper2.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouper2.BorderColor = System.Drawing.Color.Black;
            this.grouper2.BorderThickness = 1F;
            this.grouper2.Controls.Add(this.label6);
            this.grouper2.Controls.Add(this.tb_Barb_MinLengthPX);
            this.grouper2.Controls.Add(this.label7);
            this.grouper2.Controls.Add(this.pannel_zeichenfarbe);
            this.grouper2.Controls.Add(this.tb_Barb_MaxLengthPX);
            this.grouper2.Controls.Add(this.tb_GitterAlpha);
            this.grouper2.Controls.Add(this.label80);
            this.grouper2.Controls.Add(this.cb_nauticalMile);
            this.grouper2.Controls.Add(this.gspMenuItem);
            this.grouper2.Controls.Add(this.cubicPolarStereoMenuItem);
            this.grouper2.Controls.Add(this.currentMenuItem);
            this.grouper2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper2.GroupImage = null;
            this.grouper2.GroupTitle = "Navigation";
            resources.ApplyResources(this.grouper2, "bm");
            this.grouper2.Name = "bm";
            this.grouper2.PaintGroupBox = false;
            this.grouper2.RoundCorners = 10;
            this.grouper2.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper2.ShadowControl = true;
            this.grouper2.ShadowThickness = 3;
            // 
            // ng
            // 
            resources.ApplyResources(this.label6, "bn");
            this.label6.Name = "bn";
            // 
            // nh
            // 
            this.tb_Barb_MinLengthPX.BackColor = System.Drawing.Color.Transparent;
            this.tb_Barb_MinLengthPX.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.tb_Barb_MinLengthPX, "bo");
            this.tb_Barb_MinLengthPX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tb_Barb_MinLengthPX.IndentHeight = 6;
            this.tb_Barb_MinLengthPX.Maximum = 5;
            this.tb_Barb_MinLengthPX.Minimum = 1;
            this.tb_Barb_MinLengthPX.Name = "bo";
            this.tb_Barb_MinLengthPX.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_Barb_MinLengthPX.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tb_Barb_MinLengthPX.TickHeight = 2;
            this.tb_Barb_MinLengthPX.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Barb_MinLengthPX.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Barb_MinLengthPX.TrackerSize = new System.Drawing.Size(16, 16);
            this.tb_Barb_MinLengthPX.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tb_Barb_MinLengthPX.TrackLineHeight = 2;
            this.tb_Barb_MinLengthPX.Value = 5;
            this.tb_Barb_MinLengthPX.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.DepthBar_ValueChanged);
            // 
            // nf
            // 
            resources.ApplyResources(this.label7, "bp");
            this.label7.Name = "bp";
            // 
            // ne
            // 
            this.pannel_zeichenfarbe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.pannel_zeichenfarbe, "bq");
            this.pannel_zeichenfarbe.Name = "bq";
            this.pannel_zeichenfarbe.UseVisualStyleBackColor = true;
            this.pannel_zeichenfarbe.Click += new System.EventHandler(this.ShowInfoBalloon_Click);
            // 
            // nd
            // 
            this.tb_Barb_MaxLengthPX.BackColor = System.Drawing.Color.Transparent;
            this.tb_Barb_MaxLengthPX.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.tb_Barb_MaxLengthPX, "br");
            this.tb_Barb_MaxLengthPX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tb_Barb_MaxLengthPX.IndentHeight = 6;
            this.tb_Barb_MaxLengthPX.Maximum = 20;
            this.tb_Barb_MaxLengthPX.Minimum = 2;
            this.tb_Barb_MaxLengthPX.Name = "br";
            this.tb_Barb_MaxLengthPX.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_Barb_MaxLengthPX.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tb_Barb_MaxLengthPX.TickHeight = 2;
            this.tb_Barb_MaxLengthPX.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Barb_MaxLengthPX.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Barb_MaxLengthPX.TrackerSize = new System.Drawing.Size(16, 16);
            this.tb_Barb_MaxLengthPX.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tb_Barb_MaxLengthPX.TrackLineHeight = 2;
            this.tb_Barb_MaxLengthPX.Value = 10;
            this.tb_Barb_MaxLengthPX.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.TransparencyBar_ValueChanged);
            // 
            // nb
            // 
            this.tb_GitterAlpha.BackColor = System.Drawing.Color.Transparent;
            this.tb_GitterAlpha.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.tb_GitterAlpha, "bs");
            this.tb_GitterAlpha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tb_GitterAlpha.IndentHeight = 6;
            this.tb_GitterAlpha.Maximum = 10;
            this.tb_GitterAlpha.Minimum = 0;
            this.tb_GitterAlpha.Name = "bs";
            this.tb_GitterAlpha.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tb_GitterAlpha.TickHeight = 4;
            this.tb_GitterAlpha.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_GitterAlpha.TrackerSize = new System.Drawing.Size(16, 16);
            this.tb_GitterAlpha.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tb_GitterAlpha.TrackLineHeight = 3;
            this.tb_GitterAlpha.Value = 0;
            // 
            // mz
            // 
            resources.ApplyResources(this.label80, "bt");
            this.label80.Name = "bt";
            // 
            // na
            // 
            this.cb_nauticalMile.FormattingEnabled = true;
            this.cb_nauticalMile.Items.AddRange(new object[] {
            resources.GetString("bu"),
            resources.GetString("bv"),
            resources.GetString("bw"),
            resources.GetString("bx"),
            resources.GetString("by"),
            resources.GetString("bz"),
            resources.GetString("ca"),
            resources.GetString("cb")});
            resources.ApplyResources(this.cb_nauticalMile, "cc");
            this.cb_nauticalMile.Name = "cc";
            this.cb_nauticalMile.SelectedIndexChanged += new System.EventHandler(this.LevelBox_Changed);
            // 
            // mw
            // 
            resources.ApplyResources(this.gspMenuItem, "cd");
            this.gspMenuItem.Checked = true;
            this.gspMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gspMenuItem.Name = "cd";
            this.gspMenuItem.UseVisualStyleBackColor = true;
            this.gspMenuItem.CheckedChanged += new System.EventHandler(this.OverlayOptionB_CheckedChanged);
            // 
            // mx
            // 
            resources.ApplyResources(this.cubicPolarStereoMenuItem, "ce");
            this.cubicPolarStereoMenuItem.Checked = true;
            this.cubicPolarStereoMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cubicPolarStereoMenuItem.Name = "ce";
            this.cubicPolarStereoMenuItem.UseVisualStyleBackColor = true;
            this.cubicPolarStereoMenuItem.CheckedChanged += new System.EventHandler(this.OverlayOptionC_CheckedChanged);
            // 
            // my
            // 
            resources.ApplyResources(this.currentMenuItem, "cf");
            this.currentMenuItem.Checked = true;
            this.currentMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.currentMenuItem.Name = "cf";
            this.currentMenuItem.UseVisualStyleBackColor = true;
            this.currentMenuItem.CheckedChanged += new System.EventHandler(this.OverlayOptionA_CheckedChanged);
            // 
            // mu
            // 
            this.grouper1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.grouper1.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouper1.BorderColor = System.Drawing.Color.Black;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.button1);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "History cg";
            resources.ApplyResources(this.grouper1, "ch");
            this.grouper1.Name = "ch";
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = true;
            this.grouper1.ShadowThickness = 3;
            // 
            // kl
            // 
            resources.ApplyResources(this.button1, "ci");
            this.button1.Name = "ci";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.open_click);
            // 
            // ml
            // 
            this.groupBox1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.groupBox1.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.groupBox1.BorderColor = System.Drawing.Color.Black;
            this.groupBox1.BorderThickness = 1F;
            this.groupBox1.Controls.Add(this.kryptonLabelUhrzeit);
            this.groupBox1.Controls.Add(this.kryptonLabelDatum);
            this.groupBox1.Controls.Add(this.kryptonLabelKarte);
            this.groupBox1.Controls.Add(this.kryptonLabelLayerbreite);
            this.groupBox1.Controls.Add(this.kryptonLabelTransparenz);
            this.groupBox1.Controls.Add(this.kryptonLabelRasterauflösung1);
            this.groupBox1.Controls.Add(this.kryptonLabelRasterauflösung);
            this.groupBox1.Controls.Add(this.kryptonLabelLon);
            this.groupBox1.Controls.Add(this.kryptonLabelLat);
            this.groupBox1.Controls.Add(this.kryptonLabelZeit);
            this.groupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBox1.GroupImage = null;
            this.groupBox1.GroupTitle = "Points";
            resources.ApplyResources(this.groupBox1, "cj");
            this.groupBox1.Name = "cj";
            this.groupBox1.PaintGroupBox = false;
            this.groupBox1.RoundCorners = 10;
            this.groupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBox1.ShadowControl = true;
            this.groupBox1.ShadowThickness = 3;
            // 
            // nj
            // 
            resources.ApplyResources(this.kryptonLabelUhrzeit, "ck");
            this.kryptonLabelUhrzeit.Name = "ck";
            this.kryptonLabelUhrzeit.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelUhrzeit.Values.Text = resources.GetString("cl");
            // 
            // nk
            // 
            resources.ApplyResources(this.kryptonLabelDatum, "cm");
            this.kryptonLabelDatum.Name = "cm";
            this.kryptonLabelDatum.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelDatum.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabelDatum.Values.Text = resources.GetString("cn");
            // 
            // mp
            // 
            resources.ApplyResources(this.kryptonLabelKarte, "co");
            this.kryptonLabelKarte.Name = "co";
            this.kryptonLabelKarte.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelKarte.Values.Text = resources.GetString("cp");
            // 
            // mq
            // 
            resources.ApplyResources(this.kryptonLabelLayerbreite, "cq");
            this.kryptonLabelLayerbreite.Name = "cq";
            this.kryptonLabelLayerbreite.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelLayerbreite.Values.Text = resources.GetString("cr");
            // 
            // mr
            // 
            resources.ApplyResources(this.kryptonLabelTransparenz, "cs");
            this.kryptonLabelTransparenz.Name = "cs";
            this.kryptonLabelTransparenz.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelTransparenz.Values.Text = resources.GetString("ct");
            // 
            // ms
            // 
            resources.ApplyResources(this.kryptonLabelRasterauflösung1, "cu");
            this.kryptonLabelRasterauflösung1.Name = "cu";
            this.kryptonLabelRasterauflösung1.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelRasterauflösung1.Values.Text = resources.GetString("cv");
            // 
            // mt
            // 
            resources.ApplyResources(this.kryptonLabelRasterauflösung, "cw");
            this.kryptonLabelRasterauflösung.Name = "cw";
            this.kryptonLabelRasterauflösung.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelRasterauflösung.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabelRasterauflösung.Values.Text = resources.GetString("cx");
            // 
            // mm
            // 
            resources.ApplyResources(this.kryptonLabelLon, "cy");
            this.kryptonLabelLon.Name = "cy";
            this.kryptonLabelLon.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelLon.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabelLon.Values.Text = resources.GetString("cz");
            // 
            // mn
            // 
            resources.ApplyResources(this.kryptonLabelLat, "da");
            this.kryptonLabelLat.Name = "da";
            this.kryptonLabelLat.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelLat.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabelLat.Values.Text = resources.GetString("db");
            // 
            // mo
            // 
            resources.ApplyResources(this.kryptonLabelZeit, "dc");
            this.kryptonLabelZeit.Name = "dc";
            this.kryptonLabelZeit.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.kryptonLabelZeit.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabelZeit.Values.Text = resources.GetString("dd");
            // 
            // nl
            // 
            this.kryptonPage1.Controls.Add(this.grouperBereich);
            this.kryptonPage1.Controls.Add(this.grouperKartenvorlage);
            resources.ApplyResources(this.kryptonPage1, "de");
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "df";
            this.kryptonPage1.UniqueName = "3B504D70456E4DF0004566136D0C3917";
            // 
            // ob
            // 
            this.grouperBereich.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grouperBereich.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.grouperBereich.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouperBereich.BorderColor = System.Drawing.Color.Black;
            this.grouperBereich.BorderThickness = 1F;
            this.grouperBereich.Controls.Add(this.panelBereich);
            this.grouperBereich.Controls.Add(this.labelOptionMarker);
            this.grouperBereich.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouperBereich.GroupImage = null;
            this.grouperBereich.GroupTitle = "Available Tools";
            resources.ApplyResources(this.grouperBereich, "dg");
            this.grouperBereich.Name = "dh";
            this.grouperBereich.PaintGroupBox = false;
            this.grouperBereich.RoundCorners = 10;
            this.grouperBereich.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperBereich.ShadowControl = true;
            this.grouperBereich.ShadowThickness = 3;
            // 
            // oc
            // 
            resources.ApplyResources(this.panelBereich, "di");
            this.panelBereich.Name = "di";
            // 
            // od
            // 
            resources.ApplyResources(this.labelOptionMarker, "dj");
            this.labelOptionMarker.Name = "dj";
            // 
            // np
            // 
            this.grouperKartenvorlage.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grouperKartenvorlage.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.grouperKartenvorlage.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouperKartenvorlage.BorderColor = System.Drawing.Color.Black;
            this.grouperKartenvorlage.BorderThickness = 1F;
            this.grouperKartenvorlage.Controls.Add(this.groupBoxdrawOnImageManualModel);
            this.grouperKartenvorlage.Controls.Add(this.groupBoxOptionWF);
            this.grouperKartenvorlage.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouperKartenvorlage.GroupImage = null;
            this.grouperKartenvorlage.GroupTitle = "Q s";
            resources.ApplyResources(this.grouperKartenvorlage, "dk");
            this.grouperKartenvorlage.Name = "dl";
            this.grouperKartenvorlage.PaintGroupBox = false;
            this.grouperKartenvorlage.RoundCorners = 10;
            this.grouperKartenvorlage.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperKartenvorlage.ShadowControl = true;
            this.grouperKartenvorlage.ShadowThickness = 3;
            // 
            // ox
            // 
            this.groupBoxdrawOnImageManualModel.Controls.Add(this.myXPButton_wlay);
            this.groupBoxdrawOnImageManualModel.Controls.Add(this.myXPButtonpy);
            this.groupBoxdrawOnImageManualModel.Controls.Add(this.checkBoxOption7);
            this.groupBoxdrawOnImageManualModel.Controls.Add(this.tb_Kartenvorlage);
            resources.ApplyResources(this.groupBoxdrawOnImageManualModel, "dm");
            this.groupBoxdrawOnImageManualModel.Name = "dn";
            this.groupBoxdrawOnImageManualModel.TabStop = false;
            // 
            // pb
            // 
            this.myXPButton_wlay.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.myXPButton_wlay.BackColor = System.Drawing.Color.Transparent;
            this.myXPButton_wlay.BtnShape = DiverseButton.emunType.BtnShape.Rectangle;
            this.myXPButton_wlay.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.myXPButton_wlay.Image = global::App.Strings.Resources2.media_stop;
            resources.ApplyResources(this.myXPButton_wlay, "do");
            this.myXPButton_wlay.Name = "do";
            this.myXPButton_wlay.UseVisualStyleBackColor = false;
            this.myXPButton_wlay.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // pa
            // 
            this.myXPButtonpy.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.myXPButtonpy.BackColor = System.Drawing.Color.Transparent;
            this.myXPButtonpy.BtnShape = DiverseButton.emunType.BtnShape.Rectangle;
            this.myXPButtonpy.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.myXPButtonpy.Image = global::App.Strings.Resources2.media_play;
            resources.ApplyResources(this.myXPButtonpy, "dp");
            this.myXPButtonpy.Name = "dp";
            this.myXPButtonpy.UseVisualStyleBackColor = true;
            this.myXPButtonpy.Click += new System.EventHandler(this.PlayButton_Click);
            // 
            // oy
            // 
            resources.ApplyResources(this.checkBoxOption7, "dq");
            this.checkBoxOption7.Checked = true;
            this.checkBoxOption7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOption7.Name = "dq";
            this.checkBoxOption7.UseVisualStyleBackColor = true;
            this.checkBoxOption7.CheckedChanged += new System.EventHandler(this.RepeatCheck_CheckedChanged);
            // 
            // oz
            // 
            this.tb_Kartenvorlage.BackColor = System.Drawing.Color.Transparent;
            this.tb_Kartenvorlage.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.tb_Kartenvorlage, "dr");
            this.tb_Kartenvorlage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tb_Kartenvorlage.IndentHeight = 6;
            this.tb_Kartenvorlage.Maximum = 10;
            this.tb_Kartenvorlage.Minimum = 0;
            this.tb_Kartenvorlage.Name = "dr";
            this.tb_Kartenvorlage.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_Kartenvorlage.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tb_Kartenvorlage.TickHeight = 2;
            this.tb_Kartenvorlage.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Kartenvorlage.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Kartenvorlage.TrackerSize = new System.Drawing.Size(16, 16);
            this.tb_Kartenvorlage.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tb_Kartenvorlage.TrackLineHeight = 2;
            this.tb_Kartenvorlage.Value = 0;
            this.tb_Kartenvorlage.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.AnimBar_ValueChanged);
            // 
            // ow
            // 
            this.groupBoxOptionWF.Controls.Add(this.myXPButton4);
            this.groupBoxOptionWF.Controls.Add(this.myXPButton_DRController);
            this.groupBoxOptionWF.Controls.Add(this.tb_Renderstress);
            resources.ApplyResources(this.groupBoxOptionWF, "ds");
            this.groupBoxOptionWF.Name = "dt";
            this.groupBoxOptionWF.TabStop = false;
            // 
            // pd
            // 
            this.myXPButton4.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.myXPButton4.BtnShape = DiverseButton.emunType.BtnShape.Rectangle;
            this.myXPButton4.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.myXPButton4.Image = global::App.Strings.Resources2.LoadBitmapResource();
            resources.ApplyResources(this.myXPButton4, "du");
            this.myXPButton4.Name = "du";
            this.myXPButton4.UseVisualStyleBackColor = true;
            this.myXPButton4.Click += new System.EventHandler(this.FasterButton_Click);
            // 
            // pc
            // 
            this.myXPButton_DRController.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.myXPButton_DRController.BtnShape = DiverseButton.emunType.BtnShape.Rectangle;
            this.myXPButton_DRController.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.myXPButton_DRController.Image = global::App.Strings.Resources2.minus;
            resources.ApplyResources(this.myXPButton_DRController, "dv");
            this.myXPButton_DRController.Name = "dv";
            this.myXPButton_DRController.UseVisualStyleBackColor = true;
            this.myXPButton_DRController.Click += new System.EventHandler(this.SlowerButton_Click);
            // 
            // ov
            // 
            this.tb_Renderstress.BackColor = System.Drawing.Color.Transparent;
            this.tb_Renderstress.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.tb_Renderstress, "dw");
            this.tb_Renderstress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tb_Renderstress.IndentHeight = 6;
            this.tb_Renderstress.Maximum = 10;
            this.tb_Renderstress.Minimum = 0;
            this.tb_Renderstress.Name = "dw";
            this.tb_Renderstress.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_Renderstress.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tb_Renderstress.TickFrequency = 2;
            this.tb_Renderstress.TickHeight = 2;
            this.tb_Renderstress.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb_Renderstress.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tb_Renderstress.TrackerSize = new System.Drawing.Size(16, 16);
            this.tb_Renderstress.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tb_Renderstress.TrackLineHeight = 2;
            this.tb_Renderstress.Value = 5;
            this.tb_Renderstress.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.FrameRateBar_ValueChanged);
            // 
            // jx
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "dx");
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Name = "dx";
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // jx.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonNavigatorMapView);
            // 
            // jz
            // 
            resources.ApplyResources(this.kryptonNavigatorMapView, "dy");
            this.kryptonNavigatorMapView.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigatorMapView.Button.CloseButton.UniqueName = "jzCloseButton";
            this.kryptonNavigatorMapView.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigatorMapView.Button.ContextButton.UniqueName = "jzContextButton";
            this.kryptonNavigatorMapView.Button.NextButton.UniqueName = "jzNextButton";
            this.kryptonNavigatorMapView.Button.PreviousButton.UniqueName = "jzPreviousButton";
            this.kryptonNavigatorMapView.Header.HeaderVisibleSecondary = false;
            this.kryptonNavigatorMapView.Name = "dy";
            this.kryptonNavigatorMapView.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderGroupTab;
            this.kryptonNavigatorMapView.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPageMapView,
            this.kryptonPageImageView,
            this.kryptonPage7});
            this.kryptonNavigatorMapView.SelectedIndex = 0;
            this.kryptonNavigatorMapView.StateCommon.HeaderGroup.HeaderPrimary.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            // 
            // ka
            // 
            this.kryptonPageMapView.Controls.Add(this.gis);
            this.kryptonPageMapView.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.kryptonPageMapView, "dz");
            this.kryptonPageMapView.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageMapView.Name = "ea";
            this.kryptonPageMapView.UniqueName = "B445FADA6AA04F415F5D3870CA731944";
            // 
            // ki
            // 
            this.gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            this.gis.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.gis, "eb");
            map1.BackColor = System.Drawing.Color.Transparent;
            map1.Center = null;
            map1.Layers = null;
            map1.MapTransform = matrix1;
            map1.MaximumZoom = double.MaxValue;
            map1.MinimumZoom = 0D;
            map1.PixelAspectRatio = 1D;
            map1.Size = new System.Drawing.Size(333, 523);
            map1.Zoom = 1D;
            this.gis.Map = map1;
            this.gis.Name = "kryptonMap";
            this.gis.QueryLayerIndex = 0;
            this.gis.TabStop = false;
            this.gis.MouseUp += new SharpMap.Forms.MapImage.MouseEventHandler(this.gis_MouseClick);
            this.gis.MouseMove += new SharpMap.Forms.MapImage.MouseEventHandler(this.gis_MouseMove);
            this.gis.MouseDown += new SharpMap.Forms.MapImage.MouseEventHandler(this.gis_MouseDown);
            // 
            // kc
            // 
            resources.ApplyResources(this.toolStrip1, "ec");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMeasure,
            this.tsmiFilters,
            this.toolStripSeparator3,
            this.btnZoomIn,
            this.toolStripButtonIdentity,
            this.btnPan,
            this.toolStripSeparator1,
            this.btnPlay,
            this.toolStripSeparator5,
            this.toolStripButtondLock});
            this.toolStrip1.Name = "kc";
            // 
            // lr
            // 
            this.btnMeasure.Name = "lr";
            resources.ApplyResources(this.btnMeasure, "ed");
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // ls
            // 
            this.tsmiFilters.Name = "ls";
            resources.ApplyResources(this.tsmiFilters, "ee");
            // 
            // lq
            // 
            this.toolStripSeparator3.Name = "lq";
            resources.ApplyResources(this.toolStripSeparator3, "ef");
            // 
            // kd
            // 
            this.btnZoomIn.CheckOnClick = true;
            resources.ApplyResources(this.btnZoomIn, "eg");
            this.btnZoomIn.Name = "kd";
            this.btnZoomIn.Click += new System.EventHandler(this.ZoomInBt_Click);
            // 
            // ke
            // 
            this.toolStripButtonIdentity.Name = "ke";
            resources.ApplyResources(this.toolStripButtonIdentity, "eh");
            this.toolStripButtonIdentity.Click += new System.EventHandler(this.ZoomOutBt_Click);
            // 
            // kf
            // 
            this.btnPan.CheckOnClick = true;
            resources.ApplyResources(this.btnPan, "ei");
            this.btnPan.Name = "kf";
            this.btnPan.Click += new System.EventHandler(this.btnPan_Click);
            // 
            // kg
            // 
            this.toolStripSeparator1.Name = "kg";
            resources.ApplyResources(this.toolStripSeparator1, "ej");
            // 
            // kh
            // 
            this.btnPlay.Checked = true;
            this.btnPlay.CheckOnClick = true;
            this.btnPlay.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.btnPlay, "ek");
            this.btnPlay.Name = "kh";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lu
            // 
            this.toolStripSeparator5.Name = "lu";
            resources.ApplyResources(this.toolStripSeparator5, "el");
            // 
            // lv
            // 
            resources.ApplyResources(this.toolStripButtondLock, "em");
            this.toolStripButtondLock.Name = "lv";
            this.toolStripButtondLock.Click += new System.EventHandler(this.toolStripButtondLock_Click);
            // 
            // kj
            // 
            this.kryptonPageImageView.Controls.Add(this.toolStrip2);
            this.kryptonPageImageView.Controls.Add(this.mapBox1);
            resources.ApplyResources(this.kryptonPageImageView, "en");
            this.kryptonPageImageView.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageImageView.Name = "eo";
            this.kryptonPageImageView.UniqueName = "D6052C1B69B8483157F84EE1BC34CBB4";
            // 
            // lw
            // 
            resources.ApplyResources(this.toolStrip2, "ep");
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton_zoomTool,
            this.toolStripButton_resetMapView,
            this.toolStripSeparator8,
            this.timeMenuItem,
            this.toolStripButtonCenter,
            this.toolStripSeparator7,
            this.btnPrevious,
            this.toolStripButton_ToolsMenu,
            this.btnNext,
            this.toolStripSeparator4,
            this.toolStripButton3,
            this.toolStripProgressBar1});
            this.toolStrip2.Name = "lw";
            // 
            // lx
            // 
            this.toolStripSeparator6.Name = "lx";
            resources.ApplyResources(this.toolStripSeparator6, "eq");
            // 
            // ly
            // 
            this.toolStripButton1.CheckOnClick = true;
            resources.ApplyResources(this.toolStripButton1, "er");
            this.toolStripButton1.Name = "ly";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // lz
            // 
            this.toolStripButton2.CheckOnClick = true;
            resources.ApplyResources(this.toolStripButton2, "es");
            this.toolStripButton2.Name = "lz";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // ma
            // 
            this.toolStripButton_zoomTool.CheckOnClick = true;
            resources.ApplyResources(this.toolStripButton_zoomTool, "et");
            this.toolStripButton_zoomTool.Name = "ma";
            this.toolStripButton_zoomTool.Click += new System.EventHandler(this.toolStripButton_zoomTool_Click);
            // 
            // mc
            // 
            resources.ApplyResources(this.toolStripButton_resetMapView, "eu");
            this.toolStripButton_resetMapView.Name = "mc";
            this.toolStripButton_resetMapView.Click += new System.EventHandler(this.toolStripButton_resetMapView_Click);
            // 
            // md
            // 
            this.toolStripSeparator8.Name = "md";
            resources.ApplyResources(this.toolStripSeparator8, "ev");
            // 
            // mg
            // 
            resources.ApplyResources(this.timeMenuItem, "ew");
            this.timeMenuItem.Name = "mg";
            this.timeMenuItem.ButtonClick += new System.EventHandler(this.timeMenuItem_ButtonClick);
            // 
            // mk
            // 
            this.toolStripButtonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonCenter, "ex");
            this.toolStripButtonCenter.Name = "mk";
            this.toolStripButtonCenter.Click += new System.EventHandler(this.toolStripButtonCenter_Click);
            // 
            // mb
            // 
            this.toolStripSeparator7.Name = "mb";
            resources.ApplyResources(this.toolStripSeparator7, "ey");
            // 
            // me
            // 
            resources.ApplyResources(this.btnPrevious, "ez");
            this.btnPrevious.Name = "me";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // nr
            // 
            this.toolStripButton_ToolsMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalToolStripMenuItem,
            this.vertikalToolStripMenuItem,
            this.optionenToolStripMenuItem,
            this.exportiereKartenausschnittToolStripMenuItem,
            this.standarddarstellungWiederherstellenToolStripMenuItem,
            this.einstellungenToolStripMenuItem,
            this.leereBildvorlageToolStripMenuItem});
            resources.ApplyResources(this.toolStripButton_ToolsMenu, "fa");
            this.toolStripButton_ToolsMenu.Name = "nr";
            this.toolStripButton_ToolsMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.IntervalButton_DropDownItemClicked);
            // 
            // ns
            // 
            this.horizontalToolStripMenuItem.Name = "ns";
            resources.ApplyResources(this.horizontalToolStripMenuItem, "fb");
            // 
            // nt
            // 
            this.vertikalToolStripMenuItem.Name = "nt";
            resources.ApplyResources(this.vertikalToolStripMenuItem, "fc");
            // 
            // nu
            // 
            this.optionenToolStripMenuItem.Name = "nu";
            resources.ApplyResources(this.optionenToolStripMenuItem, "fd");
            // 
            // nv
            // 
            this.exportiereKartenausschnittToolStripMenuItem.Name = "nv";
            resources.ApplyResources(this.exportiereKartenausschnittToolStripMenuItem, "fe");
            // 
            // nw
            // 
            this.standarddarstellungWiederherstellenToolStripMenuItem.Name = "nw";
            resources.ApplyResources(this.standarddarstellungWiederherstellenToolStripMenuItem, "ff");
            // 
            // nz
            // 
            this.einstellungenToolStripMenuItem.Name = "nz";
            resources.ApplyResources(this.einstellungenToolStripMenuItem, "fg");
            // 
            // oa
            // 
            this.leereBildvorlageToolStripMenuItem.Name = "oa";
            resources.ApplyResources(this.leereBildvorlageToolStripMenuItem, "fh");
            // 
            // mf
            // 
            resources.ApplyResources(this.btnNext, "fi");
            this.btnNext.Name = "mf";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // mi
            // 
            this.toolStripSeparator4.Name = "mi";
            resources.ApplyResources(this.toolStripSeparator4, "fj");
            // 
            // mj
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton3, "fk");
            this.toolStripButton3.Name = "mj";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // no
            // 
            resources.ApplyResources(this.toolStripProgressBar1, "fl");
            this.toolStripProgressBar1.Name = "no";
            this.toolStripProgressBar1.Step = 1;
            // 
            // kk
            // 
            this.mapBox1.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            this.mapBox1.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.mapBox1, "fm");
            map2.BackColor = System.Drawing.Color.Transparent;
            map2.Center = null;
            map2.Layers = null;
            map2.MapTransform = matrix2;
            map2.MaximumZoom = double.MaxValue;
            map2.MinimumZoom = 0D;
            map2.PixelAspectRatio = 1D;
            map2.Size = new System.Drawing.Size(350, 531);
            map2.Zoom = 1D;
            this.mapBox1.Map = map2;
            this.mapBox1.Name = "kk";
            this.mapBox1.QueryLayerIndex = 0;
            this.mapBox1.TabStop = false;
            this.mapBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.mapBox1_Paint);
            this.mapBox1.DoubleClick += new System.EventHandler(this.EmptyHandlerB);
            this.mapBox1.MouseUp += new SharpMap.Forms.MapImage.MouseEventHandler(this.MapMouseUp);
            this.mapBox1.MouseMove += new SharpMap.Forms.MapImage.MouseEventHandler(this.MapMouseMove);
            this.mapBox1.MapCenterChanged += new SharpMap.Forms.MapImage.MapCenterChangedHandler(this.mapBox1_MapCenterChanged);
            this.mapBox1.MouseDown += new SharpMap.Forms.MapImage.MouseEventHandler(this.MapMouseDown);
            this.mapBox1.Click += new System.EventHandler(this.mapBox1_Click);
            // 
            // nm
            // 
            this.kryptonPage7.Controls.Add(this.kartenvorlage);
            resources.ApplyResources(this.kryptonPage7, "fn");
            this.kryptonPage7.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage7.Name = "fo";
            this.kryptonPage7.UniqueName = "0C17F5B8C9264FA807FDCBFED0C587BA";
            // 
            // nq
            // 
            this.kartenvorlage.BackgroundImage = global::App.Strings.Resources2.logo1;
            resources.ApplyResources(this.kartenvorlage, "fp");
            this.kartenvorlage.Name = "fp";
            this.kartenvorlage.Paint += new System.Windows.Forms.PaintEventHandler(this.AnimPanel_Paint);
            // 
            // jy
            // 
            resources.ApplyResources(this.menuStrip1, "fq");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ausführlichereBedienungsanleitungToolStripMenuItem});
            this.menuStrip1.Name = "jy";
            // 
            // lm
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "lm";
            resources.ApplyResources(this.fileToolStripMenuItem, "fr");
            // 
            // ln
            // 
            this.beendenToolStripMenuItem.Name = "ln";
            resources.ApplyResources(this.beendenToolStripMenuItem, "fs");
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // lo
            // 
            this.ausführlichereBedienungsanleitungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.überToolStripMenuItem});
            this.ausführlichereBedienungsanleitungToolStripMenuItem.Name = "lo";
            resources.ApplyResources(this.ausführlichereBedienungsanleitungToolStripMenuItem, "ft");
            // 
            // lp
            // 
            this.überToolStripMenuItem.Name = "lp";
            resources.ApplyResources(this.überToolStripMenuItem, "fu");
            this.überToolStripMenuItem.Click += new System.EventHandler(this.About_Click);
            // 
            // ll
            // 
            this.balloonDataready.ContextMenu = null;
            this.balloonDataready.Icon = ((System.Drawing.Icon)(resources.GetObject("fv")));
            this.balloonDataready.Text = resources.GetString("fw");
            // 
            // ni
            // 
            this.backgroundWorkerDecode.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DoWork_Open);
            this.backgroundWorkerDecode.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Complete_Open);
            // 
            // nn
            // 
            this.BackgroundWorkerImageTransfer.WorkerReportsProgress = true;
            this.BackgroundWorkerImageTransfer.WorkerSupportsCancellation = true;
            this.BackgroundWorkerImageTransfer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.BackgroundWorkerImageTransfer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.BackgroundWorkerImageTransfer.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            // 
            // oj
            // 
            this.playMenuItem.Name = "oj";
            resources.ApplyResources(this.playMenuItem, "fx");
            // 
            // ok
            // 
            this.stopMenuItem.Name = "ok";
            resources.ApplyResources(this.stopMenuItem, "fy");
            // 
            // ol
            // 
            this.prognoseZuruecksetzenToolStripMenuItem.Name = "ol";
            resources.ApplyResources(this.prognoseZuruecksetzenToolStripMenuItem, "fz");
            // 
            // om
            // 
            this.reloadLocationListToolStripMenuItem.Name = "om";
            resources.ApplyResources(this.reloadLocationListToolStripMenuItem, "ga");
            // 
            // oo
            // 
            this.toolStripSeparator9.Name = "oo";
            resources.ApplyResources(this.toolStripSeparator9, "gb");
            // 
            // ot
            // 
            this.toolStripSeparator10.Name = "ot";
            resources.ApplyResources(this.toolStripSeparator10, "gc");
            // 
            // ou
            // 
            this.nMButToolStripMenuItem.Name = "ou";
            resources.ApplyResources(this.nMButToolStripMenuItem, "gd");
            // 
            // op
            // 
            resources.ApplyResources(this.nMToolStripMenuItem, "ge");
            this.nMToolStripMenuItem.Name = "op";
            // 
            // oq
            // 
            this.serverdialogToolStripMenuItem.Name = "oq";
            resources.ApplyResources(this.serverdialogToolStripMenuItem, "gf");
            // 
            // os
            // 
            this.prognoseResetToolStripMenuItem.Name = "os";
            resources.ApplyResources(this.prognoseResetToolStripMenuItem, "gg");
            // 
            // pe
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalOffice2003;
            // 
            // jn
            // 
            this.fileTransfer.WorkerReportsProgress = true;
            this.fileTransfer.WorkerSupportsCancellation = true;
            // 
            // jo
            // 
            this.fileDownloader.WorkerReportsProgress = true;
            this.fileDownloader.WorkerSupportsCancellation = true;
            this.fileDownloader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Complete_DoGrib);
            this.fileDownloader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Progress_DoGrib);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "gh");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.Name = "Form1";
            this.Resize += new System.EventHandler(this.timeSlider1_ValueChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.EmptyHandlerA);
            this.Load += new System.EventHandler(this.Form1_Load);

            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageExplorer)).EndInit();
            this.kryptonPageExplorer.ResumeLayout(false);
            this.kryptonPageExplorer.PerformLayout();
            this.grouperDisplaySettings.ResumeLayout(false);
            this.grouperDisplaySettings.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxOptionHL.ResumeLayout(false);
            this.groupBoxOptionHL.PerformLayout();
            this.gb_WindFlowLines.ResumeLayout(false);
            this.gb_WindFlowLines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splice)).EndInit();
            this.grouperImageTimeBrowser.ResumeLayout(false);
            this.grouperImageTimeBrowser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageDownload)).EndInit();
            this.kryptonPageDownload.ResumeLayout(false);
            this.grouper2.ResumeLayout(false);
            this.grouper2.PerformLayout();
            this.grouper1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelUhrzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelKarte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelLayerbreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelTransparenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelRasterauflösung1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelRasterauflösung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelLon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelLat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabelZeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            this.kryptonPage1.ResumeLayout(false);
            this.grouperBereich.ResumeLayout(false);
            this.grouperBereich.PerformLayout();
            this.grouperKartenvorlage.ResumeLayout(false);
            this.groupBoxdrawOnImageManualModel.ResumeLayout(false);
            this.groupBoxdrawOnImageManualModel.PerformLayout();
            this.groupBoxOptionWF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigatorMapView)).EndInit();
            this.kryptonNavigatorMapView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageMapView)).EndInit();
            this.kryptonPageMapView.ResumeLayout(false);
            this.kryptonPageMapView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gis)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageImageView)).EndInit();
            this.kryptonPageImageView.ResumeLayout(false);
            this.kryptonPageImageView.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage7)).EndInit();
            this.kryptonPage7.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

     
    }
}
