/*
 * Requests a latitude/longitude subset of a GRIB forecast on a background worker, copies the
 * downloaded file into place, and can open it straight away. It also runs the map tools for zoom,
 * pan and area selection, and opens and decodes GRIB files. It then steps through forecast times,
 * interpolating between neighbouring times when their grids match, and exports composed animation
 * frames. The mouse handlers share draggingPoint, currentDraggingPoint and stat with gis_Paint.
 * DoOK fills inventory, timestamps and gridSpacing, and NextRecnum, IsSameGrid and
 * TimeSlider_ValueChanged then read them, so a file must be opened before the time slider is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using diverse.Interop;
using cns = aa.ao;
using Inventory = App.Strings.MainForm.Inventory;

using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using isail.Controls;

namespace WinClient
{
	// The main form class, obviously
	public partial class Form1 : System.Windows.Forms.Form
	{       
        private void DoWork_DoGrib(object sender, DoWorkEventArgs e)
        {
            double maxLat = 0;
            if (Convert.ToDouble(textBoxTimeCatalog.Text) > Convert.ToDouble(textBoxLat.Text))
                maxLat = Convert.ToDouble(textBoxTimeCatalog.Text);
            else
                maxLat = Convert.ToDouble(textBoxLat.Text);
            double minLat = 0;
            if (Convert.ToDouble(textBoxTimeCatalog.Text) > Convert.ToDouble(textBoxLat.Text))
                minLat = Convert.ToDouble(textBoxLat.Text);
            else
                minLat = Convert.ToDouble(textBoxTimeCatalog.Text);
            double maxLon = 0;
            if (Convert.ToDouble(textBoxLon.Text) > Convert.ToDouble(tb_ImageTime.Text))
                maxLon = Convert.ToDouble(textBoxLon.Text);
            else
                maxLon = Convert.ToDouble(tb_ImageTime.Text);
            double minLon = 0;
            if (Convert.ToDouble(textBoxLon.Text) > Convert.ToDouble(tb_ImageTime.Text))
                minLon = Convert.ToDouble(tb_ImageTime.Text);
            else
                minLon = Convert.ToDouble(textBoxLon.Text);
            string result = null;
            // The default is 0.5. rdonfo keeps 0.5 and rdoogfi gives 1. If neither is checked, the
            // value stays 0.5.
            double resolution = 0.5;
            if (rdonfo.Checked) resolution = 0.5;
            else if (rdoogfi.Checked) resolution = 1;
            // Latitudes at or past the poles are pulled inside them before the range check. A
            // maxLat of 95 becomes 89.5, and a minLat of -95 becomes -89.5.
            if (maxLat >= 90) maxLat = 89.5;
            if (maxLat <= -90) maxLat = (double)-89;
            if (minLat <= -90) minLat = -89.5;
            if (minLat >= 90) minLat = (double)89;
            // The model name starts from cns.vy(). Each checked target radio appends its own
            // suffix.
            string modelName = cns.vy();
			if(rdoTarget_1.Checked)modelName += cns.aax();
			if(rdoTarget_2.Checked)modelName += cns.aay();
            if(rdoTarget_3.Checked)modelName += cns.aaz();
            // Longitudes from -360 to 360 are accepted. If any bound falls outside its range, no
            // request is made, and e.Result and gribSubsetFileName are left untouched.
            if (maxLat >= -90 && maxLat <= 90 && minLat >= -90 && minLat <= 90 && minLon >= -360 && minLon <= 360 && maxLon >= -360 && maxLon <= 360)
            {
                // The size-limited request is used only when cb_Color is checked and splice.Value
                // is at most 90% of activeWorkerDecodeTask. With activeWorkerDecodeTask at 100,
                // splice values up to 90 take this path, with splice passed as its limit. A value
                // of 91 falls back to the resolution-based request.
                if (cb_Color.Checked && Convert.ToDouble(splice.Value) <= activeWorkerDecodeTask * 0.9)
                    result = fileDownloader.WebService.RequestGribFileSubset_limitsize(minLat, minLon, maxLat, maxLon, latcount, loncount, modelName, Convert.ToDouble(splice.Value));
                else
                    result = fileDownloader.WebService.RequestGribFileSubset(minLat, minLon, maxLat, maxLon, resolution, latcount, loncount, modelName);

                // Each corner becomes its absolute value, formatted with cns.xe(), plus a
                // hemisphere suffix chosen by sign. Latitudes use the aba/abb pair and longitudes
                // the abc/abd pair. For the min bounds a zero counts as non-negative. For the max
                // bounds only values above zero take the first suffix.
                string southText; string westText; string eastText; string northText;
                if (minLat >= 0) southText = Math.Abs(minLat).ToString(cns.xe()) + cns.aba();
                else southText = Math.Abs(minLat).ToString(cns.xe()) + cns.abb();
                if (minLon >= 0) westText = Math.Abs(minLon).ToString(cns.xe()) + cns.abc();
                else westText = Math.Abs(minLon).ToString(cns.xe()) + cns.abd();
                if (maxLon > 0) eastText = Math.Abs(maxLon).ToString(cns.xe()) + cns.abc();
                else eastText = Math.Abs(maxLon).ToString(cns.xe()) + cns.abd();
                if (maxLat > 0) northText = Math.Abs(maxLat).ToString(cns.xe()) + cns.aba();
                else northText = Math.Abs(maxLat).ToString(cns.xe()) + cns.abb();
                // The name joins the corners in the order south, west, north, east.
                gribSubsetFileName = southText + westText + northText + eastText;
                e.Result = result;
            }
        }
        
        /// <summary>
        /// Runs on the UI thread. The worker must pass a non-null user state with every progress
        /// report, because ToString is called on it.
        /// </summary>
        private void Progress_DoGrib(object sender, ProgressChangedEventArgs e)
        {
            progressDownload.Value = e.ProgressPercentage;
            lblStatus.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Exactly one of the error, cancelled and success branches runs. The shared reset after
        /// them runs in every case.
        /// </summary>
        private void Complete_DoGrib(object sender, RunWorkerCompletedEventArgs e)
        {
            // First, handle the case where an exception was thrown.

            if (e.Error != null)
            {
                // Shows the exception message itself, so the user sees why the download failed.
                lblStatus.Text = stringResources.GetString(cns.aao());
                MessageBox.Show(e.Error.Message, stringResources.GetString(cns.aap()));
            }
            else if (e.Cancelled)
            {
                lblStatus.Text = stringResources.GetString(cns.aaq());
                // The balloon is shown for 10000 ms. delfadeout hides it after about 5 s on a
                // separate thread. The second status text replaces the first at once.
                balloonDataready.ShowBalloon(BalloonIconStyle.Info, stringResources.GetString(cns.aar()), cns.xp(), 10000);
                renderThread = new Thread(delfadeout);
                renderThread.Start();
                lblStatus.Text = stringResources.GetString(cns.aas());
            }
            else
            {
                // Copies the downloaded file from the startup folder to saveOutputFileName. The
                // target folder is tbLocpath when its text differs from cns.vy() and the directory
                // exists; otherwise it is the startup folder. An existing target is deleted first
                // because File.Copy without the overwrite flag throws when the destination exists.
                if(File.Exists(Application.StartupPath + cns.aat() + remoteFileName))
                {
                    if (tbLocpath.Text != cns.vy() && Directory.Exists(tbLocpath.Text))
                    {
                        if(File.Exists(tbLocpath.Text + cns.aau() + saveOutputFileName))File.Delete(tbLocpath.Text + cns.aau() + saveOutputFileName);
                        File.Copy(Application.StartupPath + cns.aat() + remoteFileName, tbLocpath.Text + cns.aau() + saveOutputFileName);
                    }
                    else
                    {                    
                        if(File.Exists(Application.StartupPath + cns.aau() + saveOutputFileName))File.Delete(Application.StartupPath + cns.aau() + saveOutputFileName);
                        File.Copy(Application.StartupPath + cns.aat() + remoteFileName, Application.StartupPath + cns.aau() + saveOutputFileName);
                    }
                }
                lblStatus.Text = stringResources.GetString(cns.aav());
                balloonDataready.ShowBalloon(BalloonIconStyle.Info, stringResources.GetString(cns.aaw()), cns.xp(), 10000);
                renderThread = new Thread(delfadeout);
                renderThread.Start();
                // This balloon carries the web service's result string and uses the overload
                // without a timeout.
                if (checkBoxBereichAnzeige.Checked)
                {
                    balloonDataready.ShowBalloon(BalloonIconStyle.Info, e.Result.ToString(), cns.xp());
                }
            }
            // Runs after every outcome: restores the button caption and hides the progress bar.
            btnDownload.Text = stringResources.GetString(cns.aok());
            progressDownload.Visible = false;
            this.Refresh();
            // Auto-open happens only on success. It switches both view controls to their second
            // page and loads the copied file through DoOK, using a path built from tbLocpath.
            if (checkBox2.Checked)
            {
                if (e.Error == null && !e.Cancelled)
                {
                    kryptonPageImageView.Refresh();
                    string SarapeFileName = tbLocpath.Text + cns.aau() + saveOutputFileName;
                    kryptonNavigatorMapView.SelectedIndex = 1;
                    tabControl1.SelectedIndex = 1;
                    DoOK(SarapeFileName);
                }
            }
        }        
	    
        /// <summary>
        /// Runs on its own thread, so it can sleep 5 s without freezing the form. The control is
        /// then changed through Invoke on the UI thread. An exception is swallowed here, for
        /// example Invoke failing because the form was closed during the wait.
        /// </summary>
        private void delfadeout()
        {
            try
            {
                Thread.Sleep(5000);
                DelegateHideTray fadeoutinvoker = new DelegateHideTray(DelfadeoutInvoker);
                this.Invoke(fadeoutinvoker, new object[] { false });
            }
            catch (Exception)
            {
                // ignore silently
            }
        }
        
	    /// <summary>
	    /// Called through Invoke with false, which hides the balloon.
	    /// </summary>
	    private void DelfadeoutInvoker(bool tmp)
        {
            balloonDataready.Visible = tmp;
        }

        private void toolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void toolStripLabel_Click(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void splitContainer1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {

        }

        private void CompletedReport(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// The SharpMap built-in tool is switched off so that gis_MouseDown and gis_MouseClick do
        /// the zooming. If this click unchecked the button, the tool state goes back to none.
        /// </summary>
        private void ZoomInBt_Click(object sender, EventArgs e)
        {
            gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            stat = tools.zoom_in;
            btnPan.Checked = false;
            btnPlay.Checked = false;
            btnMeasure.Checked = false;
            if (!btnZoomIn.Checked)
                stat = tools.none;
        }

        /// <summary>
        /// Acts at once instead of waiting for a click. Zoom 10 becomes 15, the inverse direction
        /// of the 0.7 factor used for a click zoom-in. The mouse handlers test only area and
        /// zoom_in, so with zoom_out a later map click does nothing more.
        /// </summary>
        private void ZoomOutBt_Click(object sender, EventArgs e)
        {
            gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            stat = tools.zoom_out;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            btnZoomIn.Checked = false;
            btnPan.Checked = false;
            btnPlay.Checked = false;
            gmap.Zoom *= 1.5;
            gis.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Pan uses the SharpMap Pan tool directly. Unchecking the button resets both the form's
        /// tool state and the map tool.
        /// </summary>
        private void btnPan_Click(object sender, EventArgs e)
        {
            gis.ActiveTool = SharpMap.Forms.MapImage.Tools.Pan;
            stat = tools.pan;
            btnZoomIn.Checked = false;
            btnMeasure.Checked = false;
            btnPlay.Checked = false;
            if (!btnPan.Checked)
            {
                stat = tools.none;
                gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            }
        }

        /// <summary>
        /// Unlike the other tool buttons, this one does not test its own checked state. The area
        /// tool stays active after a second click.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            stat = tools.area;
            btnZoomIn.Checked = false;
            btnMeasure.Checked = false;
            btnPan.Checked = false;
        }
        
        /// <summary>
        /// Records where a left-button drag starts. In area mode it colours the time browser as a
        /// cue and sets currentDragStatus, which gis_Paint needs to draw the live rectangle.
        /// zoomin_isdragging is true only in zoom_in mode.
        /// </summary>
        private void gis_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                draggingPoint = e.Location;
                // No drag end yet: a click without a move then zooms at the click, not to the
                // end of an earlier drag.
                currentDraggingPoint = Point.Empty;
                if (stat == tools.area)
                {
                    grouperImageTimeBrowser.BackgroundGradientColor = Color.SandyBrown;
                    currentDragStatus = true;
                }
                if (stat == tools.zoom_in)
                {
                    zoomin_isdragging = true;
                }
                else
                {
                    zoomin_isdragging = false;
                }
            }
        }

        /// <summary>
        /// Tracks the drag end only while the left button is held after a recorded start.
        /// Invalidate only queues a repaint, so gis_Paint runs later and sees the location stored
        /// on the next line.
        /// </summary>
        private void gis_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && draggingPoint != Point.Empty)
            {
                gis.Invalidate();
                currentDraggingPoint = e.Location;
            }
        }

        /// <summary>
        /// p is the clicked point in world coordinates, and it becomes the new centre for a click
        /// zoom. Resetting the colour ends the drag cue set in gis_MouseDown.
        /// </summary>
        private void gis_MouseClick(SharpMap.Geometries.Point p, MouseEventArgs e)
        {
            grouperImageTimeBrowser.BackgroundGradientColor = Color.LightSteelBlue;
            Point ResultEndPoint = currentDraggingPoint;
            // The setting stores start X, start Y, end X and end Y, joined by cns.zf(). If the
            // mouse never moved, the end is Point.Empty, so image point (0,0) is stored as the
            // end. Clearing draggingPoint stops the live rectangle and the mouse-move tracking.
            if (stat == tools.area && e.Button == MouseButtons.Left)
            {
                // OK, we convert every bitmap click to a long, lat coordinate.
                appSettings.PutSetting(cns.ze(), 
                    gmap.ImageToWorld(draggingPoint).X.ToString() + cns.zf() + 
                    gmap.ImageToWorld(draggingPoint).Y.ToString() + cns.zf() +
                    gmap.ImageToWorld(ResultEndPoint).X.ToString() + cns.zf() +
                    gmap.ImageToWorld(ResultEndPoint).Y.ToString());
                draggingPoint = Point.Empty;
                currentDragStatus = false;
                return;
            }
            if (stat == tools.zoom_in && e.Button == MouseButtons.Left)
            {
                // No drag end means a plain click: Zoom 10 becomes 7, centred on the click. A drag
                // that ends exactly on pixel column 0 or row 0 is also treated as a click.
                if (ResultEndPoint.X == 0 || ResultEndPoint.Y == 0)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    gmap.Zoom = gmap.Zoom * 0.7;
                    gmap.Center = p;
                    // Refresh the GIS layer, this time with the updated center
                    gis.Refresh();
                    this.Cursor = Cursors.Default;
                    return;
                }
                zoomin_isdragging = false;
                // Converts both drag corners to world coordinates and zooms to their box only when
                // its area exceeds 0.02 square world units. A 0.1 by 0.1 box, with area 0.01, is
                // ignored and the view stays as it is.
                List<SharpMap.Geometries.Geometry> a = new List<SharpMap.Geometries.Geometry>();
                a.Add(gmap.ImageToWorld(new PointF(draggingPoint.X, draggingPoint.Y)));
                a.Add(gmap.ImageToWorld(new PointF(ResultEndPoint.X, ResultEndPoint.Y)));
                SharpMap.Geometries.BoundingBox box = new SharpMap.Geometries.BoundingBox(a);
                if (box.GetArea() > 0.02)
                {
                    gmap.ZoomToBox(box);
                    gis.Refresh();
                    currentDraggingPoint = Point.Empty;
                }
            }
        }



        /// <summary>
        /// Repaints the map on whichever navigator page is selected. While a file is loaded, it
        /// also redraws that file's layers with chart types recomputed. Form2 is closed only while
        /// this form is minimized.
        /// </summary>
        private void timeSlider1_ValueChanged(object sender, EventArgs e)
        {

            if (kryptonNavigatorMapView.SelectedIndex == 0)
                gis.Refresh();
            else if(kryptonNavigatorMapView.SelectedIndex == 1)
                mapBox1.Refresh();
            if(ScanStatus || mapBoxStatus)
                CopyParameterToOtherTabControl(true);

            if (this.WindowState == FormWindowState.Minimized && form2 != null)
            {
                form2.Close();
            }
        }

        /// <summary>
        /// Draws one of three overlays: the live area-selection rectangle, the live zoom rectangle,
        /// or, otherwise, the last saved selection reprojected from world coordinates.
        /// </summary>
        private void gis_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Point otherPoint = currentDraggingPoint;
            if (draggingPoint != Point.Empty && stat == tools.area && currentDragStatus == true)
            {
                // Min and Abs normalise a drag in any direction. A start of (100,80) and a current
                // point of (40,120) give x 40, y 80, width 60, height 40.
                Rectangle rect = new Rectangle(Math.Min(draggingPoint.X, otherPoint.X), Math.Min(draggingPoint.Y, otherPoint.Y), Math.Abs(otherPoint.X - draggingPoint.X), Math.Abs(otherPoint.Y - draggingPoint.Y));
                e.Graphics.FillRectangle(regionBackBrush_ImageView, rect);
                e.Graphics.DrawRectangle(borderPen_streng1, rect);
                // Entries 0 and 1 hold the current end point and entries 2 and 3 the start. They
                // are kept as strings formatted with cns.yl(), and the last branch parses them
                // back. The saved rectangle is therefore redrawn at whatever precision that format
                // keeps.
                currentCoord_array[0] = gmap.ImageToWorld(otherPoint).X.ToString(cns.yl());
                currentCoord_array[1] = gmap.ImageToWorld(otherPoint).Y.ToString(cns.yl());
                currentCoord_array[2] = gmap.ImageToWorld(draggingPoint).X.ToString(cns.yl());
                currentCoord_array[3] = gmap.ImageToWorld(draggingPoint).Y.ToString(cns.yl());
                SetGridCorners(currentCoord_array);
            }
            else if (draggingPoint != Point.Empty && stat == tools.zoom_in && zoomin_isdragging && otherPoint.X != 0)
            {
                Rectangle rect = new Rectangle(Math.Min(draggingPoint.X, otherPoint.X), Math.Min(draggingPoint.Y, otherPoint.Y), Math.Abs(otherPoint.X - draggingPoint.X), Math.Abs(otherPoint.Y - draggingPoint.Y));
                e.Graphics.FillRectangle(regionBackBrush_ImageView, rect);
                e.Graphics.DrawRectangle(borderPen_streng2, rect);
            }
            else
            {
                // Converts the stored world corners to pixels on every paint, so the saved
                // selection follows pans and zooms.
                PointF LeftTop = PointF.Empty;
                PointF RightBottom = PointF.Empty;
                Point testLeftTop = Point.Empty;
                Point testRightBottom = Point.Empty;
                LeftTop = gmap.WorldToImage(new SharpMap.Geometries.Point(Convert.ToDouble(currentCoord_array[0]), Convert.ToDouble(currentCoord_array[1])));
                testLeftTop.X = Convert.ToInt32(LeftTop.X);
                testLeftTop.Y = Convert.ToInt32(LeftTop.Y);
                RightBottom = gmap.WorldToImage(new SharpMap.Geometries.Point(Convert.ToDouble(currentCoord_array[2]), Convert.ToDouble(currentCoord_array[3])));
                testRightBottom.X = Convert.ToInt32(RightBottom.X);
                testRightBottom.Y = Convert.ToInt32(RightBottom.Y);
                Rectangle rect = new Rectangle(Math.Min(testLeftTop.X, testRightBottom.X), Math.Min(testLeftTop.Y, testRightBottom.Y), Math.Abs(testRightBottom.X - testLeftTop.X), Math.Abs(testRightBottom.Y - testLeftTop.Y));
                e.Graphics.FillRectangle(regionBackBrush_ImageView, rect);
                e.Graphics.DrawRectangle(borderPen_streng1, rect);
            }
            // Centres myCanvas on the primary screen's working area and converts that screen point
            // into gis client coordinates. A 1920 by 1040 area and a 400 by 300 canvas give the
            // screen point (760,370).
            if (riController)
            {
                Graphics g = Graphics.FromImage(myCanvas);
                
                Rectangle window = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                Point upperleft = new Point(window.Width / 2 - myCanvas.Width / 2, window.Height / 2 - myCanvas.Height / 2);
                e.Graphics.DrawImageUnscaled(myCanvas, gis.PointToClient(new Point(upperleft.X, upperleft.Y)));
                
            }
            else
            {
                TopMost = false;
            }
        }

        /// <summary>
        /// The dialog opens in the folder stored under setting cns.zz(). DoOK runs before
        /// saveOutputFileName is updated, so the new name applies to later saves and exports.
        /// </summary>
        private void open_click(object sender, EventArgs e)
        {
            string filename = cns.vy();
            OpenFileDialog fs = new OpenFileDialog();
            fs.Filter = cns.aan();
            fs.FilterIndex = 0;
            fs.InitialDirectory = appSettings.GetSetting(cns.zz(), cns.vy());
            if (fs.ShowDialog() == DialogResult.OK)
            {
                filename = fs.FileName;
                DoOK(filename);
                // This keeps only the file name after the last (back)slash. Exported frames are
                // named from it.
                string[] changingParts = filename.Split('\\', '/');
                // GetUpperBound(0) is the last index, so "dir/sub/a.grb" gives "a.grb".
                saveOutputFileName = changingParts[changingParts.GetUpperBound(0)];
            }
        }
        
        /// <summary>
        /// The two-argument DoOK returns 0 on success, and only then is anything reset.
        /// BuildTimeMenu and ComputeGridSpacing must run before TimeSlider_ValueChanged, which
        /// reads the time menu items, timestamps and gridSpacing. The slider goes back to 0, and
        /// the record indexes of parameters 33, 2 and 61 at time 0 are looked up. The decode worker
        /// starts last. mapBoxStatus is set first, so slider moves during decoding already redraw
        /// layers.
        /// </summary>
        private void DoOK(string filename)
        {
            if (DoOK(filename, true) == 0)
            {
                ScanStatus = false;
                mapBoxStatus = false;
                alertBefore = false;
                if(form2 != null)form2.Close();

                DisableTimeMenus();
                clear_DoOK();
                BuildTimeMenu();
                ComputeGridSpacing();
                timeSlider1Value = 0;
                TimeSlider1_ValueChanged((int)timeSlider1Value, false);
                targetlon = 0;
                TimeSlider1_ValueChanged((int)timeSlider1Value, true);
                CurrentIndex = scanRecnumIndex(0, 33);
                GSPIndex = scanRecnumIndex(0, 2);
                CubicPolarStereoIndex = scanRecnumIndex(0, 61);
                SetupImage();
                ParameterizeChartTypesBasedOnGrib();
                TimeSlider_ValueChanged(timeSlider1Value);
                lblStatus.Text = filename;
                mapBoxStatus = true;
                backgroundWorkerDecode.RunWorkerAsync(filename);

            }
        }

        /// <summary>
        /// Runs on the worker thread. The int result of DoOK, with 0 for success, is passed to
        /// Complete_Open through e.Result.
        /// </summary>
        private void DoWork_Open(object sender, DoWorkEventArgs e)
        {
            string filename = e.Argument.ToString();
            e.Result = DoOK(filename, false);
        }

        /// <summary>
        /// e.Result can only be read when the worker finished without an exception; otherwise
        /// reading it rethrows. Menus and chart types are rebuilt from the decoded data, and
        /// ScanStatus is set only here.
        /// </summary>
        private void Complete_Open(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((int)e.Result == 0)
            {
                BuildTimeMenu();
                ComputeGridSpacing();
                ParameterizeChartTypesBasedOnGrib();
                EnableTimeMenus();
                checkUsableFields();
                // With a single time GetIntervalText leaves this as it is: 180 minutes, as the
                // interval button's default, so the frame export never divides by zero.
                double interval = 180;
                // GetIntervalText returns a name and can overwrite interval through ref. A name
                // equal to cns.vy() disables the time menus instead of labelling the centre
                // button. The cast truncates, so 180.0 becomes 180.
                string modelName = GetIntervalText(ref interval);
                if (modelName == cns.vy())
                    DisableTimeMenus();
                else
                    toolStripButtonCenter.Text = modelName;
                checkedlistboxindex1 = (int)interval;
                ScanStatus = true;
            }
        }

        /// <summary>
        /// Enables each layer menu only if the inventory holds a record of its parameter: 33, 2 or
        /// 61. A missing layer gets a 1 by 1 bitmap, and for parameter 2 an empty value array, so
        /// nothing from the previous file is drawn.
        /// </summary>
        private void checkUsableFields()
        {
            bool hasCurrent = false;
            bool hasGsp = false;
            bool hasCubicPolarStereo = false;
            foreach (Inventory item in inventory)
            {
                if (item.Parameter == 2)
                    hasGsp = true;
                if (item.Parameter == 33)
                    hasCurrent = true;
                if (item.Parameter == 61)
                    hasCubicPolarStereo = true;
            }
            if (hasCurrent)
            {
                currentMenuItem.Enabled = true;
            }
            else
            {
                currentMenuItem.Enabled = false;
                currentBitmap = new Bitmap(1, 1);
            }
            if (hasGsp)
            {
                gspMenuItem.Enabled = true;
            }
            else
            {
                gspMenuItem.Enabled = false;
                gspBitmap = new Bitmap(1, 1);
                gspValues = new double[0];
            }
            if (hasCubicPolarStereo)
            {
                cubicPolarStereoMenuItem.Enabled = true;
                // This early return means the parameter-61 bitmap is replaced only when that
                // parameter is absent.
                return;
            }
            cubicPolarStereoMenuItem.Enabled = false;
            cubicPolarStereoBitmap = new Bitmap(1, 1);
        }

        private void SetPlayingMenuState()
        {
            stopMenuItem.Enabled = true;
            playMenuItem.Enabled = false;
        }

        private void DisableTimeMenus()
        {
            playMenuItem.Enabled = false;
            stopMenuItem.Enabled = false;
            timeMenuItem.Enabled = false;
        }

        private void EnableTimeMenus()
        {
            playMenuItem.Enabled = true;
            stopMenuItem.Enabled = true;
            timeMenuItem.Enabled = true;
        }

        /// <summary>
        /// Replaces all three layer bitmaps with 1 by 1 images, so the previous file's layers
        /// disappear before the new data is drawn.
        /// </summary>
        private void clear_DoOK()
        {
            currentBitmap = new Bitmap(1, 1);
            gspBitmap = new Bitmap(1, 1);
            cubicPolarStereoBitmap = new Bitmap(1, 1);
        }

        /// <summary>
        /// Clears the time menu by removing the first item as many times as there were items. A
        /// menu item is added for each record whose timestamp differs from the previous record's.
        /// Records are therefore expected grouped by time, because a time that comes back later
        /// gets a second item.
        /// </summary>
        private void BuildTimeMenu()
        {
            timeCount = 0;
            Queue times = new Queue();
            // default(DateTime) as the start value means the first record always gets an item,
            // unless its timestamp is that default value.
            DateTime previous = default(DateTime);
            int itemCount = timeMenuItem.DropDownItems.Count;
            for (int i = 0; i < itemCount; i++)
                timeMenuItem.DropDownItems.Remove(timeMenuItem.DropDownItems[0]);
            for (int i = 0; i <= inventory.GetUpperBound(0); i++)
            {
                if (inventory[i].Timestamp != previous)
                {
                    // The label offset is the hours since the first record, plus
                    // inventory[0].timespan hours when that is non-zero. A first record at 00:00
                    // with timespan 6 and a record at 12:00 give 18.
                    TimeSpan offset = inventory[i].Timestamp.Subtract(inventory[0].Timestamp);
                    if (inventory[0].timespan != 0)
                        offset = offset.Add(new TimeSpan(inventory[0].timespan, 0, 0));
                    times.Enqueue(inventory[i].Timestamp);
                    timeMenuItem.DropDownItems.Add(inventory[i].Timestamp.ToString(cns.aal()) + cns.aam() + offset.TotalHours.ToString(), null, new EventHandler(TimeslotMenuItem_Click));
                    timeCount++;
                }
                previous = inventory[i].Timestamp;
            }
            // With an empty inventory, timestamps is empty and timestamps[0] throws.
            timestamps = new DateTime[times.Count];
            times.CopyTo(timestamps, 0);
            currentTime = timestamps[0];
            SelectTime(currentTime, false);
        }

        /// <summary>
        /// Does nothing until a file is loaded. It recomputes the image bounds, optionally the
        /// chart types, then redraws each layer whose record index is not -1, with the export flag
        /// false, into the mapBox1 view.
        /// </summary>
        private void CopyParameterToOtherTabControl(bool refreshCharts)
        {
            if (ScanStatus || mapBoxStatus)
            {
                ComputeImageBounds();
                if (refreshCharts)
                    ParameterizeChartTypesBasedOnGrib();
                // The wind buffer already holds the blend TimeSlider_ValueChanged made for the
                // current position, so it is drawn as it is, not blended again.
                if (CurrentIndex != -1)
                    DrawCurrentLayer(0, false);
                if (GSPIndex != -1)
                    DrawGspLayer(gspValues, 5, false);
                if (CubicPolarStereoIndex != -1)
                    DrawCubicPolarStereoLayer(CubicPolarStereoIndex, false);
                mapBox1.Invalidate();
            }
        }

        /// <summary>
        /// Finds the record of the same parameter at the next later time, in three steps. It
        /// locates recnum, finds the first timestamp strictly after that record's time, then scans
        /// forward for the same parameter at that time. With times 00, 06 and 12 and a record at
        /// 06, the search targets 12. Any step that runs past the end returns -1, including a
        /// record at the last time.
        /// </summary>
        private int NextRecnum(int recnum)
        {
            int position = 0;
            do
            {
                if (inventory[position].Recnum == recnum)
                    break;
                position++;
            } while (position <= inventory.GetUpperBound(0));
            // After an unsuccessful search, position equals Length, which means recnum is not in
            // the inventory.
            if (position >= inventory.Length)
                return -1;
            int parameter = inventory[position].Parameter;
            DateTime timestamp = inventory[position].Timestamp;
            int timeIndex = -1;
            do
            {
                timeIndex++;
                if (timeIndex >= timestamps.Length)
                    return -1;
            } while (timestamps[timeIndex] <= timestamp);
            do
            {
                position++;
                if (position > inventory.GetUpperBound(0))
                    return -1;
            } while (inventory[position].Parameter != parameter || inventory[position].Timestamp != timestamps[timeIndex]);
            return inventory[position].Recnum;
        }

        /// <summary>
        /// The slider value is truncated to a time index, so 1.4 gives 1. The parameters are tried
        /// in the order 2, 33, 34, 61. The first one that exists at this time and at the next
        /// decides the result: true when both records have the same grid spacing. If no parameter
        /// has such a pair, the result is false.
        /// </summary>
        private bool IsSameGrid(decimal value)
        {
            int index = (int)decimal.Truncate(value);
            int[] parameters = new int[] { 2, 33, 34, 61 };
            foreach (int parameter in parameters)
            {
                int recnum = scanRecnumIndex(index, parameter);
                int nextRecnum = NextRecnum(recnum);
                if (recnum != -1 && nextRecnum != -1)
                    return gridSpacing[recnum].X == gridSpacing[nextRecnum].X && gridSpacing[recnum].Y == gridSpacing[nextRecnum].Y;
            }
            return false;
        }

        /// <summary>
        /// A fractional slider value interpolates between a time and the next one, but only when
        /// their grids match. Otherwise the value snaps up to the next whole time and the slider is
        /// moved there. With matching grids, 2.25 loads the wind records at times 2 and 3 and
        /// blends them at 0.25. With differing grids, it shows time 3 alone.
        /// </summary>
        private void TimeSlider_ValueChanged(decimal value)
        {
            int index = (int)decimal.Truncate(value);
            decimal fraction = value - index;
            if (fraction > 0 && !IsSameGrid(value))
            {
                index++;
                fraction = 0;
                timeSlider1Value = index;
                TimeSlider1_ValueChanged((int)timeSlider1Value, false);
            }
            // Loads the records of parameters 33 and 34 at this index. The second load, with true
            // as its fourth argument, adds the next time when the value lies strictly between two
            // times.
            LoadVectorField(index, 33, 34, false, false);
            if (fraction > 0 && fraction < 1)
                LoadVectorField(index + 1, 33, 34, true, false);
            if (CurrentIndex != -1)
                DrawCurrentLayer(fraction, false);
            RenderWindLayer(false);
            // The parameter-61 record is looked up again for each time. CurrentIndex and GSPIndex
            // keep the values DoOK found at time 0.
            CubicPolarStereoIndex = scanRecnumIndex(index, 61);
            if (CubicPolarStereoIndex != -1)
                DrawCubicPolarStereoLayer(CubicPolarStereoIndex, false);
            else
                cubicPolarStereoBitmap = new Bitmap(1, 1);
            if (GSPIndex != -1)
                DrawGspLayer(gspValues, 5, false);
            // alertBefore is reset in DoOK, so the notice is considered once for each opened file.
            if (fraction > 0 && fraction < 1 && !alertBefore)
                ShowInterpolationNotice();
            mapBox1.Invalidate();
            timeMenuItem.Text = currentTime.ToString(cns.aae()) + cns.aaf();
            foreach (ToolStripMenuItem item in timeMenuItem.DropDownItems)
                item.Checked = false;
            // Only the menu item at the shown index is checked. The index must stay below the
            // number of items BuildTimeMenu created.
            ToolStripMenuItem selected = (ToolStripMenuItem)timeMenuItem.DropDownItems[index];
            selected.Checked = true;
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// Shows the notice unless setting cns.aai() is 1. Ticking the box stores 1, so the notice
        /// does not return in later sessions. alertBefore is set either way.
        /// </summary>
        private void ShowInterpolationNotice()
        {
            if (appSettings.GetSetting(cns.aai(), 0) != 1)
            {
                InputBoxResult answer = InputBox.Show(stringResources.GetString(cns.aaj()), cns.xp(), cns.vy(), new InputBoxValidatingHandler(InputBox_Validating), true, stringResources.GetString(cns.aak()), false);
                if (answer.Check)
                    appSettings.PutSetting(cns.aai(), 1);
            }
            alertBefore = true;
        }

        /// <summary>
        /// Uses the same snapping and interpolation as TimeSlider_ValueChanged, but the true export
        /// flags draw into the export bitmaps and the slider is not moved. The frame is then
        /// composed in this order: base map, optional marker, optional outline, optional
        /// parameter-61 image scaled to jwidth by jheight, logo at (20,20), and a rounded white box
        /// at (160,30), 350 by 40, holding the time text.
        /// </summary>
        private void SaveAnimationFrame(decimal value, string format, int frameNumber)
        {
            int index = (int)decimal.Truncate(value);
            decimal fraction = value - index;
            if (fraction > 0 && !IsSameGrid(value))
            {
                index++;
                fraction = 0;
            }
            LoadVectorField(index, 33, 34, false, true);
            if (fraction > 0 && fraction < 1)
                LoadVectorField(index + 1, 33, 34, true, true);
            if (flyspeedFastForwardMultiplierIndex != -1)
                DrawCurrentLayer(fraction, true);
            RenderWindLayer(true);
            exportCubicPolarStereoIndex = scanRecnumIndex(index, 61);
            if (exportCubicPolarStereoIndex != -1)
                DrawCubicPolarStereoLayer(exportCubicPolarStereoIndex, true);
            else
                exportCubicPolarStereoBitmap = new Bitmap(1, 1);
            if (falttime2 != -1)
                DrawGspLayer(maxwindarray, 5, true);
            // Lets pending window messages run, so the form stays responsive while frames are
            // rendered one after another.
            Application.DoEvents();

            // The frame has the same size as exportBaseBitmap, and every layer is drawn unscaled
            // from the origin.
            Bitmap frame = new Bitmap(exportBaseBitmap.Width, exportBaseBitmap.Height, PixelFormat.Format32bppPArgb);
            Graphics g = Graphics.FromImage(frame);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Image logo = (Image)imageResources.GetObject(cns.wl());
            ExtendedGraphics eg = new ExtendedGraphics(g);
            g.DrawImageUnscaled(exportBaseBitmap, 0, 0);
            if (loaddatawithoutindex)
                g.DrawImageUnscaled(bmpMarker, 0, 0);
            if (gridDraw)
                g.DrawImageUnscaled(WindfahnewhiteOutline, 0, 0);
            if (log_mod_on)
                g.DrawImage(exportCubicPolarStereoBitmap, exportCubicOrigin.X, exportCubicOrigin.Y, (float)jwidth, (float)jheight);
            g.DrawImage(logo, 20, 20);
            eg.FillRoundRectangle(Brushes.White, 160, 30, 350, 40, 12);
            eg.DrawRoundRectangle(new Pen(Color.Navy, 1f), 160, 30, 350, 40, 12);
            g.DrawString(forecastStatus.ToString(cns.aae()) + cns.aaf(), new Font(cns.aag(), 18f, FontStyle.Bold), new SolidBrush(Color.Navy), new PointF(170f, 35f));

            // The format string is compared with four known names. A null or unknown format stays
            // PNG, and the format string is still appended to the file name.
            ImageFormat imageFormat = ImageFormat.Png;
            if (format != null)
            {
                if (format == cns.xs())
                    imageFormat = ImageFormat.Png;
                else if (format == cns.xu())
                    imageFormat = ImageFormat.Gif;
                else if (format == cns.xv())
                    imageFormat = ImageFormat.Jpeg;
                else if (format == cns.xt())
                    imageFormat = ImageFormat.Bmp;
            }
            // The file goes to the startup folder. Its name is saveOutputFileName, cns.xl(), the
            // frame number, cns.aah(), then the format, so frame 3 gets its own file.
            frame.Save(Application.StartupPath + cns.xh() + saveOutputFileName + cns.xl() + frameNumber.ToString() + cns.aah() + format, imageFormat);
            // The Graphics is disposed before the bitmap it draws on.
            g.Dispose();
            frame.Dispose();
            Application.DoEvents();
        }

        /// <summary>
        /// Works out the pixel rectangle covered by record 0 from its first and last grid points.
        /// Each case picks the corners by how longitude and latitude run. A first point of (-10,30)
        /// and a last point of (20,60) give a top-left of world (-10,60) and a bottom-right of
        /// (20,30). If the two points share an X or a Y, no case matches, bottomRight stays (0,0)
        /// and imageTopLeft keeps its previous value.
        /// </summary>
        private void ComputeImageBounds()
        {
            int count = gribData.Records[0].thedata.Length;
            PointF first = new PointF(gribData.Records[0].thedata[0].longitude, gribData.Records[0].thedata[0].latitude);
            PointF last = new PointF(gribData.Records[0].thedata[count - 1].longitude, gribData.Records[0].thedata[count - 1].latitude);
            PointF bottomRight = default(PointF);
            if (first.X < last.X && first.Y < last.Y)
            {
                imageTopLeft = exportMap.WorldToImage(new SharpMap.Geometries.Point(first.X, last.Y));
                bottomRight = exportMap.WorldToImage(new SharpMap.Geometries.Point(last.X, first.Y));
            }
            else if (first.X > last.X && first.Y < last.Y)
            {
                imageTopLeft = exportMap.WorldToImage(new SharpMap.Geometries.Point(last.X, last.Y));
                bottomRight = exportMap.WorldToImage(new SharpMap.Geometries.Point(first.X, first.Y));
            }
            else if (first.X > last.X && first.Y > last.Y)
            {
                imageTopLeft = exportMap.WorldToImage(new SharpMap.Geometries.Point(last.X, first.Y));
                bottomRight = exportMap.WorldToImage(new SharpMap.Geometries.Point(first.X, last.Y));
            }
            else if (first.X < last.X && first.Y > last.Y)
            {
                imageTopLeft = exportMap.WorldToImage(new SharpMap.Geometries.Point(first.X, first.Y));
                bottomRight = exportMap.WorldToImage(new SharpMap.Geometries.Point(last.X, last.Y));
            }
            // vmirror receives the width and hmirror the height of that rectangle in pixels.
            vmirror = Convert.ToInt32(bottomRight.X - imageTopLeft.X);
            hmirror = Convert.ToInt32(bottomRight.Y - imageTopLeft.Y);
        }

        /// <summary>
        /// Gives each record its degrees per grid step, calculated as extent / (points - 1). A
        /// 10-degree span with GridWidth 21 gives 0.5. The extent is read from record 0 on every
        /// pass, so records differ only through their own GridWidth and GridHeight. A width of 1
        /// divides by zero, which in float arithmetic gives infinity or NaN instead of throwing.
        /// </summary>
        private void ComputeGridSpacing()
        {
            int count = gribData.Records[0].thedata.Length;
            gridSpacing = new PointF[gribData.Records.Length];
            for (int i = 0; i <= gribData.Records.GetUpperBound(0); i++)
            {
                PointF first = new PointF(gribData.Records[0].thedata[0].longitude, gribData.Records[0].thedata[0].latitude);
                PointF last = new PointF(gribData.Records[0].thedata[count - 1].longitude, gribData.Records[0].thedata[count - 1].latitude);
                PointF topLeft = default(PointF);
                PointF bottomRight = default(PointF);
                if (first.X < last.X && first.Y < last.Y)
                {
                    topLeft = new PointF(first.X, last.Y);
                    bottomRight = new PointF(last.X, first.Y);
                }
                else if (first.X > last.X && first.Y < last.Y)
                {
                    topLeft = new PointF(last.X, last.Y);
                    bottomRight = new PointF(first.X, first.Y);
                }
                else if (first.X > last.X && first.Y > last.Y)
                {
                    topLeft = new PointF(last.X, first.Y);
                    bottomRight = new PointF(first.X, last.Y);
                }
                else if (first.X < last.X && first.Y > last.Y)
                {
                    topLeft = new PointF(first.X, first.Y);
                    bottomRight = new PointF(last.X, last.Y);
                }
                gridSpacing[i].X = (bottomRight.X - topLeft.X) / (gribData.Records[i].GridWidth - 1);
                gridSpacing[i].Y = (topLeft.Y - bottomRight.Y) / (gribData.Records[i].GridHeight - 1);
            }
        }
    }
}
