/*
 * Draws a forecast for one position as two stacked NPlot charts in a balloon window: TWS and TWD
 * on the upper surface, a rain histogram and the MSL series on the lower one. Callers supply
 * parallel arrays that share one timestamp array, through the constructor or NewData, and
 * timer1_Tick(bool) rebuilds both surfaces from those fields. The first build shows a two-day
 * window, and later builds keep the current right edge. Dragging either chart copies its X range
 * to the other, the back and forward buttons change the span in six-hour steps, and lblChartTitle
 * is relabelled after each change. Hiding the window raises balloon_closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using NPlot;

namespace WinClient
{
    public class MyBalloonWindow : Rilling.Common.UI.Forms.BalloonWindow 
    {
        public delegate void balloon_closed_delegate();

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared abscissa for all four series; index i of each value array belongs to timestamp i,
        /// and element 0 is the left limit of both X axes, so it must not be empty.
        /// </summary>
        private DateTime[] m_dtAryTimeStamps;

        private double[] m_dblAryTWS;
        private NPlot.Windows.PlotSurface2D m_pltSurface;
        private double[] m_dblAryTWD;

        private double[] m_dblAryMSL;
        private double[] m_dblAryRain;

        /// <summary>
        /// Set by a left-button press and cleared on release, so mouse moves only reposition the
        /// window while the button is held.
        /// </summary>
        private bool m_blnMouseDown = false;
        private NPlot.Windows.PlotSurface2D m_pltSurfaceRain;
        private string m_strLatLong;

        
        //Localize
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager(App.Strings.StringResources.ResourceManager.BaseName, System.Reflection.Assembly.GetExecutingAssembly());

        private System.Windows.Forms.Label lblChartTitle;
        private DiverseButton.MyXPButton btnBack;
        private DiverseButton.MyXPButton btnForward;

        public event balloon_closed_delegate balloon_closed;

        /// <summary>
        /// Point.Empty here, and nothing in this class reassigns it, so panel1_Paint draws its
        /// marker at the panel origin.
        /// </summary>
        private Point aPoint = Point.Empty;
        /// <summary>
        /// Designer-only construction: no data arrays are set, so a chart build needs NewData
        /// first.
        /// </summary>
        public MyBalloonWindow()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        public MyBalloonWindow(DateTime[] _dtAryTimeStamps, double[] _dblAryTWS, double[] _dblAryTWD, double[] _dblAryMSL, double[] _dblAryRain, string _latlong)
        {
            InitializeComponent();
            m_strLatLong = _latlong;
            m_dtAryTimeStamps = _dtAryTimeStamps;
            m_dblAryTWD = _dblAryTWD;
            m_dblAryTWS = _dblAryTWS;
            m_dblAryRain = _dblAryRain;
            m_dblAryMSL = _dblAryMSL;
            // Matches the two-day window that OnLoad's first build sets.
            lblChartTitle.Text = "2 " + rm.GetString("word_DAYS");
        }
        /// <summary>
        /// Replaces every series and rebuilds with true, which reads the existing XAxis1.WorldMax,
        /// so a first build (OnLoad) must already have run.
        /// </summary>
        public void NewData(DateTime[] _dtAryTimeStamps, double[] _dblAryTWS, double[] _dblAryTWD, double[] _dblAryMSL, double[] _dblAryRain, string _latlong)
        {
            m_strLatLong = _latlong;
            m_dtAryTimeStamps = _dtAryTimeStamps;
            m_dblAryTWD = _dblAryTWD;
            m_dblAryTWS = _dblAryTWS;
            m_dblAryRain = _dblAryRain;
            m_dblAryMSL = _dblAryMSL;
            timer1_Tick(true);
        }
        protected override void OnLoad(EventArgs e)
        {
            this.TopMost = true;
            // Keeps the top edge on screen: a negative Top is moved down to 30 pixels.
            if (this.Top < 0)
                this.Top = 30;
            m_pltSurface.Focus();
            //
            timer1_Tick(false);
            //
            base.OnLoad(e);
        }
        /// <summary>
        /// Stores in r the angle step per pixel for one full turn across the panel. For example, a
        /// width of 487 gives n = 486 and r of about 0.01293 radians.
        /// </summary>
        private void generatep()
        {
            int n = panel1.Width-1;
            double t = 6.283185307179586;
            this.r = t / n;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblFileName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnForward = new DiverseButton.MyXPButton();
            this.btnBack = new DiverseButton.MyXPButton();
            this.lblChartTitle = new System.Windows.Forms.Label();
            this.m_pltSurfaceRain = new NPlot.Windows.PlotSurface2D();
            this.m_pltSurface = new NPlot.Windows.PlotSurface2D();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblFileName
            // 
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.Location = new System.Drawing.Point(53, 8);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(227, 16);
            this.lblFileName.TabIndex = 10;
            this.lblFileName.Text = "Double-Click file to view predictions";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnForward);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.lblChartTitle);
            this.panel1.Controls.Add(this.m_pltSurfaceRain);
            this.panel1.Controls.Add(this.m_pltSurface);
            this.panel1.Location = new System.Drawing.Point(13, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(487, 411);
            this.panel1.TabIndex = 20;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnForward
            // 
            this.btnForward.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnForward.BtnShape = DiverseButton.emunType.BtnShape.Rectangle;
            this.btnForward.BtnStyle = DiverseButton.emunType.XPStyle.Standard;
            this.btnForward.Image = global::App.Strings.Resources2.LoadBitmapResource();
            this.btnForward.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnForward.Location = new System.Drawing.Point(452, 379);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(27, 27);
            this.btnForward.TabIndex = 59;
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnBack
            // 
            this.btnBack.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnBack.BtnShape = DiverseButton.emunType.BtnShape.Rectangle;
            this.btnBack.BtnStyle = DiverseButton.emunType.XPStyle.Standard;
            this.btnBack.Image = global::App.Strings.Resources2.minus;
            this.btnBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBack.Location = new System.Drawing.Point(332, 379);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(27, 27);
            this.btnBack.TabIndex = 58;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblChartTitle
            // 
            this.lblChartTitle.AutoSize = true;
            this.lblChartTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartTitle.Location = new System.Drawing.Point(364, 384);
            this.lblChartTitle.Name = "lblChartTitle";
            this.lblChartTitle.Size = new System.Drawing.Size(48, 16);
            this.lblChartTitle.TabIndex = 24;
            this.lblChartTitle.Text = "6 Hours";
            // 
            // m_pltSurfaceRain
            // 
            this.m_pltSurfaceRain.AutoScaleAutoGeneratedAxes = false;
            this.m_pltSurfaceRain.AutoScaleTitle = false;
            this.m_pltSurfaceRain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_pltSurfaceRain.DateTimeToolTip = true;
            this.m_pltSurfaceRain.Legend = null;
            this.m_pltSurfaceRain.LegendZOrder = -1;
            this.m_pltSurfaceRain.Location = new System.Drawing.Point(6, 249);
            this.m_pltSurfaceRain.Name = "m_pltSurfaceRain";
            this.m_pltSurfaceRain.RightMenu = null;
            this.m_pltSurfaceRain.ShowCoordinates = false;
            this.m_pltSurfaceRain.Size = new System.Drawing.Size(473, 137);
            this.m_pltSurfaceRain.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.m_pltSurfaceRain.TabIndex = 23;
            this.m_pltSurfaceRain.Title = "";
            this.m_pltSurfaceRain.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_pltSurfaceRain.XAxis1 = null;
            this.m_pltSurfaceRain.XAxis2 = null;
            this.m_pltSurfaceRain.YAxis1 = null;
            this.m_pltSurfaceRain.YAxis2 = null;
            this.m_pltSurfaceRain.InteractionOccured += new NPlot.Windows.PlotSurface2D.InteractionHandler(this.m_pltSurfaceRain_InteractionOccured);
            // 
            // m_pltSurface
            // 
            this.m_pltSurface.AutoScaleAutoGeneratedAxes = false;
            this.m_pltSurface.AutoScaleTitle = false;
            this.m_pltSurface.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_pltSurface.DateTimeToolTip = true;
            this.m_pltSurface.Legend = null;
            this.m_pltSurface.LegendZOrder = -1;
            this.m_pltSurface.Location = new System.Drawing.Point(6, 6);
            this.m_pltSurface.Name = "m_pltSurface";
            this.m_pltSurface.RightMenu = null;
            this.m_pltSurface.ShowCoordinates = false;
            this.m_pltSurface.Size = new System.Drawing.Size(473, 238);
            this.m_pltSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.m_pltSurface.TabIndex = 22;
            this.m_pltSurface.Title = "";
            this.m_pltSurface.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_pltSurface.XAxis1 = null;
            this.m_pltSurface.XAxis2 = null;
            this.m_pltSurface.YAxis1 = null;
            this.m_pltSurface.YAxis2 = null;
            this.m_pltSurface.Click += new System.EventHandler(this.m_pltSurface_Click);
            this.m_pltSurface.InteractionOccured += new NPlot.Windows.PlotSurface2D.InteractionHandler(this.m_pltSurface_InteractionOccured);
            // 
            // MyBalloonWindow
            // 
            this.AnchorPoint = new System.Drawing.Point(312, 30);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(513, 452);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.panel1);
            this.CornerRadius = 15;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MyBalloonWindow";
            this.Shadow = false;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            this.VisibleChanged += new System.EventHandler(this.FileInfoBalloon_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            
            Graphics x = e.Graphics;
            // Marks aPoint with a 2 by 2 black square on each repaint of the panel.
            x.DrawRectangle(Pens.Black, aPoint.X, aPoint.Y,2,2);
        }

        private void tbAngle_MouseMove(object sender, EventArgs e)
        {
            generatep();
        }

        /// <summary>
        /// Angle per pixel computed by generatep.
        /// </summary>
        private double r;
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The timer runs only while the window is shown and stops as soon as it is hidden.
            timer1.Enabled = this.Visible;

            base.OnVisibleChanged(e);
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds both surfaces from the stored arrays. If _blnUpdateData is true, the old right
        /// edge is kept; if false, the window is two days from the first timestamp.
        /// </summary>
        private void timer1_Tick(bool _blnUpdateData)
        {
            double dblXMax = 0;
            // Read before Clear so the current right edge survives the rebuild.
            if (_blnUpdateData)
                dblXMax = m_pltSurface.XAxis1.WorldMax;

            m_pltSurface.Clear();
            m_pltSurfaceRain.Clear();
            m_pltSurfaceRain.DateTimeToolTip = true;
            LinePlot lp = new LinePlot();
            lp.OrdinateData = m_dblAryTWS;
            lp.AbscissaData = m_dtAryTimeStamps;
            lp.Color = Color.Navy;
            lp.Pen.Width = 4;



            LinePlot lp2 = new LinePlot();
            lp2.OrdinateData = m_dblAryTWD;
            lp2.AbscissaData = m_dtAryTimeStamps;

            lp2.Color = Color.Red;
            lp2.Pen.Width = 4;

            //rain

            HistogramPlot hp = new HistogramPlot();
            hp.Label = rm.GetString("!!RainValue!!");
            hp.AbscissaData = m_dtAryTimeStamps;
            hp.OrdinateData = m_dblAryRain;
            hp.RectangleBrush = RectangleBrushes.Solid.Blue;
            hp.Filled = true;

            //pressure

            LinePlot lp3 = new LinePlot();
            lp3.OrdinateData = m_dblAryMSL;
            lp3.AbscissaData = m_dtAryTimeStamps;
            lp3.Color = Color.Orange;
            lp3.Pen.Width = 4;

            m_pltSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            m_pltSurfaceRain.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            m_pltSurface.Add(new NPlot.Grid());
            // TWS goes on the left Y axis and TWD on the right, both sharing the bottom time axis;
            // adding them here creates the axes configured below.
            m_pltSurface.Add(lp, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            m_pltSurface.Add(lp2, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Right);

            
            // Rain uses the left axis and MSL the right, mirroring the upper chart's layout.
            m_pltSurfaceRain.Add(hp, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            m_pltSurfaceRain.Add(lp3, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Right);

            m_pltSurface.Title = rm.GetString("!!weatherpredictions!!") + " " + m_strLatLong;
            // Both X axes start at the first timestamp, in DateTime ticks, which is the unit every
            // range calculation in this class uses.
            m_pltSurface.XAxis1.WorldMin = m_dtAryTimeStamps[0].Ticks;
            if (!_blnUpdateData)
                m_pltSurface.XAxis1.WorldMax = m_dtAryTimeStamps[0].AddDays(2).Ticks;
            else
                m_pltSurface.XAxis1.WorldMax = dblXMax;
            m_pltSurface.YAxis1.Label = rm.GetString("!!WindSpeed!!");
            m_pltSurface.YAxis1.Color = Color.Navy;
            m_pltSurface.YAxis1.WorldMin = 0;
            
            m_pltSurface.YAxis2.Label = rm.GetString("!!WindDirection!!");
            m_pltSurface.YAxis2.Color = Color.Red;

            // Pins the left and right Y axes to pixel positions 40 and 420; the lower surface gets
            // the same values so the two time axes line up.
            m_pltSurface.AddAxesConstraint(new AxesConstraint.AxisPosition(PlotSurface2D.YAxisPosition.Left, 40));
            m_pltSurface.AddAxesConstraint(new AxesConstraint.AxisPosition(PlotSurface2D.YAxisPosition.Right, 420));

            m_pltSurfaceRain.XAxis1.Label = rm.GetString("!!HourIn24hrView!!");
            m_pltSurfaceRain.XAxis1.WorldMin = m_dtAryTimeStamps[0].Ticks;
            if (!_blnUpdateData)
                m_pltSurfaceRain.XAxis1.WorldMax = m_dtAryTimeStamps[0].AddDays(2).Ticks;
            else
                m_pltSurfaceRain.XAxis1.WorldMax = dblXMax;
            m_pltSurfaceRain.YAxis1.Label = rm.GetString("!!RainValue!!");
            m_pltSurfaceRain.YAxis1.Color = Color.Navy;
            m_pltSurfaceRain.YAxis1.WorldMin = 0;
            
            m_pltSurfaceRain.YAxis2.Label = rm.GetString("!!MslMbar!!");
            m_pltSurfaceRain.YAxis2.Color = Color.Orange;
            m_pltSurfaceRain.AddAxesConstraint(new AxesConstraint.AxisPosition(PlotSurface2D.YAxisPosition.Left, 40));
            m_pltSurfaceRain.AddAxesConstraint(new AxesConstraint.AxisPosition(PlotSurface2D.YAxisPosition.Right, 420));

            // Dragging the plot area or an axis raises InteractionOccured, which keeps the two
            // charts in step.
            m_pltSurface.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
            m_pltSurface.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag());
            m_pltSurface.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));

            m_pltSurfaceRain.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
            m_pltSurfaceRain.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.VerticalDrag());
            m_pltSurfaceRain.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));

            m_pltSurface.PlotBackColor = Color.White; 
            m_pltSurface.BackColor = Color.FromArgb(255, 255, 225);
            m_pltSurface.XAxis1.Color = Color.Black; 

            m_pltSurfaceRain.PlotBackColor = Color.White;
            m_pltSurfaceRain.BackColor = Color.FromArgb(255, 255, 225);
            m_pltSurfaceRain.XAxis1.Color = Color.Black; 


            // Runs after YAxis1.WorldMin is set to 0, so the left axis minimum ends up at 0.2.
            updateZoomInfo();
            m_pltSurface.Refresh();
            m_pltSurfaceRain.Refresh();
        }

        /// <summary>
        /// Raises each Y axis minimum to at least 0.2 and each maximum to at least 1 on both
        /// surfaces. For example, an all-zero rain series with a range of 0 to 0 becomes 0.2 to 1.
        /// </summary>
        private void updateZoomInfo()
        {
            if (m_pltSurface.YAxis1.WorldMin < 0.2)
                m_pltSurface.YAxis1.WorldMin = 0.2;
            if (m_pltSurface.YAxis1.WorldMax < 1)
                m_pltSurface.YAxis1.WorldMax = 1;
            if (m_pltSurface.YAxis2.WorldMin < 0.2)
                m_pltSurface.YAxis2.WorldMin = 0.2;
            if (m_pltSurface.YAxis2.WorldMax < 1)
                m_pltSurface.YAxis2.WorldMax = 1;

            if (m_pltSurfaceRain.YAxis1.WorldMin < 0.2)
                m_pltSurfaceRain.YAxis1.WorldMin = 0.2;
            if (m_pltSurfaceRain.YAxis1.WorldMax < 1)
                m_pltSurfaceRain.YAxis1.WorldMax = 1;

            if (m_pltSurfaceRain.YAxis2.WorldMin < 0.2)
                m_pltSurfaceRain.YAxis2.WorldMin = 0.2;
            if (m_pltSurfaceRain.YAxis2.WorldMax < 1)
                m_pltSurfaceRain.YAxis2.WorldMax = 1;
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The window turns translucent on any button press and goes back to opaque on release.
            this.Opacity = 0.7;
            if (e.Button == MouseButtons.Left)
                m_blnMouseDown = true;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_blnMouseDown && e.Button == MouseButtons.Left)
            {
                Point ptActual = this.PointToScreen(new Point(e.X, e.Y));

                // Moves the anchor only if the window would still fit above or below the pointer
                // on the primary screen height; otherwise the move is ignored.
                if (ptActual.Y + this.Height < Screen.PrimaryScreen.Bounds.Height || ptActual.Y - this.Height > 0)
                    AnchorPoint = ptActual;

            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            m_blnMouseDown = false;
            this.Opacity = 1;
        }

        /// <summary>
        /// After a drag on the upper chart, the rain chart takes its X range first. Then the left
        /// axis is pinned to 0, the TWD minimum is clamped to 0..360, and the X start is kept no
        /// earlier than the first timestamp.
        /// </summary>
        private void m_pltSurface_InteractionOccured(object sender)
        {
            m_pltSurfaceRain.XAxis1.WorldMin = m_pltSurface.XAxis1.WorldMin;
            m_pltSurfaceRain.XAxis1.WorldMax = m_pltSurface.XAxis1.WorldMax;
            if (m_pltSurface.YAxis1.WorldMin != 0) //y left
                m_pltSurface.YAxis1.WorldMin = 0;
            if (m_pltSurface.YAxis2.WorldMin < 0)
                m_pltSurface.YAxis2.WorldMin = 0;
            if (m_pltSurface.YAxis2.WorldMin > 360)
                m_pltSurface.YAxis2.WorldMin = 360;
            if (m_pltSurface.XAxis1.WorldMin < m_dtAryTimeStamps[0].Ticks)
                m_pltSurface.XAxis1.WorldMin = m_dtAryTimeStamps[0].Ticks;
            // Relabels from the upper chart's span, then redraws the rain chart.
            calcChartTitle((long)(m_pltSurface.XAxis1.WorldMax - m_pltSurface.XAxis1.WorldMin));
            m_pltSurfaceRain.Refresh();
        }

        /// <summary>
        /// Mirror of the upper-chart handler: the X range is pushed to the upper chart, rain's left
        /// axis is pinned to 0 with a maximum of at least 1, and the X start is clamped.
        /// </summary>
        private void m_pltSurfaceRain_InteractionOccured(object sender)
        {
            m_pltSurface.XAxis1.WorldMin = m_pltSurfaceRain.XAxis1.WorldMin;
            m_pltSurface.XAxis1.WorldMax = m_pltSurfaceRain.XAxis1.WorldMax;
            if (m_pltSurfaceRain.YAxis1.WorldMin != 0)
                m_pltSurfaceRain.YAxis1.WorldMin = 0;
            if (m_pltSurfaceRain.YAxis1.WorldMax < 1)
                m_pltSurfaceRain.YAxis1.WorldMax = 1;
            if (m_pltSurfaceRain.XAxis1.WorldMin < m_dtAryTimeStamps[0].Ticks)
                m_pltSurfaceRain.XAxis1.WorldMin = m_dtAryTimeStamps[0].Ticks;
            calcChartTitle((long)(m_pltSurface.XAxis1.WorldMax - m_pltSurface.XAxis1.WorldMin));
            m_pltSurface.Refresh();
        }

        private void m_pltSurface_Click(object sender, EventArgs e)
        {
            // Click is cast straight to MouseEventArgs; a right click copies the upper chart's
            // data to the clipboard.
            MouseEventArgs me = (MouseEventArgs)(Object)e;
            if (me.Button == MouseButtons.Right)
            {
                m_pltSurface.CopyDataToClipboard();
            }
        }

        private void FileInfoBalloon_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // Hiding the balloon notifies the owner through balloon_closed.
                balloon_closed();
            }
        }

        private void nudChartXAxis_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudActual = (NumericUpDown)sender;
            int intDays = (int)nudActual.Value;

            // Only 1 to 7 days are applied, as a window from the first timestamp on both charts;
            // other values change nothing.
            if (intDays >= 1 && intDays <= 7)
            {
                m_pltSurface.XAxis1.WorldMin = m_dtAryTimeStamps[0].Ticks;
                m_pltSurface.XAxis1.WorldMax = m_dtAryTimeStamps[0].AddDays(intDays).Ticks;

                m_pltSurfaceRain.XAxis1.WorldMin = m_dtAryTimeStamps[0].Ticks;
                m_pltSurfaceRain.XAxis1.WorldMax = m_dtAryTimeStamps[0].AddDays(intDays).Ticks;

                m_pltSurface.Refresh();
                m_pltSurfaceRain.Refresh();
            }
        }

        /// <summary>
        /// Adds _intHours to the current span, then steps one hour at a time in the direction of
        /// _intHours until the span's Hours part is a multiple of 6. For example, 50h plus 6 gives
        /// 56h, which becomes 60h; 50h minus 6 gives 44h, which becomes 42h.
        /// </summary>
        private long calcTimeRange(int _intHours)
        {
            TimeSpan tsRange = new TimeSpan((long)(m_pltSurface.XAxis1.WorldMax - m_pltSurface.XAxis1.WorldMin));
            tsRange = tsRange.Add(new TimeSpan(_intHours, 0, 0));

            while (tsRange.Hours % 6 != 0)
            {
                if (_intHours > 0)
                    tsRange = tsRange.Add(new TimeSpan(1, 0, 0));
                else if (_intHours < 0)
                    tsRange = tsRange.Subtract(new TimeSpan(1, 0, 0));
            }

            DateTime dtNewStart = new DateTime((long)m_pltSurface.XAxis1.WorldMin).Add(tsRange);
            // The limits are 5 hours and 7 days in ticks, where one second is 10,000,000 ticks.
            long lngMinRange = 5 * 60 * 60 * 10000000L;
            long lngMaxRange = 60 * 60 * 24 * 7 * (long)10000000L;

            // If the new span falls outside those limits, neither axis is changed and the current
            // span is returned, so the label stays the same.
            if (dtNewStart.Ticks - (long)m_pltSurface.XAxis1.WorldMin < lngMinRange || dtNewStart.Ticks - (long)m_pltSurface.XAxis1.WorldMin > lngMaxRange)
                return (long)(m_pltSurface.XAxis1.WorldMax - m_pltSurface.XAxis1.WorldMin);

            // Only the right edge moves; both charts share it.
            m_pltSurface.XAxis1.WorldMax = dtNewStart.Ticks;
            m_pltSurfaceRain.XAxis1.WorldMax = dtNewStart.Ticks;

            m_pltSurface.Refresh();
            m_pltSurfaceRain.Refresh();
            long ldwActualTimeRange = (long)(m_pltSurface.XAxis1.WorldMax - m_pltSurface.XAxis1.WorldMin);
            return ldwActualTimeRange;
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            long ldwActualTimeRange = calcTimeRange(6);
            calcChartTitle(ldwActualTimeRange);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            long ldwActualTimeRange = calcTimeRange(-6);
            calcChartTitle(ldwActualTimeRange);
        }

        /// <summary>
        /// Builds the span label. At 48h or more it shows days with word_DAYS, and from 24h it
        /// shows days with !!day!!. A nonzero Hours part is appended as "hr" above 24h or with
        /// word_Hours below 24h. For example, 54h gives "2 &lt;days&gt; 6hr" and 18h gives " 18
        /// &lt;hours&gt;".
        /// </summary>
        private void calcChartTitle(long _ticks)
        {
            TimeSpan tsActualTimeRange = new TimeSpan(_ticks);
            string strChartTitle = "";

            if (tsActualTimeRange.TotalHours >= 48)
                strChartTitle = tsActualTimeRange.Days + " " + rm.GetString("word_DAYS");

            else if (tsActualTimeRange.TotalHours >= 24)
                strChartTitle = tsActualTimeRange.Days + " " + rm.GetString("!!day!!");

            if (tsActualTimeRange.Hours % 24 != 0 && tsActualTimeRange.TotalHours > 24)
                strChartTitle = strChartTitle + " " + tsActualTimeRange.Hours + "hr";

            else if (tsActualTimeRange.Hours % 24 != 0 && tsActualTimeRange.TotalHours < 24)
                strChartTitle = strChartTitle + " " + tsActualTimeRange.Hours + " " + rm.GetString("word_Hours");

            lblChartTitle.Text = strChartTitle;
        }
    }
}
