using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Phoenix_Weather.Forms;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Rendering.Decoration;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using System.Security.Policy;
using GribLibCS;
using SharpMap;
using System.Text;
using Phoenix_Weather.Extensions;
using System.Net.Sockets;
using ShapeFile2SQL.libs;
namespace WinClient
{
    public partial class Form1
    {

        private void tw()
        {
            // Components created with ji as their container (the notify icon, the tooltip and the
            // Krypton manager) are disposed together with ji. Anything else must be disposed
            // separately.
            ji=new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (Form1));
            var map1 = new SharpMap.Map();
            var matrix1 = new System.Drawing.Drawing2D.Matrix();
            var map2 = new SharpMap.Map();
            var matrix2 = new System.Drawing.Drawing2D.Matrix();
            jj = new System.Windows.Forms.OpenFileDialog();
            jk = new System.Windows.Forms.StatusStrip();
            jl = new System.Windows.Forms.ToolStripStatusLabel();
            jm = new System.Windows.Forms.ToolStripProgressBar();
            jp = new System.ComponentModel.BackgroundWorker();
            jq = new System.Windows.Forms.CheckBox();
            jr = new System.Windows.Forms.NumericUpDown();
            js = new System.Windows.Forms.Button();
            jt = new System.Windows.Forms.ListBox();
            ju = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            jv = new ComponentFactory.Krypton.Navigator.KryptonPage();
            le = new isail.Controls.Grouper();
            lf = new System.Windows.Forms.Label();
            lg = new System.Windows.Forms.TextBox();
            lh = new System.Windows.Forms.Button();
            li = new System.Windows.Forms.Label();
            lj = new System.Windows.Forms.ComboBox();
            lk = new System.Windows.Forms.CheckBox();
            kt = new isail.Controls.Grouper();
            oe = new System.Windows.Forms.GroupBox();
            og = new System.Windows.Forms.CheckBox();
            oh = new System.Windows.Forms.CheckBox();
            oi = new System.Windows.Forms.CheckBox();
            ku = new System.Windows.Forms.Label();
            kv = new System.Windows.Forms.GroupBox();
            kw = new System.Windows.Forms.RadioButton();
            kx = new System.Windows.Forms.RadioButton();
            ky = new System.Windows.Forms.ComboBox();
            kz = new System.Windows.Forms.Label();
            la = new System.Windows.Forms.ComboBox();
            lb = new System.Windows.Forms.Label();
            lc = new System.Windows.Forms.CheckBox();
            ld = new System.Windows.Forms.NumericUpDown();
            kn = new isail.Controls.Grouper();
            mh = new System.Windows.Forms.CheckBox();
            ko = new System.Windows.Forms.Button();
            kp = new System.Windows.Forms.TextBox();
            kq = new System.Windows.Forms.TextBox();
            kr = new System.Windows.Forms.TextBox();
            ks = new System.Windows.Forms.TextBox();
            jw = new ComponentFactory.Krypton.Navigator.KryptonPage();
            mv = new isail.Controls.Grouper();
            ng = new System.Windows.Forms.Label();
            nh = new EConTech.Windows.MACUI.MACTrackBar();
            nf = new System.Windows.Forms.Label();
            ne = new System.Windows.Forms.Button();
            nd = new EConTech.Windows.MACUI.MACTrackBar();
            nb = new EConTech.Windows.MACUI.MACTrackBar();
            mz = new System.Windows.Forms.Label();
            na = new System.Windows.Forms.ComboBox();
            mw = new System.Windows.Forms.CheckBox();
            mx = new System.Windows.Forms.CheckBox();
            my = new System.Windows.Forms.CheckBox();
            mu = new isail.Controls.Grouper();
            kl = new System.Windows.Forms.Button();
            ml = new isail.Controls.Grouper();
            nj = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            nk = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mq = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mr = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ms = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mm = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            mo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            nl = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ob = new isail.Controls.Grouper();
            oc = new System.Windows.Forms.Panel();
            od = new System.Windows.Forms.Label();
            np = new isail.Controls.Grouper();
            ox = new System.Windows.Forms.GroupBox();
            pb = new DiverseButton.MyXPButton();
            pa = new DiverseButton.MyXPButton();
            oy = new System.Windows.Forms.CheckBox();
            oz = new EConTech.Windows.MACUI.MACTrackBar();
            ow = new System.Windows.Forms.GroupBox();
            pd = new DiverseButton.MyXPButton();
            pc = new DiverseButton.MyXPButton();
            ov = new EConTech.Windows.MACUI.MACTrackBar();
            jx = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            jz = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            ka = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ki = new SharpMap.Forms.MapImage();
            kc = new System.Windows.Forms.ToolStrip();
            lr = new System.Windows.Forms.ToolStripButton();
            ls = new System.Windows.Forms.ToolStripDropDownButton();
            lq = new System.Windows.Forms.ToolStripSeparator();
            kd = new System.Windows.Forms.ToolStripButton();
            ke = new System.Windows.Forms.ToolStripButton();
            kf = new System.Windows.Forms.ToolStripButton();
            kg = new System.Windows.Forms.ToolStripSeparator();
            kh = new System.Windows.Forms.ToolStripButton();
            lu = new System.Windows.Forms.ToolStripSeparator();
            lv = new System.Windows.Forms.ToolStripButton();
            kj = new ComponentFactory.Krypton.Navigator.KryptonPage();
            lw = new System.Windows.Forms.ToolStrip();
            lx = new System.Windows.Forms.ToolStripSeparator();
            ly = new System.Windows.Forms.ToolStripButton();
            lz = new System.Windows.Forms.ToolStripButton();
            ma = new System.Windows.Forms.ToolStripButton();
            mc = new System.Windows.Forms.ToolStripButton();
            md = new System.Windows.Forms.ToolStripSeparator();
            mg = new System.Windows.Forms.ToolStripSplitButton();
            mk = new System.Windows.Forms.ToolStripButton();
            mb = new System.Windows.Forms.ToolStripSeparator();
            me = new System.Windows.Forms.ToolStripButton();
            nr = new System.Windows.Forms.ToolStripSplitButton();
            ns = new System.Windows.Forms.ToolStripMenuItem();
            nt = new System.Windows.Forms.ToolStripMenuItem();
            nu = new System.Windows.Forms.ToolStripMenuItem();
            nv = new System.Windows.Forms.ToolStripMenuItem();
            nw = new System.Windows.Forms.ToolStripMenuItem();
            nz = new System.Windows.Forms.ToolStripMenuItem();
            oa = new System.Windows.Forms.ToolStripMenuItem();
            mf = new System.Windows.Forms.ToolStripButton();
            mi = new System.Windows.Forms.ToolStripSeparator();
            mj = new System.Windows.Forms.ToolStripButton();
            no = new System.Windows.Forms.ToolStripProgressBar();
            kk = new SharpMap.Forms.MapImage();
            nm = new ComponentFactory.Krypton.Navigator.KryptonPage();
            nq = new System.Windows.Forms.Panel();
            jy = new System.Windows.Forms.MenuStrip();
            lm = new System.Windows.Forms.ToolStripMenuItem();
            ln = new System.Windows.Forms.ToolStripMenuItem();
            lo = new System.Windows.Forms.ToolStripMenuItem();
            lp = new System.Windows.Forms.ToolStripMenuItem();
            km = new System.Windows.Forms.FolderBrowserDialog();
            // The notify icon is built with ji, so disposing the form's components removes it.
            ll = new diverse.Windows.Forms.NotifyIcon(ji);
            lt = new System.Windows.Forms.ToolTip(ji);
            ni = new System.ComponentModel.BackgroundWorker();
            nn = new System.ComponentModel.BackgroundWorker();
            oj = new System.Windows.Forms.ToolStripMenuItem();
            ok = new System.Windows.Forms.ToolStripMenuItem();
            ol = new System.Windows.Forms.ToolStripMenuItem();
            om = new System.Windows.Forms.ToolStripMenuItem();
            oo = new System.Windows.Forms.ToolStripSeparator();
            ot = new System.Windows.Forms.ToolStripSeparator();
            ou = new System.Windows.Forms.ToolStripMenuItem();
            op = new System.Windows.Forms.ToolStripMenuItem();
            oq = new System.Windows.Forms.ToolStripMenuItem();
            os = new System.Windows.Forms.ToolStripMenuItem();
            pe = new ComponentFactory.Krypton.Toolkit.KryptonManager(ji);
            jn = new global::FileTransferUpload();
            jo = new global::FileTransferDownload();
            // Every SuspendLayout and BeginInit from here down is paired with a ResumeLayout or
            // EndInit at the end of this method. Layout passes and initialization checks are held
            // back until all properties are set. Adding a control without its pair leaves it
            // suspended, and an EndInit without its BeginInit breaks the pairing.
            jk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(jr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ju)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(jv)).BeginInit();
            jv.SuspendLayout();
            le.SuspendLayout();
            kt.SuspendLayout();
            oe.SuspendLayout();
            kv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ld)).BeginInit();
            kn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(jw)).BeginInit();
            jw.SuspendLayout();
            mv.SuspendLayout();
            mu.SuspendLayout();
            ml.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nl)).BeginInit();
            nl.SuspendLayout();
            ob.SuspendLayout();
            np.SuspendLayout();
            ox.SuspendLayout();
            ow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(jx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(jx.Panel1)).BeginInit();
            jx.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(jx.Panel2)).BeginInit();
            jx.Panel2.SuspendLayout();
            jx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(jz)).BeginInit();
            jz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ka)).BeginInit();
            ka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ki)).BeginInit();
            kc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kj)).BeginInit();
            kj.SuspendLayout();
            lw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nm)).BeginInit();
            nm.SuspendLayout();
            jy.SuspendLayout();
            SuspendLayout();
            // 
            // jk
            // 
            this.jk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jl,
            this.jm});
            resources.ApplyResources(this.jk, "jk");
            this.jk.Name = "jk";
            // 
            // jl
            // 
            this.jl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.jl, "jl");
            this.jl.Name = "jl";
            // 
            // jm
            // 
            this.jm.Name = "jm";
            resources.ApplyResources(this.jm, "jm");
            // A Step of 1 makes each PerformStep advance the bar by a single unit of its Maximum.
            this.jm.Step = 1;
            // 
            // jp
            // 
            this.jp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.tw);
            // The completion handler runs on the thread that started the worker. When that is the
            // UI thread, it may touch controls, which DoWork must not do.
            this.jp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.tw);
            // 
            // jq
            // 
            resources.ApplyResources(this.jq, "jq");
            this.jq.Name = "jq";
            this.jq.UseVisualStyleBackColor = true;
            // 
            // jr
            // 
            resources.ApplyResources(this.jr, "jr");
            // A decimal built from int[] {lo, mid, hi, flags} here is just the low word. For
            // example {99999, 0, 0, 0} is 99999 with scale 0.
            this.jr.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.jr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.jr.Name = "jr";
            // The starting value of 8 must stay inside Minimum 1 and Maximum 99999. BeginInit
            // holds back that check until EndInit, so the order of these three setters does not
            // matter here.
            this.jr.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // js
            // 
            resources.ApplyResources(this.js, "js");
            this.js.Name = "js";
            this.js.UseVisualStyleBackColor = true;
            this.js.Click += new System.EventHandler(this.e);
            // 
            // jt
            // 
            this.jt.FormattingEnabled = true;
            resources.ApplyResources(this.jt, "jt");
            this.jt.Name = "jt";
            // 
            // ju
            // 
            this.ju.Button.CloseButton.UniqueName = "juCloseButton";
            this.ju.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.ju.Button.ContextButton.UniqueName = "juContextButton";
            this.ju.Button.NextButton.UniqueName = "juNextButton";
            this.ju.Button.PreviousButton.UniqueName = "juPreviousButton";
            resources.ApplyResources(this.ju, "ju");
            this.ju.Name = "ju";
            this.ju.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderGroup;
            this.ju.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.jv,
            this.jw,
            this.nl});
            // Setting the index must come after the pages are added. Index 0 has to name an
            // existing page.
            this.ju.SelectedIndex = 0;
            this.ju.StateCommon.CheckButton.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.ju.StateCommon.HeaderGroup.HeaderPrimary.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            // The handler is attached after the index is set, so the initial selection does not
            // raise it during setup.
            this.ju.SelectedPageChanged += new System.EventHandler(this.Q);
            // 
            // jv
            // 
            this.jv.Controls.Add(this.le);
            this.jv.Controls.Add(this.kt);
            this.jv.Controls.Add(this.kn);
            this.jv.Controls.Add(this.jt);
            this.jv.Controls.Add(this.js);
            this.jv.Controls.Add(this.jq);
            this.jv.Controls.Add(this.jr);
            resources.ApplyResources(this.jv, "jv");
            // A minimum size of 50 by 50 keeps a collapsed page from shrinking to nothing. Every
            // page below uses the same value.
            this.jv.MinimumSize = new System.Drawing.Size(50, 50);
            // The control's Name is a different string from the field that holds it. Code that
            // looks controls up by Name must use this string.
            this.jv.Name = "kryptonPageMapLayer";
            // UniqueName identifies the page inside the Krypton navigator. Each page must keep a
            // distinct value.
            this.jv.UniqueName = "D62291397B3B4A01C82B6A2ECAF744F4";
            // 
            // le
            // 
            this.le.BackgroundColor = System.Drawing.SystemColors.Control;
            this.le.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.le.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.le.BorderColor = System.Drawing.Color.Black;
            this.le.BorderThickness = 1F;
            this.le.Controls.Add(this.lf);
            this.le.Controls.Add(this.lg);
            this.le.Controls.Add(this.lh);
            this.le.Controls.Add(this.li);
            this.le.Controls.Add(this.lj);
            this.le.Controls.Add(this.lk);
            this.le.CustomGroupBoxColor = System.Drawing.Color.White;
            this.le.GroupImage = null;
            this.le.GroupTitle = "ITPLaye\r\n";
            // The resource key given here is the one used for this control's localized properties.
            // It must match an entry in the form's resource file.
            resources.ApplyResources(this.le, "kq");
            this.le.Name = "kq";
            this.le.PaintGroupBox = false;
            this.le.RoundCorners = 10;
            this.le.ShadowColor = System.Drawing.Color.DarkGray;
            this.le.ShadowControl = true;
            this.le.ShadowThickness = 3;
            // 
            // lf
            // 
            resources.ApplyResources(this.lf, "ks");
            this.lf.Name = "ks";
            // 
            // lg
            // 
            resources.ApplyResources(this.lg, "kt");
            this.lg.Name = "kt";
            // 
            // lh
            // 
            resources.ApplyResources(this.lh, "ku");
            this.lh.Name = "ku";
            this.lh.UseVisualStyleBackColor = true;
            this.lh.Click += new System.EventHandler(this.j);
            // 
            // li
            // 
            resources.ApplyResources(this.li, "kv");
            this.li.Name = "kv";
            // 
            // lj
            // 
            this.lj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // DropDownList allows only the listed items, so SelectedValueChanged fires only for
            // one of the six entries.
            this.lj.FormattingEnabled = true;
            this.lj.Items.AddRange(new object[] {
            resources.GetString("kw"),
            resources.GetString("kx"),
            resources.GetString("ky"),
            resources.GetString("kz"),
            resources.GetString("aa"),
            resources.GetString("ab")});
            resources.ApplyResources(this.lj, "ac");
            this.lj.Name = "ac";
            this.lj.SelectedValueChanged += new System.EventHandler(this.m);
            // 
            // lk
            // 
            resources.ApplyResources(this.lk, "ad");
            // lk starts checked and has no handler here. Its state is only read when other code
            // looks at it.
            this.lk.Checked = true;
            this.lk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lk.Name = "ad";
            this.lk.UseVisualStyleBackColor = true;
            // 
            // kt
            // 
            this.kt.BackgroundColor = System.Drawing.SystemColors.Control;
            this.kt.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.kt.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.kt.BorderColor = System.Drawing.Color.Black;
            this.kt.BorderThickness = 1F;
            this.kt.Controls.Add(this.oe);
            this.kt.Controls.Add(this.ku);
            this.kt.Controls.Add(this.kv);
            this.kt.Controls.Add(this.ky);
            this.kt.Controls.Add(this.kz);
            this.kt.Controls.Add(this.la);
            this.kt.Controls.Add(this.lb);
            this.kt.Controls.Add(this.lc);
            this.kt.Controls.Add(this.ld);
            this.kt.CustomGroupBoxColor = System.Drawing.Color.White;
            this.kt.GroupImage = null;
            this.kt.GroupTitle = "Layer options afe";
            resources.ApplyResources(this.kt, "ae");
            this.kt.Name = "ae";
            this.kt.PaintGroupBox = false;
            this.kt.RoundCorners = 10;
            this.kt.ShadowColor = System.Drawing.Color.DarkGray;
            this.kt.ShadowControl = true;
            this.kt.ShadowThickness = 3;
            // 
            // oe
            // 
            this.oe.Controls.Add(this.og);
            this.oe.Controls.Add(this.oh);
            this.oe.Controls.Add(this.oi);
            resources.ApplyResources(this.oe, "af");
            this.oe.Name = "af";
            this.oe.TabStop = false;
            // 
            // og
            // 
            resources.ApplyResources(this.og, "ag");
            this.og.Checked = true;
            this.og.CheckState = System.Windows.Forms.CheckState.Checked;
            this.og.Name = "ag";
            this.og.UseVisualStyleBackColor = true;
            // Checked is set before the handler is attached, so setting the default state here
            // does not call X. The same order keeps the other CheckedChanged handlers below quiet
            // during setup.
            this.og.CheckedChanged += new System.EventHandler(this.X);
            // 
            // oh
            // 
            resources.ApplyResources(this.oh, "ah");
            this.oh.Checked = true;
            this.oh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oh.Name = "ah";
            this.oh.UseVisualStyleBackColor = true;
            this.oh.CheckedChanged += new System.EventHandler(this.x);
            // 
            // oi
            // 
            resources.ApplyResources(this.oi, "ai");
            this.oi.Checked = true;
            this.oi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oi.Name = "ai";
            this.oi.UseVisualStyleBackColor = true;
            this.oi.CheckedChanged += new System.EventHandler(this.W);
            // 
            // ku
            // 
            resources.ApplyResources(this.ku, "aj");
            this.ku.Name = "aj";
            // 
            // kv
            // 
            this.kv.Controls.Add(this.kw);
            this.kv.Controls.Add(this.kx);
            resources.ApplyResources(this.kv, "ak");
            this.kv.Name = "ak";
            this.kv.TabStop = false;
            // 
            // kw
            // 
            resources.ApplyResources(this.kw, "al");
            this.kw.Name = "al";
            this.kw.UseVisualStyleBackColor = true;
            this.kw.CheckedChanged += new System.EventHandler(this.k);
            // 
            // kx
            // 
            resources.ApplyResources(this.kx, "am");
            this.kx.Checked = true;
            this.kx.Name = "am";
            this.kx.TabStop = true;
            this.kx.UseVisualStyleBackColor = true;
            // kx starts checked and kw does not. Inside the kv group box they act as one radio
            // set, so only one is checked at a time.
            this.kx.CheckedChanged += new System.EventHandler(this.J);
            // 
            // ky
            // 
            this.ky.FormattingEnabled = true;
            this.ky.Items.AddRange(new object[] {
            resources.GetString("an"),
            resources.GetString("ao"),
            resources.GetString("ap"),
            resources.GetString("aq")});
            resources.ApplyResources(this.ky, "ar");
            this.ky.Name = "ar";
            this.ky.SelectedIndexChanged += new System.EventHandler(this.L);
            // 
            // kz
            // 
            resources.ApplyResources(this.kz, "as");
            this.kz.Name = "as";
            // 
            // la
            // 
            this.la.FormattingEnabled = true;
            this.la.Items.AddRange(new object[] {
            resources.GetString("at"),
            resources.GetString("au"),
            resources.GetString("av"),
            resources.GetString("aw")});
            resources.ApplyResources(this.la, "ax");
            this.la.Name = "ax";
            this.la.SelectedIndexChanged += new System.EventHandler(this.l);
            // 
            // lb
            // 
            resources.ApplyResources(this.lb, "ay");
            this.lb.Name = "ay";
            // 
            // lc
            // 
            resources.ApplyResources(this.lc, "az");
            this.lc.Name = "az";
            this.lc.UseVisualStyleBackColor = true;
            this.lc.CheckedChanged += new System.EventHandler(this.ue);
            // 
            // ld
            // 
            resources.ApplyResources(this.ld, "ba");
            this.ld.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.ld.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ld.Name = "ba";
            // The starting value of 100 must stay inside the range 1 to 99999 set just above.
            this.ld.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // kn
            // 
            this.kn.BackgroundColor = System.Drawing.SystemColors.Control;
            this.kn.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.kn.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.kn.BorderColor = System.Drawing.Color.Black;
            this.kn.BorderThickness = 1F;
            this.kn.Controls.Add(this.mh);
            this.kn.Controls.Add(this.ko);
            this.kn.Controls.Add(this.kp);
            this.kn.Controls.Add(this.kq);
            this.kn.Controls.Add(this.kr);
            this.kn.Controls.Add(this.ks);
            this.kn.CustomGroupBoxColor = System.Drawing.Color.White;
            this.kn.GroupImage = null;
            this.kn.GroupTitle = "Point entry  bd";
            resources.ApplyResources(this.kn, "bd");
            this.kn.Name = "bd";
            this.kn.PaintGroupBox = false;
            this.kn.RoundCorners = 10;
            this.kn.ShadowColor = System.Drawing.Color.DarkGray;
            this.kn.ShadowControl = true;
            this.kn.ShadowThickness = 3;
            // 
            // mh
            // 
            resources.ApplyResources(this.mh, "be");
            // mh starts checked and has no handler here either.
            this.mh.Checked = true;
            this.mh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mh.Name = "be";
            this.mh.UseVisualStyleBackColor = true;
            // 
            // ko
            // 
            this.ko.BackColor = System.Drawing.Color.Transparent;
            // FlatAppearance settings take effect only when FlatStyle is Flat. FlatStyle is not
            // set here, so it comes from the applied resources if at all.
            this.ko.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ko.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.ko, "bf");
            this.ko.ForeColor = System.Drawing.Color.Black;
            this.ko.Name = "bf";
            // UseVisualStyleBackColor is false, so the Transparent BackColor set above is used
            // instead of the theme color.
            this.ko.UseVisualStyleBackColor = false;
            this.ko.Click += new System.EventHandler(this.D);
            // 
            // kp
            // 
            resources.ApplyResources(this.kp, "bg");
            this.kp.Name = "bg";
            // These four text boxes react on KeyUp, after the key has already changed the text. A
            // handler sees the edited text, not the text before the key.
            this.kp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uc);
            // 
            // kq
            // 
            resources.ApplyResources(this.kq, "bh");
            this.kq.Name = "bh";
            this.kq.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tz);
            // 
            // kr
            // 
            resources.ApplyResources(this.kr, "bi");
            this.kr.Name = "bi";
            this.kr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ua);
            // 
            // ks
            // 
            resources.ApplyResources(this.ks, "bj");
            this.ks.Name = "bj";
            this.ks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ty);
            // 
            // jw
            // 
            this.jw.Controls.Add(this.mv);
            this.jw.Controls.Add(this.mu);
            this.jw.Controls.Add(this.ml);
            resources.ApplyResources(this.jw, "bk");
            this.jw.MinimumSize = new System.Drawing.Size(50, 50);
            this.jw.Name = "kryptonPageNavigation";
            this.jw.UniqueName = "012705F71B214309D329AF8A6DF37DDC";
            // 
            // mv
            // 
            this.mv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.mv.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.mv.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.mv.BorderColor = System.Drawing.Color.Black;
            this.mv.BorderThickness = 1F;
            this.mv.Controls.Add(this.ng);
            this.mv.Controls.Add(this.nh);
            this.mv.Controls.Add(this.nf);
            this.mv.Controls.Add(this.ne);
            this.mv.Controls.Add(this.nd);
            this.mv.Controls.Add(this.nb);
            this.mv.Controls.Add(this.mz);
            this.mv.Controls.Add(this.na);
            this.mv.Controls.Add(this.mw);
            this.mv.Controls.Add(this.mx);
            this.mv.Controls.Add(this.my);
            this.mv.CustomGroupBoxColor = System.Drawing.Color.White;
            this.mv.GroupImage = null;
            this.mv.GroupTitle = "Navigation";
            resources.ApplyResources(this.mv, "bm");
            this.mv.Name = "bm";
            this.mv.PaintGroupBox = false;
            this.mv.RoundCorners = 10;
            this.mv.ShadowColor = System.Drawing.Color.DarkGray;
            this.mv.ShadowControl = true;
            this.mv.ShadowThickness = 3;
            // 
            // ng
            // 
            resources.ApplyResources(this.ng, "bn");
            this.ng.Name = "bn";
            // 
            // nh
            // 
            this.nh.BackColor = System.Drawing.Color.Transparent;
            this.nh.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.nh, "bo");
            this.nh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.nh.IndentHeight = 6;
            // The range 1 to 5 is set, and the starting value of 5 is the top of that range.
            this.nh.Maximum = 5;
            this.nh.Minimum = 1;
            this.nh.Name = "bo";
            this.nh.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.nh.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.nh.TickHeight = 2;
            this.nh.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.nh.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.nh.TrackerSize = new System.Drawing.Size(16, 16);
            this.nh.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.nh.TrackLineHeight = 2;
            this.nh.Value = 5;
            this.nh.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.ty);
            // 
            // nf
            // 
            resources.ApplyResources(this.nf, "bp");
            this.nf.Name = "bp";
            // 
            // ne
            // 
            this.ne.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.ne, "bq");
            this.ne.Name = "bq";
            this.ne.UseVisualStyleBackColor = true;
            this.ne.Click += new System.EventHandler(this.v);
            // 
            // nd
            // 
            this.nd.BackColor = System.Drawing.Color.Transparent;
            this.nd.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.nd, "br");
            this.nd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.nd.IndentHeight = 6;
            this.nd.Maximum = 20;
            this.nd.Minimum = 2;
            this.nd.Name = "br";
            this.nd.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.nd.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.nd.TickHeight = 2;
            this.nd.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.nd.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.nd.TrackerSize = new System.Drawing.Size(16, 16);
            this.nd.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.nd.TrackLineHeight = 2;
            // The starting value of 10 lies inside the range 2 to 20.
            this.nd.Value = 10;
            this.nd.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.tw);
            // 
            // nb
            // 
            this.nb.BackColor = System.Drawing.Color.Transparent;
            this.nb.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.nb, "bs");
            this.nb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.nb.IndentHeight = 6;
            this.nb.Maximum = 10;
            this.nb.Minimum = 0;
            this.nb.Name = "bs";
            this.nb.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.nb.TickHeight = 4;
            this.nb.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.nb.TrackerSize = new System.Drawing.Size(16, 16);
            this.nb.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.nb.TrackLineHeight = 3;
            // nb has no ValueChanged handler here, so moving it triggers nothing on its own.
            this.nb.Value = 0;
            // 
            // mz
            // 
            resources.ApplyResources(this.mz, "bt");
            this.mz.Name = "bt";
            // 
            // na
            // 
            this.na.FormattingEnabled = true;
            this.na.Items.AddRange(new object[] {
            resources.GetString("bu"),
            resources.GetString("bv"),
            resources.GetString("bw"),
            resources.GetString("bx"),
            resources.GetString("by"),
            resources.GetString("bz"),
            resources.GetString("ca"),
            resources.GetString("cb")});
            resources.ApplyResources(this.na, "cc");
            this.na.Name = "cc";
            this.na.SelectedIndexChanged += new System.EventHandler(this.U);
            // 
            // mw
            // 
            resources.ApplyResources(this.mw, "cd");
            this.mw.Checked = true;
            this.mw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mw.Name = "cd";
            this.mw.UseVisualStyleBackColor = true;
            this.mw.CheckedChanged += new System.EventHandler(this.u);
            // 
            // mx
            // 
            resources.ApplyResources(this.mx, "ce");
            this.mx.Checked = true;
            this.mx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mx.Name = "ce";
            this.mx.UseVisualStyleBackColor = true;
            this.mx.CheckedChanged += new System.EventHandler(this.T);
            // 
            // my
            // 
            resources.ApplyResources(this.my, "cf");
            this.my.Checked = true;
            this.my.CheckState = System.Windows.Forms.CheckState.Checked;
            this.my.Name = "cf";
            this.my.UseVisualStyleBackColor = true;
            this.my.CheckedChanged += new System.EventHandler(this.t);
            // 
            // mu
            // 
            this.mu.BackgroundColor = System.Drawing.SystemColors.Control;
            this.mu.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.mu.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.mu.BorderColor = System.Drawing.Color.Black;
            this.mu.BorderThickness = 1F;
            this.mu.Controls.Add(this.kl);
            this.mu.CustomGroupBoxColor = System.Drawing.Color.White;
            this.mu.GroupImage = null;
            this.mu.GroupTitle = "History cg";
            resources.ApplyResources(this.mu, "ch");
            this.mu.Name = "ch";
            this.mu.PaintGroupBox = false;
            this.mu.RoundCorners = 10;
            this.mu.ShadowColor = System.Drawing.Color.DarkGray;
            this.mu.ShadowControl = true;
            this.mu.ShadowThickness = 3;
            // 
            // kl
            // 
            resources.ApplyResources(this.kl, "ci");
            this.kl.Name = "ci";
            this.kl.UseVisualStyleBackColor = true;
            this.kl.Click += new System.EventHandler(this.I);
            // 
            // ml
            // 
            this.ml.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ml.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.ml.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.ml.BorderColor = System.Drawing.Color.Black;
            this.ml.BorderThickness = 1F;
            this.ml.Controls.Add(this.nj);
            this.ml.Controls.Add(this.nk);
            this.ml.Controls.Add(this.mp);
            this.ml.Controls.Add(this.mq);
            this.ml.Controls.Add(this.mr);
            this.ml.Controls.Add(this.ms);
            this.ml.Controls.Add(this.mt);
            this.ml.Controls.Add(this.mm);
            this.ml.Controls.Add(this.mn);
            this.ml.Controls.Add(this.mo);
            this.ml.CustomGroupBoxColor = System.Drawing.Color.White;
            this.ml.GroupImage = null;
            this.ml.GroupTitle = "Points";
            resources.ApplyResources(this.ml, "cj");
            this.ml.Name = "cj";
            this.ml.PaintGroupBox = false;
            this.ml.RoundCorners = 10;
            this.ml.ShadowColor = System.Drawing.Color.DarkGray;
            this.ml.ShadowControl = true;
            this.ml.ShadowThickness = 3;
            // 
            // nj
            // 
            resources.ApplyResources(this.nj, "ck");
            this.nj.Name = "ck";
            this.nj.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.nj.Values.Text = resources.GetString("cl");
            // 
            // nk
            // 
            resources.ApplyResources(this.nk, "cm");
            this.nk.Name = "cm";
            this.nk.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.nk.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.nk.Values.Text = resources.GetString("cn");
            // 
            // mp
            // 
            resources.ApplyResources(this.mp, "co");
            this.mp.Name = "co";
            this.mp.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mp.Values.Text = resources.GetString("cp");
            // 
            // mq
            // 
            resources.ApplyResources(this.mq, "cq");
            this.mq.Name = "cq";
            this.mq.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mq.Values.Text = resources.GetString("cr");
            // 
            // mr
            // 
            resources.ApplyResources(this.mr, "cs");
            this.mr.Name = "cs";
            this.mr.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mr.Values.Text = resources.GetString("ct");
            // 
            // ms
            // 
            resources.ApplyResources(this.ms, "cu");
            this.ms.Name = "cu";
            this.ms.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.ms.Values.Text = resources.GetString("cv");
            // 
            // mt
            // 
            resources.ApplyResources(this.mt, "cw");
            this.mt.Name = "cw";
            this.mt.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mt.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.mt.Values.Text = resources.GetString("cx");
            // 
            // mm
            // 
            resources.ApplyResources(this.mm, "cy");
            this.mm.Name = "cy";
            this.mm.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mm.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.mm.Values.Text = resources.GetString("cz");
            // 
            // mn
            // 
            resources.ApplyResources(this.mn, "da");
            this.mn.Name = "da";
            this.mn.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mn.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.mn.Values.Text = resources.GetString("db");
            // 
            // mo
            // 
            resources.ApplyResources(this.mo, "dc");
            this.mo.Name = "dc";
            this.mo.StateCommon.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.SingleBitPerPixelGridFit;
            this.mo.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.mo.Values.Text = resources.GetString("dd");
            // 
            // nl
            // 
            this.nl.Controls.Add(this.ob);
            this.nl.Controls.Add(this.np);
            resources.ApplyResources(this.nl, "de");
            this.nl.MinimumSize = new System.Drawing.Size(50, 50);
            this.nl.Name = "df";
            this.nl.UniqueName = "3B504D70456E4DF0004566136D0C3917";
            // 
            // ob
            // 
            this.ob.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ob.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.ob.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.ob.BorderColor = System.Drawing.Color.Black;
            this.ob.BorderThickness = 1F;
            this.ob.Controls.Add(this.oc);
            this.ob.Controls.Add(this.od);
            this.ob.CustomGroupBoxColor = System.Drawing.Color.White;
            this.ob.GroupImage = null;
            this.ob.GroupTitle = "Available Tools";
            resources.ApplyResources(this.ob, "dg");
            this.ob.Name = "dh";
            this.ob.PaintGroupBox = false;
            this.ob.RoundCorners = 10;
            this.ob.ShadowColor = System.Drawing.Color.DarkGray;
            this.ob.ShadowControl = true;
            this.ob.ShadowThickness = 3;
            // 
            // oc
            // 
            resources.ApplyResources(this.oc, "di");
            this.oc.Name = "di";
            // 
            // od
            // 
            resources.ApplyResources(this.od, "dj");
            this.od.Name = "dj";
            // 
            // np
            // 
            this.np.BackgroundColor = System.Drawing.SystemColors.Control;
            this.np.BackgroundGradientColor = System.Drawing.Color.LightSteelBlue;
            this.np.BackgroundGradientMode = isail.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.np.BorderColor = System.Drawing.Color.Black;
            this.np.BorderThickness = 1F;
            this.np.Controls.Add(this.ox);
            this.np.Controls.Add(this.ow);
            this.np.CustomGroupBoxColor = System.Drawing.Color.White;
            this.np.GroupImage = null;
            this.np.GroupTitle = "Q s";
            resources.ApplyResources(this.np, "dk");
            this.np.Name = "dl";
            this.np.PaintGroupBox = false;
            this.np.RoundCorners = 10;
            this.np.ShadowColor = System.Drawing.Color.DarkGray;
            this.np.ShadowControl = true;
            this.np.ShadowThickness = 3;
            // 
            // ox
            // 
            this.ox.Controls.Add(this.pb);
            this.ox.Controls.Add(this.pa);
            this.ox.Controls.Add(this.oy);
            this.ox.Controls.Add(this.oz);
            resources.ApplyResources(this.ox, "dm");
            this.ox.Name = "dn";
            this.ox.TabStop = false;
            // 
            // pb
            // 
            this.pb.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pb.BackColor = System.Drawing.Color.Transparent;
            this.pb.BtnShape = DiverseButton.emunType.BtnShape.Rectang;
            this.pb.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.pb.Image = global::WinClient.Properties.Resources.media_stop;
            resources.ApplyResources(this.pb, "do");
            this.pb.Name = "do";
            this.pb.UseVisualStyleBackColor = false;
            this.pb.Click += new System.EventHandler(this.w);
            // 
            // pa
            // 
            this.pa.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pa.BackColor = System.Drawing.Color.Transparent;
            this.pa.BtnShape = DiverseButton.emunType.BtnShape.Rectang;
            this.pa.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.pa.Image = global::WinClient.Properties.Resources.media_play;
            resources.ApplyResources(this.pa, "dp");
            this.pa.Name = "dp";
            // The stop button above sets UseVisualStyleBackColor to false and this play button
            // sets it to true. Only the stop button shows its Transparent BackColor.
            this.pa.UseVisualStyleBackColor = true;
            this.pa.Click += new System.EventHandler(this.V);
            // 
            // oy
            // 
            resources.ApplyResources(this.oy, "dq");
            this.oy.Checked = true;
            this.oy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oy.Name = "dq";
            this.oy.UseVisualStyleBackColor = true;
            // 
            // oz
            // 
            this.oz.BackColor = System.Drawing.Color.Transparent;
            this.oz.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.oz, "dr");
            this.oz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.oz.IndentHeight = 6;
            this.oz.Maximum = 10;
            this.oz.Minimum = 0;
            this.oz.Name = "dr";
            this.oz.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.oz.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.oz.TickHeight = 2;
            this.oz.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.oz.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.oz.TrackerSize = new System.Drawing.Size(16, 16);
            this.oz.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.oz.TrackLineHeight = 2;
            // oz starts at 0, the bottom of its range of 0 to 10.
            this.oz.Value = 0;
            this.oz.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.ua);
            // 
            // ow
            // 
            this.ow.Controls.Add(this.pd);
            this.ow.Controls.Add(this.pc);
            this.ow.Controls.Add(this.ov);
            resources.ApplyResources(this.ow, "ds");
            this.ow.Name = "dt";
            this.ow.TabStop = false;
            // 
            // pd
            // 
            this.pd.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pd.BtnShape = DiverseButton.emunType.BtnShape.Rectang;
            this.pd.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.pd.Image = global::WinClient.Properties.Resources.plus;
            resources.ApplyResources(this.pd, "du");
            this.pd.Name = "du";
            this.pd.UseVisualStyleBackColor = true;
            this.pd.Click += new System.EventHandler(this.y);
            // 
            // pc
            // 
            this.pc.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pc.BtnShape = DiverseButton.emunType.BtnShape.Rectang;
            this.pc.BtnStyle = DiverseButton.emunType.XPStyle.Default;
            this.pc.Image = global::WinClient.Properties.Resources.minus;
            resources.ApplyResources(this.pc, "dv");
            this.pc.Name = "dv";
            this.pc.UseVisualStyleBackColor = true;
            this.pc.Click += new System.EventHandler(this.Y);
            // 
            // ov
            // 
            this.ov.BackColor = System.Drawing.Color.Transparent;
            this.ov.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.ov, "dw");
            this.ov.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.ov.IndentHeight = 6;
            this.ov.Maximum = 10;
            this.ov.Minimum = 0;
            this.ov.Name = "dw";
            this.ov.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.ov.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            // A TickFrequency of 2 over 0 to 10 draws ticks at 0, 2, 4, 6, 8 and 10, which is six
            // marks.
            this.ov.TickFrequency = 2;
            this.ov.TickHeight = 2;
            this.ov.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.ov.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.ov.TrackerSize = new System.Drawing.Size(16, 16);
            this.ov.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.ov.TrackLineHeight = 2;
            // ov starts at 5, the middle of its range of 0 to 10.
            this.ov.Value = 5;
            this.ov.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.uc);
            // 
            // jx
            // 
            this.jx.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.jx, "dx");
            // With Panel1 fixed, resizing the form changes only the width of Panel2. Panel2 holds
            // the map navigator, and the left pane keeps its size.
            this.jx.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.jx.Name = "dx";
            this.jx.Panel1.Controls.Add(this.ju);
            // 
            // jx.Panel2
            // 
            this.jx.Panel2.Controls.Add(this.jz);
            // 
            // jz
            // 
            resources.ApplyResources(this.jz, "dy");
            // With display logic set to None, the navigator shows none of its own header buttons.
            this.jz.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.jz.Button.CloseButton.UniqueName = "jzCloseButton";
            this.jz.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.jz.Button.ContextButton.UniqueName = "jzContextButton";
            this.jz.Button.NextButton.UniqueName = "jzNextButton";
            this.jz.Button.PreviousButton.UniqueName = "jzPreviousButton";
            // Only the primary header is shown. The secondary header is hidden.
            this.jz.Header.HeaderVisibleSecondary = false;
            this.jz.Name = "dy";
            this.jz.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderGroupTab;
            this.jz.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.ka,
            this.kj,
            this.nm});
            // As with ju, the index is set only after the three pages are added.
            this.jz.SelectedIndex = 0;
            this.jz.StateCommon.HeaderGroup.HeaderPrimary.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            // 
            // ka
            // 
            this.ka.Controls.Add(this.ki);
            this.ka.Controls.Add(this.kc);
            resources.ApplyResources(this.ka, "dz");
            this.ka.MinimumSize = new System.Drawing.Size(50, 50);
            this.ka.Name = "ea";
            this.ka.UniqueName = "B445FADA6AA04F415F5D3870CA731944";
            // 
            // ki
            // 
            this.ki.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            this.ki.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.ki, "eb");
            map1.BackColor = System.Drawing.Color.Transparent;
            // Center and Layers start as null, so anything that reads them before layers are added
            // must allow for null.
            map1.Center = null;
            map1.Layers = null;
            // Each map gets its own Matrix instance. Sharing one would tie the transforms of the
            // two maps together.
            map1.MapTransform = matrix1;
            // Zoom is bounded only below at 0 and has no upper limit.
            map1.MaximumZoom = double.MaxValue;
            map1.MinimumZoom = 0D;
            // A pixel aspect ratio of 1 treats screen pixels as square.
            map1.PixelAspectRatio = 1D;
            // This Size is only an initial size for the map image. Once laid out, the MapImage
            // control holds the map at its own size.
            map1.Size = new System.Drawing.Size(333, 523);
            map1.Zoom = 1D;
            this.ki.Map = map1;
            this.ki.Name = "kryptonMap";
            // Queries go to the layer at index 0. That index must exist once the map has layers.
            this.ki.QueryLayerIndex = 0;
            this.ki.TabStop = false;
            this.ki.MouseUp += new SharpMap.Forms.MapImage.MouseEventHandler(this.tw);
            this.ki.MouseMove += new SharpMap.Forms.MapImage.MouseEventHandler(this.ub);
            this.ki.MouseDown += new SharpMap.Forms.MapImage.MouseEventHandler(this.tz);
            // 
            // kc
            // 
            resources.ApplyResources(this.kc, "ec");
            this.kc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lr,
            this.ls,
            this.lq,
            this.kd,
            this.ke,
            this.kf,
            this.kg,
            this.kh,
            this.lu,
            this.lv});
            this.kc.Name = "kc";
            // 
            // lr
            // 
            this.lr.Name = "lr";
            resources.ApplyResources(this.lr, "ed");
            this.lr.Click += new System.EventHandler(this.K);
            // 
            // ls
            // 
            this.ls.Name = "ls";
            resources.ApplyResources(this.ls, "ee");
            // 
            // lq
            // 
            this.lq.Name = "lq";
            resources.ApplyResources(this.lq, "ef");
            // 
            // kd
            // 
            this.kd.CheckOnClick = true;
            resources.ApplyResources(this.kd, "eg");
            this.kd.Name = "kd";
            this.kd.Click += new System.EventHandler(this.g);
            // 
            // ke
            // 
            this.ke.Name = "ke";
            resources.ApplyResources(this.ke, "eh");
            this.ke.Click += new System.EventHandler(this.G);
            // 
            // kf
            // 
            this.kf.CheckOnClick = true;
            resources.ApplyResources(this.kf, "ei");
            this.kf.Name = "kf";
            this.kf.Click += new System.EventHandler(this.h);
            // 
            // kg
            // 
            this.kg.Name = "kg";
            resources.ApplyResources(this.kg, "ej");
            // 
            // kh
            // 
            this.kh.Checked = true;
            this.kh.CheckOnClick = true;
            this.kh.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.kh, "ek");
            this.kh.Name = "kh";
            this.kh.Click += new System.EventHandler(this.H);
            // 
            // lu
            // 
            this.lu.Name = "lu";
            resources.ApplyResources(this.lu, "el");
            // 
            // lv
            // 
            resources.ApplyResources(this.lv, "em");
            this.lv.Name = "lv";
            this.lv.Click += new System.EventHandler(this.n);
            // 
            // kj
            // 
            this.kj.Controls.Add(this.lw);
            this.kj.Controls.Add(this.kk);
            resources.ApplyResources(this.kj, "en");
            this.kj.MinimumSize = new System.Drawing.Size(50, 50);
            this.kj.Name = "eo";
            this.kj.UniqueName = "D6052C1B69B8483157F84EE1BC34CBB4";
            // 
            // lw
            // 
            resources.ApplyResources(this.lw, "ep");
            this.lw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lx,
            this.ly,
            this.lz,
            this.ma,
            this.mc,
            this.md,
            this.mg,
            this.mk,
            this.mb,
            this.me,
            this.nr,
            this.mf,
            this.mi,
            this.mj,
            this.no});
            this.lw.Name = "lw";
            // 
            // lx
            // 
            this.lx.Name = "lx";
            resources.ApplyResources(this.lx, "eq");
            // 
            // ly
            // 
            this.ly.CheckOnClick = true;
            resources.ApplyResources(this.ly, "er");
            this.ly.Name = "ly";
            this.ly.Click += new System.EventHandler(this.N);
            // 
            // lz
            // 
            this.lz.CheckOnClick = true;
            resources.ApplyResources(this.lz, "es");
            this.lz.Name = "lz";
            this.lz.Click += new System.EventHandler(this.o);
            // 
            // ma
            // 
            this.ma.CheckOnClick = true;
            resources.ApplyResources(this.ma, "et");
            this.ma.Name = "ma";
            this.ma.Click += new System.EventHandler(this.O);
            // 
            // mc
            // 
            resources.ApplyResources(this.mc, "eu");
            this.mc.Name = "mc";
            this.mc.Click += new System.EventHandler(this.r);
            // 
            // md
            // 
            this.md.Name = "md";
            resources.ApplyResources(this.md, "ev");
            // 
            // mg
            // 
            resources.ApplyResources(this.mg, "ew");
            this.mg.Name = "mg";
            // ButtonClick fires only for the main part of the split button, not for the drop-down
            // arrow.
            this.mg.ButtonClick += new System.EventHandler(this.q);
            // 
            // mk
            // 
            this.mk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.mk, "ex");
            this.mk.Name = "mk";
            this.mk.Click += new System.EventHandler(this.s);
            // 
            // mb
            // 
            this.mb.Name = "mb";
            resources.ApplyResources(this.mb, "ey");
            // 
            // me
            // 
            resources.ApplyResources(this.me, "ez");
            this.me.Name = "me";
            this.me.Click += new System.EventHandler(this.p);
            // 
            // nr
            // 
            this.nr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ns,
            this.nt,
            this.nu,
            this.nv,
            this.nw,
            this.nz,
            this.oa});
            resources.ApplyResources(this.nr, "fa");
            this.nr.Name = "nr";
            // One handler serves all seven drop-down items, so it must tell them apart through the
            // clicked item in its event arguments.
            this.nr.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tw);
            // 
            // ns
            // 
            this.ns.Name = "ns";
            resources.ApplyResources(this.ns, "fb");
            // 
            // nt
            // 
            this.nt.Name = "nt";
            resources.ApplyResources(this.nt, "fc");
            // 
            // nu
            // 
            this.nu.Name = "nu";
            resources.ApplyResources(this.nu, "fd");
            // 
            // nv
            // 
            this.nv.Name = "nv";
            resources.ApplyResources(this.nv, "fe");
            // 
            // nw
            // 
            this.nw.Name = "nw";
            resources.ApplyResources(this.nw, "ff");
            // 
            // nz
            // 
            this.nz.Name = "nz";
            resources.ApplyResources(this.nz, "fg");
            // 
            // oa
            // 
            this.oa.Name = "oa";
            resources.ApplyResources(this.oa, "fh");
            // 
            // mf
            // 
            resources.ApplyResources(this.mf, "fi");
            this.mf.Name = "mf";
            this.mf.Click += new System.EventHandler(this.P);
            // 
            // mi
            // 
            this.mi.Name = "mi";
            resources.ApplyResources(this.mi, "fj");
            // 
            // mj
            // 
            this.mj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.mj, "fk");
            this.mj.Name = "mj";
            this.mj.Click += new System.EventHandler(this.R);
            // 
            // no
            // 
            resources.ApplyResources(this.no, "fl");
            this.no.Name = "no";
            // This progress bar also advances by one unit per PerformStep.
            this.no.Step = 1;
            // 
            // kk
            // 
            this.kk.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            this.kk.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.kk, "fm");
            map2.BackColor = System.Drawing.Color.Transparent;
            map2.Center = null;
            map2.Layers = null;
            map2.MapTransform = matrix2;
            map2.MaximumZoom = double.MaxValue;
            map2.MinimumZoom = 0D;
            map2.PixelAspectRatio = 1D;
            map2.Size = new System.Drawing.Size(350, 531);
            map2.Zoom = 1D;
            this.kk.Map = map2;
            this.kk.Name = "kk";
            this.kk.QueryLayerIndex = 0;
            this.kk.TabStop = false;
            this.kk.Paint += new System.Windows.Forms.PaintEventHandler(this.tz);
            // A double click also raises Click first, so S runs before ug on every double click.
            this.kk.DoubleClick += new System.EventHandler(this.ug);
            this.kk.MouseUp += new SharpMap.Forms.MapImage.MouseEventHandler(this.ua);
            this.kk.MouseMove += new SharpMap.Forms.MapImage.MouseEventHandler(this.ty);
            // The same map raises several events bound to different overload names. Each binding
            // depends on its delegate signature.
            this.kk.MapCenterChanged += new SharpMap.Forms.MapImage.MapCenterChangedHandler(this.tw);
            this.kk.MouseDown += new SharpMap.Forms.MapImage.MouseEventHandler(this.ud);
            this.kk.Click += new System.EventHandler(this.S);
            // 
            // nm
            // 
            this.nm.Controls.Add(this.nq);
            resources.ApplyResources(this.nm, "fn");
            this.nm.MinimumSize = new System.Drawing.Size(50, 50);
            this.nm.Name = "fo";
            this.nm.UniqueName = "0C17F5B8C9264FA807FDCBFED0C587BA";
            // 
            // nq
            // 
            this.nq.BackgroundImage = global::WinClient.Properties.Resources.logo1;
            resources.ApplyResources(this.nq, "fp");
            this.nq.Name = "fp";
            this.nq.Paint += new System.Windows.Forms.PaintEventHandler(this.ub);
            // 
            // jy
            // 
            resources.ApplyResources(this.jy, "fq");
            this.jy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lm,
            this.lo});
            this.jy.Name = "jy";
            // 
            // lm
            // 
            this.lm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ln});
            this.lm.Name = "lm";
            resources.ApplyResources(this.lm, "fr");
            // 
            // ln
            // 
            this.ln.Name = "ln";
            resources.ApplyResources(this.ln, "fs");
            this.ln.Click += new System.EventHandler(this.M);
            // 
            // lo
            // 
            this.lo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lp});
            this.lo.Name = "lo";
            resources.ApplyResources(this.lo, "ft");
            // 
            // lp
            // 
            this.lp.Name = "lp";
            resources.ApplyResources(this.lp, "fu");
            this.lp.Click += new System.EventHandler(this.Z);
            // 
            // ll
            // 
            this.ll.ContextMenu = null;
            // The icon and tooltip text come from resources, and no context menu is attached.
            this.ll.Icon = ((System.Drawing.Icon)(resources.GetObject("fv")));
            this.ll.Text = resources.GetString("fw");
            // 
            // ni
            // 
            this.ni.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ty);
            this.ni.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uc);
            // 
            // nn
            // 
            this.nn.WorkerReportsProgress = true;
            this.nn.WorkerSupportsCancellation = true;
            this.nn.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ua);
            this.nn.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.tz);
            this.nn.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ty);
            // 
            // oj
            // 
            this.oj.Name = "oj";
            resources.ApplyResources(this.oj, "fx");
            // 
            // ok
            // 
            this.ok.Name = "ok";
            resources.ApplyResources(this.ok, "fy");
            // 
            // ol
            // 
            this.ol.Name = "ol";
            resources.ApplyResources(this.ol, "fz");
            // 
            // om
            // 
            this.om.Name = "om";
            resources.ApplyResources(this.om, "ga");
            // 
            // oo
            // 
            this.oo.Name = "oo";
            resources.ApplyResources(this.oo, "gb");
            // 
            // ot
            // 
            this.ot.Name = "ot";
            resources.ApplyResources(this.ot, "gc");
            // 
            // ou
            // 
            this.ou.Name = "ou";
            resources.ApplyResources(this.ou, "gd");
            // 
            // op
            // 
            resources.ApplyResources(this.op, "ge");
            this.op.Name = "op";
            // 
            // oq
            // 
            this.oq.Name = "oq";
            resources.ApplyResources(this.oq, "gf");
            // 
            // os
            // 
            this.os.Name = "os";
            resources.ApplyResources(this.os, "gg");
            // 
            // pe
            // 
            this.pe.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalOffice2003;
            // 
            // jn
            // 
            this.jn.WorkerReportsProgress = true;
            this.jn.WorkerSupportsCancellation = true;
            // 
            // jo
            // 
            this.jo.WorkerReportsProgress = true;
            this.jo.WorkerSupportsCancellation = true;
            // jo's progress and completion are handled on the thread that started the transfer.
            this.jo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ty);
            this.jo.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.tw);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "gh");
            // Font scaling resizes the layout taken from resources when the system font differs
            // from the one used at design time.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Docking is worked out from the back of the z-order to the front. Because jx is added
            // first it sits in front and is laid out last, so if it docks to fill it takes the
            // space the status strip and menu strip leave.
            this.Controls.Add(this.jx);
            this.Controls.Add(this.jk);
            this.Controls.Add(this.jy);
            this.Name = "Form1";
            // Resize fires throughout a drag, while ResizeEnd fires once at the end. Work bound to
            // ResizeEnd runs only after the user lets go.
            this.Resize += new System.EventHandler(this.i);
            // FormClosing can cancel the close through its event arguments, for example while a
            // worker is still running.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.tw);
            this.ResizeEnd += new System.EventHandler(this.uf);
            // The Load handler runs after this method returns and before the form is first shown,
            // so every control it touches already exists.
            this.Load += new System.EventHandler(this.b);

            // Each container resumes with ResumeLayout(false) and then PerformLayout. This gives
            // one explicit layout pass per container instead of one per property that was set
            // while suspended.
            this.jk.ResumeLayout(false);
            this.jk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ju)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jv)).EndInit();
            this.jv.ResumeLayout(false);
            this.jv.PerformLayout();
            this.le.ResumeLayout(false);
            this.le.PerformLayout();
            this.kt.ResumeLayout(false);
            this.kt.PerformLayout();
            this.oe.ResumeLayout(false);
            this.oe.PerformLayout();
            this.kv.ResumeLayout(false);
            this.kv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ld)).EndInit();
            this.kn.ResumeLayout(false);
            this.kn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jw)).EndInit();
            this.jw.ResumeLayout(false);
            this.mv.ResumeLayout(false);
            this.mv.PerformLayout();
            this.mu.ResumeLayout(false);
            this.ml.ResumeLayout(false);
            this.ml.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nl)).EndInit();
            this.nl.ResumeLayout(false);
            this.ob.ResumeLayout(false);
            this.ob.PerformLayout();
            this.np.ResumeLayout(false);
            this.ox.ResumeLayout(false);
            this.ox.PerformLayout();
            this.ow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jx.Panel1)).EndInit();
            this.jx.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jx.Panel2)).EndInit();
            this.jx.Panel2.ResumeLayout(false);
            this.jx.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jx)).EndInit();
            this.jx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jz)).EndInit();
            this.jz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ka)).EndInit();
            this.ka.ResumeLayout(false);
            this.ka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ki)).EndInit();
            this.kc.ResumeLayout(false);
            this.kc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kj)).EndInit();
            this.kj.ResumeLayout(false);
            this.kj.PerformLayout();
            this.lw.ResumeLayout(false);
            this.lw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm)).EndInit();
            this.nm.ResumeLayout(false);
            this.jy.ResumeLayout(false);
            this.jy.PerformLayout();
            // The form itself is resumed last, so its layout pass runs after every child container
            // is already laid out.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

     
    }
}
