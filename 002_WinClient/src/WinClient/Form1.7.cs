using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace WinClient
{
    // Members that Form1's other parts call or bind but that no part defined.
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Time slots

        /// <summary>Shows the time slot chosen in the time drop-down and redraws the map at it.</summary>
        private void UpdateTimeslotLabel(int index)
        {
            timeSlider1Value = index;
            TimeSlider_ValueChanged(timeSlider1Value);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            StepTimeslot((int)timeSlider1Value - 1, e);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            StepTimeslot((int)timeSlider1Value + 1, e);
        }

        private void StepTimeslot(int index, EventArgs e)
        {
            if (index >= 0 && index < timeMenuItem.DropDownItems.Count)
                TimeslotMenuItem_Click(timeMenuItem.DropDownItems[index], e);
        }

        private void timeMenuItem_ButtonClick(object sender, EventArgs e)
        {
            timeMenuItem.ShowDropDown();
        }

        #endregion

        #region Request options

        /// <summary>
        /// Takes the four corner boxes as the area outline that gis_Paint draws on the search map
        /// (west, north, east, south); text that is not a number leaves the outline as it was.
        /// </summary>
        private void UpdateGridOutline()
        {
            double value;
            string[] corners = new string[] { textBoxLon.Text, textBoxTimeCatalog.Text, tb_ImageTime.Text, textBoxLat.Text };
            foreach (string corner in corners)
                if (!double.TryParse(corner, out value))
                    return;
            currentCoord_array = corners;
            // While an area is dragged, gis_Paint itself calls this and repaints anyway.
            if (!currentDragStatus)
                gis.Invalidate();
        }

        private void textBoxTimeCatalog_KeyUp(object sender, KeyEventArgs e) { UpdateGridOutline(); }
        private void textBoxLat_KeyUp(object sender, KeyEventArgs e) { UpdateGridOutline(); }
        private void textBoxLon_KeyUp(object sender, KeyEventArgs e) { UpdateGridOutline(); }
        private void tb_ImageTime_KeyUp(object sender, KeyEventArgs e) { UpdateGridOutline(); }

        /// <summary>
        /// The request options changed, so the file found for the earlier request no longer fits
        /// and the list of server files is cleared.
        /// </summary>
        private void ua()
        {
            lstFiles.Items.Clear();
        }

        private void rdoogfi_CheckedChanged(object sender, EventArgs e) { ua(); }
        private void rdonfo_CheckedChanged(object sender, EventArgs e) { ua(); }
        private void cbModelType_SelectedValueChanged(object sender, EventArgs e) { ua(); }

        private void cbGridWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            loncount = Convert.ToInt32(cbGridWidth.Text);
            ua();
        }

        private void cbGridHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            latcount = Convert.ToInt32(cbGridHeight.Text);
            ua();
        }

        /// <summary>Lets the user pick the local folder for downloaded files.</summary>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = tbLocpath.Text;
            if (folderBrowserDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            tbLocpath.Text = folderBrowserDialog1.SelectedPath;
            appSettings.PutSetting(GlobalStrings.KeylocFilePath, tbLocpath.Text);
            toolTipDisplayHint.SetToolTip(tbLocpath, tbLocpath.Text);
        }

        /// <summary>Used by every input box: the text may be empty but must not start or end with blanks.</summary>
        private void InputBox_Validating(object sender, InputBoxValidatingArgs e)
        {
            e.Cancel = e.Text != e.Text.Trim();
            if (e.Cancel)
                e.Message = "Remove the blanks before and after the text.";
        }

        #endregion

        #region Tools

        /// <summary>The left navigator's pages go with the map views of the same index.</summary>
        private void tabControl1_SelectedPageChanged(object sender, EventArgs e)
        {
            kryptonNavigatorMapView.SelectedIndex = tabControl1.SelectedIndex;
        }

        /// <summary>Plain pointer on the search map: no tool is active.</summary>
        private void btnMeasure_Click(object sender, EventArgs e)
        {
            gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            stat = tools.none;
            btnZoomIn.Checked = false;
            btnPan.Checked = false;
            btnPlay.Checked = false;
            btnMeasure.Checked = true;
        }

        private void toolStripButtondLock_Click(object sender, EventArgs e)
        {
            dimension_lock = !dimension_lock;
            toolStripButtondLock.Checked = dimension_lock;
        }

        /// <summary>Zoom-in tool of the data map (MapMouseDown/MapMouseUp act on it).</summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SelectMapTool(toolStripButton1, toolStripButton1.Checked ? tools.zoom_in : tools.none);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            SelectMapTool(toolStripButton2, toolStripButton2.Checked ? tools.pan : tools.none);
        }

        private void toolStripButton_zoomTool_Click(object sender, EventArgs e)
        {
            SelectMapTool(toolStripButton_zoomTool, tools.none);
        }

        private void SelectMapTool(ToolStripButton button, tools tool)
        {
            toolStripButton1.Checked = button == toolStripButton1 && button.Checked;
            toolStripButton2.Checked = button == toolStripButton2 && button.Checked;
            toolStripButton_zoomTool.Checked = button == toolStripButton_zoomTool;
            previousTool = tool;
            // A click shows the info balloon only while neither zoom nor pan is chosen.
            flag = tool == tools.none;
            mapBox1.ActiveTool = tool == tools.pan ? SharpMap.Forms.MapImage.Tools.Pan : SharpMap.Forms.MapImage.Tools.None;
        }

        /// <summary>Centres and zooms the data map on the loaded grid again.</summary>
        private void toolStripButton_resetMapView_Click(object sender, EventArgs e)
        {
            if (!ScanStatus && !mapBoxStatus)
                return;
            SetupImage();
            CopyParameterToOtherTabControl(true);
        }

        /// <summary>Centres the data map on the point marked by the last info click.</summary>
        private void toolStripButtonCenter_Click(object sender, EventArgs e)
        {
            if (!riController || scaleLenControlPoint == Point.Empty)
                return;
            exportMap.Center = exportMap.ImageToWorld(new PointF(scaleLenControlPoint.X, scaleLenControlPoint.Y));
            scaleLenControlPoint = new Point(mapBox1.ClientSize.Width / 2, mapBox1.ClientSize.Height / 2);
            if (ScanStatus || mapBoxStatus)
                CopyParameterToOtherTabControl(true);
            mapBox1.Refresh();
        }

        private void mapBox1_MapCenterChanged(SharpMap.Geometries.Point center)
        {
            if (ScanStatus || mapBoxStatus)
                CopyParameterToOtherTabControl(true);
        }

        private void mapBox1_Click(object sender, EventArgs e)
        {
            // Clicks on the data map are handled by MapMouseDown and MapMouseUp.
        }

        /// <summary>
        /// Draws the layer bitmaps over the data map (transparency currentindex in percent), the
        /// zoom box while it is dragged and the mark of the info balloon.
        /// </summary>
        private void mapBox1_Paint(object sender, PaintEventArgs e)
        {
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix33 = Math.Max(0, Math.Min(currentindex, 100)) / 100f;
            ImageAttributes alpha = new ImageAttributes();
            alpha.SetColorMatrix(matrix);
            if (log_mod_on && vmirror > 0 && hmirror > 0)
                e.Graphics.DrawImage(cubicPolarStereoBitmap, new Rectangle((int)imageTopLeft.X, (int)imageTopLeft.Y, vmirror, hmirror), 0, 0, cubicPolarStereoBitmap.Width, cubicPolarStereoBitmap.Height, GraphicsUnit.Pixel, alpha);
            if (loaddatawithoutindex)
                e.Graphics.DrawImage(gspBitmap, new Rectangle(Point.Empty, gspBitmap.Size), 0, 0, gspBitmap.Width, gspBitmap.Height, GraphicsUnit.Pixel, alpha);
            if (gridDraw)
                e.Graphics.DrawImage(currentBitmap, new Rectangle(Point.Empty, currentBitmap.Size), 0, 0, currentBitmap.Width, currentBitmap.Height, GraphicsUnit.Pixel, alpha);
            if (zoomin_isdragging && draggingPoint != Point.Empty && currentDraggingPoint != Point.Empty)
            {
                Rectangle rect = new Rectangle(Math.Min(draggingPoint.X, currentDraggingPoint.X), Math.Min(draggingPoint.Y, currentDraggingPoint.Y), Math.Abs(currentDraggingPoint.X - draggingPoint.X), Math.Abs(currentDraggingPoint.Y - draggingPoint.Y));
                e.Graphics.FillRectangle(regionBackBrush_ImageView, rect);
                e.Graphics.DrawRectangle(borderPen_streng2, rect);
            }
            if (riController && scaleLenControlPoint != Point.Empty)
                e.Graphics.DrawEllipse(borderPen_streng2, scaleLenControlPoint.X - 4, scaleLenControlPoint.Y - 4, 8, 8);
        }

        #endregion

        #region Drawing

        /// <summary>Converts hue, saturation and lightness (each 0 to 1) to RGB.</summary>
        private ColorRGB HSL2RGB(double h, double sl, double l)
        {
            double r = l, g = l, b = l;
            double v = l <= 0.5 ? l * (1.0 + sl) : l + sl - l * sl;
            if (v > 0)
            {
                double m = l + l - v;
                h *= 6.0;
                int sextant = (int)h;
                double vsf = (v - m) * (h - sextant);
                double mid1 = m + vsf, mid2 = v - vsf;
                switch (sextant % 6)
                {
                    case 0: r = v; g = mid1; b = m; break;
                    case 1: r = mid2; g = v; b = m; break;
                    case 2: r = m; g = v; b = mid1; break;
                    case 3: r = m; g = mid2; b = v; break;
                    case 4: r = mid1; g = m; b = v; break;
                    case 5: r = v; g = m; b = mid2; break;
                }
            }
            ColorRGB rgb;
            rgb.R = (byte)Math.Round(r * 255);
            rgb.G = (byte)Math.Round(g * 255);
            rgb.B = (byte)Math.Round(b * 255);
            return rgb;
        }

        /// <summary>
        /// Wind barb in image coordinates of map: a 20 px shaft from the grid point towards the
        /// direction the wind comes from (points 0, 1, 2), then one stroke per 10 knots and a half
        /// stroke for 5 more at the shaft's end (pairs 3-4, 5-6, 7-8; at most three).
        /// </summary>
        private PointF[] tw(double tws, double twd, float lat, float lon, SharpMap.Map map)
        {
            PointF origin = map.WorldToImage(new SharpMap.Geometries.Point(lon, lat));
            double angle = twd * Math.PI / 180.0;
            float dx = (float)Math.Sin(angle), dy = (float)-Math.Cos(angle);
            int halves = (int)Math.Round(tws / 5.0);
            int strokes = Math.Min(3, halves / 2 + halves % 2);
            PointF[] barb = new PointF[3 + 2 * strokes];
            barb[0] = origin;
            barb[1] = new PointF(origin.X + dx * 10f, origin.Y + dy * 10f);
            barb[2] = new PointF(origin.X + dx * 20f, origin.Y + dy * 20f);
            for (int k = 0; k < strokes; k++)
            {
                float length = (k == strokes - 1 && halves % 2 == 1 && halves < 6) ? 4f : 8f;
                PointF start = new PointF(barb[2].X - dx * 4f * k, barb[2].Y - dy * 4f * k);
                barb[3 + 2 * k] = start;
                barb[4 + 2 * k] = new PointF(start.X - dy * length + dx * length / 2, start.Y + dx * length + dy * length / 2);
            }
            return barb;
        }

        #endregion

        #region Info balloon

        /// <summary>
        /// Shows the forecast at a point of the data map in the info balloon, anchored at the screen
        /// point; outside the data (or without data) the balloon is hidden.
        /// </summary>
        private void tw(Point screen, Point mapPoint, bool outside)
        {
            if (outside || timestamps == null)
            {
                if (form2 != null)
                    form2.Hide();
                return;
            }
            lastscreenmarkerposition = exportMap.ImageToWorld(new PointF(mapPoint.X, mapPoint.Y));
            int count = timestamps.Length;
            double[] tws = new double[count], twd = new double[count], msl = new double[count], rain = new double[count];
            App.Strings.MainForm converter = new App.Strings.MainForm();
            for (int t = 0; t < count; t++)
            {
                double u = GetInterpolatedValue(scanRecnumIndex(t, 33));
                double v = GetInterpolatedValue(scanRecnumIndex(t, 34));
                tws[t] = Math.Sqrt(u * u + v * v) * 3600.0 / 1852.0;
                twd[t] = converter.NormalizeBearing(converter.ComputeBearing(u, v));
                msl[t] = GetInterpolatedValue(scanRecnumIndex(t, 2)) / 100;
                int record = scanRecnumIndex(t, 61);
                rain[t] = GetInterpolatedValue(record);
                if (record != -1 && gribData.Records[record].timespan != 0)
                    rain[t] /= gribData.Records[record].timespan;
            }
            converter.Dispose();
            string position = lastscreenmarkerposition.Y.ToString(aa.ao.yl()) + aa.ao.ym() + lastscreenmarkerposition.X.ToString(aa.ao.yl());
            if (form2 == null || form2.IsDisposed)
            {
                form2 = new MyBalloonWindow(timestamps, tws, twd, msl, rain, position);
                form2.balloon_closed += delegate { riController = false; mapBox1.Invalidate(); };
            }
            else
            {
                form2.NewData(timestamps, tws, twd, msl, rain, position);
            }
            form2.AnchorPoint = screen;
            form2.Show();
        }

        #endregion

        #region Export

        /// <summary>Starts the export of animation frames, or cancels a running one.</summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (BackgroundWorkerImageTransfer.IsBusy)
            {
                BackgroundWorkerImageTransfer.CancelAsync();
                return;
            }
            if (!ScanStatus)
                return;
            // The interval chosen in the interval button applies; until one is chosen the data's own.
            if (actualfolderwriteindex > 0)
                checkedlistboxindex1 = actualfolderwriteindex;
            PrepareExport();
            toolStripButton3.Text = stringResources.GetString(GlobalStrings.VarbtnCancel);
            toolStripProgressBar1.Visible = true;
            DisableTimeMenus();
            BackgroundWorkerImageTransfer.RunWorkerAsync();
        }

        /// <summary>Deletes the files in folder whose names end with pattern (an empty pattern deletes nothing).</summary>
        private void cleanfiles(string folder, string pattern)
        {
            if (pattern.Length == 0 || !Directory.Exists(folder))
                return;
            foreach (FileInfo file in new DirectoryInfo(folder).GetFiles())
                if (file.Name.EndsWith(pattern, StringComparison.OrdinalIgnoreCase))
                    file.Delete();
        }

        /// <summary>
        /// After an export, time navigation works again where the data has times to step through
        /// (as Complete_Open decides).
        /// </summary>
        private void tx()
        {
            double interval = 0;
            if (ScanStatus && GetIntervalText(ref interval) != aa.ao.vy())
                EnableTimeMenus();
        }

        #endregion

        #region Export frames

        /// <summary>
        /// The export copies the frames are drawn with, taken when the export starts: the frames
        /// draw the forecast in the search map's coordinates, so the search map as it is now is
        /// their base image and the data's extent on it takes the precipitation layer; the barbs
        /// keep the thinning of the data map. The frames are about to be replaced, so the
        /// animation of the old ones stops and goes.
        /// </summary>
        private void PrepareExport()
        {
            StopButton_Click(this, EventArgs.Empty);
            sn = null;
            exportBaseBitmap = (Bitmap)gmap.GetMap();
            App.Strings.GribDecoder.Datapoint[] points = gribData.Records[0].thedata;
            float west = Math.Min(points[0].longitude, points[points.Length - 1].longitude);
            float east = Math.Max(points[0].longitude, points[points.Length - 1].longitude);
            float south = Math.Min(points[0].latitude, points[points.Length - 1].latitude);
            float north = Math.Max(points[0].latitude, points[points.Length - 1].latitude);
            exportCubicOrigin = gmap.WorldToImage(new SharpMap.Geometries.Point(west, north));
            PointF bottomRight = gmap.WorldToImage(new SharpMap.Geometries.Point(east, south));
            jwidth = Convert.ToInt32(bottomRight.X - exportCubicOrigin.X);
            jheight = Convert.ToInt32(bottomRight.Y - exportCubicOrigin.Y);
            dsteps = asteps;
        }

        #endregion

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Stops running transfers, export and animation, and removes tray icon and balloon.</summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BackgroundWorkerImageTransfer.IsBusy)
                BackgroundWorkerImageTransfer.CancelAsync();
            if (fileDownloader.IsBusy)
                fileDownloader.CancelAsync();
            if (webClient != null)
                webClient.CancelAsync();
            if (sn != null)
                sn.ec(true);
            balloonDataready.Visible = false;
            if (form2 != null)
                form2.Close();
        }
    }
}
