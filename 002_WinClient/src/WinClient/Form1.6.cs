/*
 * Handles mouse work on the map, renders animation frames in a background worker, and plays those
 * frames back through the animator object held in sn. When the mouse moves, the cursor position is
 * saved in lastscreenmarkerposition. Array.FindAll then uses the near-point predicates to keep the
 * grid samples close to that position, and the four it should find go to intval for bilinear
 * interpolation; the results fill the readout labels. Which grid spacing is used depends on
 * CurrentIndex, CubicPolarStereoIndex and GSPIndex, where -1 means unset. Frames are written to a
 * folder by Worker_DoWork, picked up in date order by GetSortedFiles, and played, paused or
 * stepped through sn. A frame-rate level from 1 to 10 becomes a delay in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using MapImage = SharpMap.Forms.MapImage;
using Point = SharpMap.Geometries.Point;
using App.Strings;
using MyComparer = App.Strings.MainForm.RecordSorter;

namespace WinClient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds only red, green and blue, so going through it drops alpha. A Color with A = 128
        /// converted to ColorRGB and back comes out with A = 255, because Color.FromArgb(r, g, b)
        /// makes an opaque colour.
        /// </summary>
        public struct ColorRGB
        {
            public byte R;
            public byte G;
            public byte B;

            public ColorRGB(System.Drawing.Color value)
            {
                this.R = value.R;
                this.G = value.G;
                this.B = value.B;
            }

            public static implicit operator Color(ColorRGB rgb)
            {
                Color c = Color.FromArgb(rgb.R, rgb.G, rgb.B);
                return c;
            }

            public static explicit operator ColorRGB(Color c)
            {
                return new ColorRGB(c);
            }
        }

        private delegate void DelegateHideTray(bool isvisible);

        private delegate int FileCallback(string file);

        /// <summary>
        /// Reads and writes the animation trackbar directly, so any range the control enforces also
        /// applies here.
        /// </summary>
        public int AnimValue
        {
            get { return tb_Kartenvorlage.Value; }
            set { tb_Kartenvorlage.Value = value; }
        }

        /// <summary>
        /// previousTool is compared with zoom_in in MapMouseDown and MapMouseUp to decide between
        /// rubber-band zoom and click zoom.
        /// </summary>
        enum tools
        { none = 0, zoom_in = 1, zoom_out = 2, pan = 3, area = 4 };

        private void MapMouseMove(Point @as, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            mapBox1.Invalidate();

            // The rendered image is the rectangle that starts at imageTopLeft and spans vmirror
            // pixels wide and hmirror pixels high. If the cursor is outside it,
            // doAutomaticIsPlaying is cleared and the labels get fixed texts in place of
            // interpolated values.
            if ((e.X < imageTopLeft.X) || (e.X > imageTopLeft.X + vmirror) || (e.Y < imageTopLeft.Y) || (e.Y > imageTopLeft.Y + hmirror))
            {
                doAutomaticIsPlaying = false;
            }
            else
            {
                doAutomaticIsPlaying = true;
            }

            //rubber band drawing
            if (e.Button == System.Windows.Forms.MouseButtons.Left && draggingPoint != System.Drawing.Point.Empty)
            {
                // The current point is stored only while a left-button drag that MapMouseDown
                // started is in progress. MapMouseUp takes currentDraggingPoint as the drag's end
                // corner.
                mapBox1.Invalidate();
                currentDraggingPoint = e.Location;
            }

            if (!ScanStatus && !mapBoxStatus)
            {
                return;//no pixel data or no depth data
            }

            // Outside the image the coordinates are still shown, but each value label gets a fixed
            // text plus its unit string from the resources.
            if (!doAutomaticIsPlaying)
            {
                kryptonLabelTransparenz.Text = aa.ao.yh() + stringResources.GetString(aa.ao.yi());
                kryptonLabelLayerbreite.Text = aa.ao.yj() + stringResources.GetString(aa.ao.yk());
                kryptonLabelRasterauflösung1.Text = @as.Y.ToString(aa.ao.yl()) + aa.ao.ym() + @as.X.ToString(aa.ao.yl());
                kryptonLabelKarte.Text = aa.ao.yn();
                kryptonLabelUhrzeit.Text = aa.ao.yh() + stringResources.GetString(aa.ao.yo());
            }
            else
            {
                // This has to be stored before any interpolation, because IsNearWindPoint,
                // IsNearDataPoint and the intval calls all read lastscreenmarkerposition and not
                // the parameter.
                lastscreenmarkerposition = @as;

                //[0] is wind direction
                //[1] is wind speed
                Double[] theseconds = this.GetInterpolatedWind();

                double depthval = this.GetInterpolatedValue(GSPIndex) / 100;

                double extraval = 0;

                // A value of -1 means no such record, and the readout then stays 0. If the
                // record's timespan is not zero, the value is divided by it: 12 over a timespan of
                // 6 shows as 2.
                if (CubicPolarStereoIndex != -1)
                {
                    extraval = this.GetInterpolatedValue(CubicPolarStereoIndex);


                    if (gribData.Records[CubicPolarStereoIndex].timespan != 0)
                    {
                        extraval = extraval / gribData.Records[CubicPolarStereoIndex].timespan;
                    }

                }

                kryptonLabelTransparenz.Text = theseconds[1].ToString(aa.ao.yl()) + aa.ao.xc() + stringResources.GetString(aa.ao.yi());
                kryptonLabelLayerbreite.Text = theseconds[0].ToString(aa.ao.yp()) + aa.ao.xc() + stringResources.GetString(aa.ao.yk());
                kryptonLabelRasterauflösung1.Text = @as.Y.ToString(aa.ao.yl()) + aa.ao.ym() + @as.X.ToString(aa.ao.yl());

                // Values of 1000 or more use one number format and smaller values use another;
                // both get the same suffix.
                kryptonLabelKarte.Text = (depthval >= 1000) ? depthval.ToString(aa.ao.ys()) + aa.ao.yr() : depthval.ToString(aa.ao.yq()) + aa.ao.yr();

                kryptonLabelUhrzeit.Text = extraval.ToString(aa.ao.yl()) + aa.ao.xc() + stringResources.GetString(aa.ao.yo());

                // With the left button held inside the image, the info window is also moved to
                // follow the cursor.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    base.OnMouseMove(e);
                    if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (mapBox1.ActiveTool == MapImage.Tools.ZoomIn))
                    {
                        mapBox1.Invalidate();
                        currentDraggingPoint = e.Location;
                    }

                    // realscreenpoint is the cursor in screen coordinates. otherscreenpoint is the
                    // world position projected back to pixel coordinates of exportMap's image,
                    // truncated to int.
                    System.Drawing.Point realscreenpoint = mapBox1.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                    System.Drawing.PointF otherscreenpoint = exportMap.WorldToImage(new Point(@as.X, @as.Y));

                    if (form2 != null)
                    {
                        // This branch is only reached when doAutomaticIsPlaying is true, so tw
                        // gets false as its last argument here.
                        if (doAutomaticIsPlaying)
                        {
                            this.tw(realscreenpoint, new System.Drawing.Point((int)otherscreenpoint.X, (int)otherscreenpoint.Y), false);
                        }
                        else
                        {
                            this.tw(realscreenpoint, new System.Drawing.Point((int)otherscreenpoint.X, (int)otherscreenpoint.Y), true);
                        }
                    }

                }
            }



        }

        /// <summary>
        /// Returns an array of two values: index 0 is the interpolated direction and index 1 the
        /// interpolated speed. It holds zeros when the number of nearby wind samples is not exactly
        /// four, and is null when an exception occurs.
        /// </summary>
        private Double[] GetInterpolatedWind()
        {
            MainForm.posandwindDataout[] datadata;
            Double[] returnvalues = new Double[2];
            try
            {
                // Keeps the entries of overviewData1 that lie within one grid spacing of the
                // cursor on both axes.
                datadata = Array.FindAll(overviewData1, IsNearWindPoint);

                sortWindData[] shit = new sortWindData[4];

                double angdiff = 1000;
                double angmax = 0;

                // A cursor sitting exactly on a grid line matches six or nine samples instead of
                // four, and then both readouts stay 0.
                if (datadata.Length == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        shit[i].x = (float)datadata[i].position.X;
                        shit[i].y = (float)datadata[i].position.Y;
                        shit[i].tws = (float)datadata[i].tws;
                        shit[i].twd = (float)datadata[i].twd;
                    }

                    int counter = 0;
                    // Unwraps directions across north. Take 350, 355, 5 and 10: the spread is 350,
                    // so the smallest (5) becomes 365. Now 10 is smallest and becomes 370, leaving
                    // 350 to 370, a spread of 20. Up to four passes are made.
                    while ((this.AnglesWithinHalfCircle(shit, out angdiff, out angmax) == false) && (counter < 4))
                    {
                        for (int m = 0; m < shit.Length; ++m)
                        {
                            // angdiff receives the minimum from AnglesWithinHalfCircle, and
                            // because it was read from these same float fields, the equality test
                            // matches the smallest entries exactly.
                            if (shit[m].twd == angdiff)
                            {
                                shit[m].twd += 360;
                            }
                        }
                        counter++;
                    }

                    // MyComparer orders the samples by the named members x, then y.
                    MyComparer cryer = new MyComparer(typeof(sortWindData), "x, y");
                    // After sorting by x, then y, entries 0 and 1 are the west column and 2 and 3
                    // the east, each south first, whichever way the grid is scanned.
                    Array.Sort(shit, cryer);


                    // The x corners come from the west column (entries 0 and 2) and the y corners
                    // from the south and north samples of the west column (entries 0 and 1).
                    float[] myxc = new float[] { shit[0].x, shit[2].x };
                    float[] myyc = new float[] { shit[0].y, shit[1].y };

                    // The first index of z is the column (west, east) and the second is the row
                    // (south, north), which is the layout intval reads as z[xix, yiy].
                    float[,] myangle = new float[,] { { shit[0].twd, shit[1].twd }, { shit[2].twd, shit[3].twd } };
                    float[,] myknot = new float[,] { { shit[0].tws, shit[1].tws }, { shit[2].tws, shit[3].tws } };
                    double newvalx = intval(2, 2, myxc, myyc, myangle, lastscreenmarkerposition.X, lastscreenmarkerposition.Y, true);
                    double newvaly = intval(2, 2, myxc, myyc, myknot, lastscreenmarkerposition.X, lastscreenmarkerposition.Y, false);
                    // Brings an unwrapped result back into range: an interpolated 365 becomes 5.
                    if (newvalx >= 359.5)
                    {
                        newvalx = newvalx - 360;
                    }

                    returnvalues[0] = newvalx;
                    returnvalues[1] = newvaly;
                    return returnvalues;
                }
                else
                {
                    // With anything other than four neighbours, the array keeps its default zeros.
                    return returnvalues;
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A working copy of one wind sample as floats. twd may go above 360 after the unwrapping
        /// in GetInterpolatedWind.
        /// </summary>
        private struct sortWindData
        {
            public float x;
            public float y;
            public float tws; //knots
            public float twd; //direction

            public sortWindData(float x, float y, float tws, float twd)
            {
                this.x = x;
                this.y = y;
                this.tws = tws;
                this.twd = twd;

            }

        }


        /// <summary>
        /// Finds the lowest and highest twd and reports whether they span 180 degrees or less. An
        /// empty array leaves min at 1000 and max at 0, which counts as within.
        /// </summary>
        private bool AnglesWithinHalfCircle(sortWindData[] angles, out double min, out double max)
        {
            min = 1000;
            max = 0;

            for (int i = 0; i < angles.Length; i++)
            {
                if (angles[i].twd > max) max = angles[i].twd;
                if (angles[i].twd < min) min = angles[i].twd;
            }

            if ((max - min) > 180)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Keeps a sample when both its latitude difference and its longitude difference from the
        /// cursor are within one grid spacing. Despite the names, xdiff holds the latitude
        /// difference and is tested against the Y spacing. The spacing comes from CurrentIndex,
        /// else CubicPolarStereoIndex, else GSPIndex, and is 0.5 when none is set. With spacing 0.5
        /// and the cursor at 10.2, 50.3, the corners 10.0/10.5 and 50.0/50.5 all pass.
        /// </summary>
        private bool IsNearWindPoint(MainForm.posandwindDataout tripdata)
        {
            double xdiff = this.lastscreenmarkerposition.Y - tripdata.position.Y;
            double ydiff = this.lastscreenmarkerposition.X - tripdata.position.X;

            double xtest = 0.5;
            double ytest = 0.5;

            if (CurrentIndex != -1)
            {
                xtest = gridSpacing[CurrentIndex].X;
                ytest = gridSpacing[CurrentIndex].Y;
            }
            else if (CubicPolarStereoIndex != -1)
            {
                xtest = gridSpacing[CubicPolarStereoIndex].X;
                ytest = gridSpacing[CubicPolarStereoIndex].Y;
            }
            else if (GSPIndex != -1)
            {
                xtest = gridSpacing[GSPIndex].X;
                ytest = gridSpacing[GSPIndex].Y;
            }

            if (Math.Abs(xdiff) <= ytest && Math.Abs(ydiff) <= xtest)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bilinearly interpolates one GRIB record at the cursor. It returns 0 for index -1 or when
        /// the number of neighbouring data points is not four.
        /// </summary>
        private double GetInterpolatedValue(int zmap)
        {
            if (zmap == -1)
            {
                return 0;
            }

            GribDecoder.Datapoint[] datadata;
            datadata = Array.FindAll(gribData.Records[zmap].thedata, IsNearDataPoint);
            double retvalue = 0;

            if (datadata.Length == 4)
            {
                MyComparer cryer = new MyComparer(typeof(GribDecoder.Datapoint), "longitude, latitude");
                Array.Sort(datadata, cryer);

                // Corners come from entries 0 and 3, the south-west and north-east after sorting by
                // longitude, then latitude. Their latitudes must differ or the y factor divides by zero.
                float[] myxc = new float[] { datadata[0].longitude, datadata[3].longitude };
                float[] myyc = new float[] { datadata[0].latitude, datadata[3].latitude };
                // Rows follow the sorted order: entries 0 and 1 are the west longitude (south,
                // then north), and entries 2 and 3 are the east longitude.
                float[,] myangle = new float[,] { { datadata[0].zdata, datadata[1].zdata }, { datadata[2].zdata, datadata[3].zdata } };
                double newvalx = intval(2, 2, myxc, myyc, myangle, lastscreenmarkerposition.X, lastscreenmarkerposition.Y, false);
                return newvalx;
            }
            else
            {
                return retvalue;
            }
        }

        /// <summary>
        /// Uses the same window test as IsNearWindPoint, applied to decoded GRIB points, with the
        /// same rule for choosing the spacing.
        /// </summary>
        private bool IsNearDataPoint(GribDecoder.Datapoint tripdata)
        {
            double xdiff = this.lastscreenmarkerposition.Y - tripdata.latitude;
            double ydiff = this.lastscreenmarkerposition.X - tripdata.longitude;

            double xtest = 0.5;
            double ytest = 0.5;

            if (CurrentIndex != -1)
            {
                xtest = gridSpacing[CurrentIndex].X;
                ytest = gridSpacing[CurrentIndex].Y;
            }
            else if (CubicPolarStereoIndex != -1)
            {
                xtest = gridSpacing[CubicPolarStereoIndex].X;
                ytest = gridSpacing[CubicPolarStereoIndex].Y;
            }
            else if (GSPIndex != -1)
            {
                xtest = gridSpacing[GSPIndex].X;
                ytest = gridSpacing[GSPIndex].Y;
            }

            if (Math.Abs(xdiff) <= ytest && Math.Abs(ydiff) <= xtest)
                {
                    return true;
                }
                else
                {
                    return false;
                }
        }

        /// <summary>
        /// Bilinear interpolation. For each axis it takes the last grid index whose coordinate is
        /// at or below the value and the fraction of the way to the next one. With x = {10, 10.5},
        /// xval 10.2 the fraction is 0.4; with y = {50, 50.5}, yval 50.3 it is 0.6. For corners 1,
        /// 3 (south) and 5, 7 (north) that gives 1.8 and 5.8, then 4.2. A value below the first
        /// coordinate keeps fraction 0.
        /// </summary>
        public double intval(int NX, int NY, float[] x, float[] y, float[,] z, double xval, double yval, bool angle)
        {
            try
            {

                double xfactor = 0;
                double yfactor = 0;

                int xix = 0;
                int yiy = 0;

                for (int ix = 0; ix < NX; ix++)
                {
                    // When the value is at or past the last coordinate, this loop reads one
                    // element beyond the array; the exception is caught and 0 is returned.
                    if (x[ix] <= xval)
                    {
                        int iix = ix;
                        xfactor = (xval - x[iix]) / (x[ix + 1] - x[iix]);
                        xix = iix;
                    }
                }

                for (int iy = 0; iy < NY; iy++)
                {
                    if (y[iy] <= yval)
                    {
                        int iiy = iy;
                        yfactor = (yval - y[iiy]) / (y[iy + 1] - y[iiy]);
                        yiy = iiy;
                    }
                }

                double diff1 = z[xix, yiy];
                double dif1 = z[xix + 1, yiy];
                double dif2 = z[xix, yiy + 1];
                double diff2 = z[xix + 1, yiy + 1];

                double diff3 = diff1 + xfactor * (dif1 - diff1);
                double diff4 = dif2 + xfactor * (diff2 - dif2);

                diff3 = diff3 + yfactor * (diff4 - diff3);


                return diff3;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Passed as the abort delegate that Image.GetThumbnailImage requires.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return true;
        }


        /// <summary>
        /// Each overlay checkbox copies its state into a drawing flag and invalidates the map so
        /// the next paint uses it.
        /// </summary>
        private void OverlayOptionA_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == true)
            {
                gridDraw = true;
            }
            else
            {
                gridDraw = false;
            }

            mapBox1.Invalidate();
        }

        private void OverlayOptionC_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == true)
            {
                log_mod_on = true;
            }
            else
            {
                log_mod_on = false;
            }

            mapBox1.Invalidate();
        }

        private void OverlayOptionB_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == true)
            {
                loaddatawithoutindex = true;
            }
            else
            {
                loaddatawithoutindex = false;
            }

            mapBox1.Invalidate();
        }

        private void LevelBox_Changed(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on text that is not numeric. With data loaded, the current
            // time step is redrawn with the new level.
            this.readsettingsint = Convert.ToInt32(cb_nauticalMile.Text);
            if (this.ScanStatus)
                this.TimeSlider_ValueChanged(timeSlider1Value);
        }

        private void TransparencyBar_ValueChanged(object sender, decimal value)
        {
            // The bar value is truncated and multiplied by ten: 7 becomes 70, and so does 7.9.
            this.currentindex = ((int)(value) * 10);

            if (this.ScanStatus)
            {
                this.CopyParameterToOtherTabControl(false);
            }
        }


        private void ShowInfoBalloon_Click(object sender, System.EventArgs e)
        {
            // Shows the info window at a fixed offset, 50 pixels into the map box on screen and 20
            // pixels inside the image's top-left corner.
            System.Drawing.Point artest = mapBox1.PointToScreen(new System.Drawing.Point(50, 50));
            System.Drawing.Point otherscreenpoint = new System.Drawing.Point((int)this.imageTopLeft.X + 20, (int)this.imageTopLeft.Y + 20);
            this.tw(artest, otherscreenpoint, true);

        }

        private void DepthBar_ValueChanged(object sender, decimal value)
        {
            // Inverts the bar: with a maximum of 10, a value of 10 gives 1 and a value of 1 gives
            // 10.
            this.asteps = (tb_Barb_MinLengthPX.Maximum - value) + 1;

            if (this.ScanStatus)
            {
                this.CopyParameterToOtherTabControl(false);
            }
        }

        #region method: GetFileSize
        /// <summary>
        /// Calculates the size of a file and formats it to a
        /// a nice readable size.
        /// </summary>
        /// <param name="numBytes">Number of bytes</param>
        /// <returns>File size as a string</returns>
        public string GetFileSize(long numBytes)
        {
            string size = aa.ao.vy();

            // The thresholds are strictly greater-than, so exactly 1048576 bytes falls through to
            // the kilobyte branch as 1024.
            if (numBytes > 1024 * 1024 * 1024)   // GigaBytes
            {
                size = string.Format(aa.ao.ya(), numBytes / (1024.00 * 1024.00 * 1024.00));
            }
            else if (numBytes > 1024 * 1024)              // MegaBytes
                size = string.Format(aa.ao.yb(), numBytes / (1024.00 * 1024.00));
            else
                size = string.Format(aa.ao.yc(), numBytes / 1024.00);        // Kb

            if (size == aa.ao.yd())
            {
                size = aa.ao.ye();
            }

            return size;
        }

        #endregion

        private void ComputeLocalFileHash()
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] hash;
            // FileShare.Read lets other readers open the file while it is being hashed.
            using (FileStream stream = new FileStream(http_LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096))
            {
                hash = sha1.ComputeHash(stream);
            }
            // BitConverter.ToString writes the 20 SHA-1 bytes as uppercase hex pairs separated by
            // dashes.
            http_LocalFileHash = BitConverter.ToString(hash);
        }

        private void MapMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Records where a left-button drag starts. It also clears riController and, when the
            // zoom-in tool is active, marks a zoom drag as running.
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                draggingPoint = e.Location;
                riController = false;
                if (previousTool == tools.zoom_in)
                {
                    zoomin_isdragging = true;
                }
            }
            mapBox1.Invalidate();
        }

        private void MapMouseUp(Point worldPos, System.Windows.Forms.MouseEventArgs e)
        {
            // The end corner is captured first because the flag branch below can overwrite
            // currentDraggingPoint.
            System.Drawing.Point endPoint = currentDraggingPoint;

            if (flag)
            {
                System.Drawing.Point screenPoint = mapBox1.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                if (doAutomaticIsPlaying)
                {
                    this.tw(screenPoint, new System.Drawing.Point(e.X, e.Y), false);
                    currentDraggingPoint = e.Location;
                    scaleLenControlPoint = e.Location;
                    riController = true;
                }
                else
                {
                    this.tw(screenPoint, new System.Drawing.Point(e.X, e.Y), true);
                    riController = false;
                }
            }

            if (previousTool == tools.zoom_in && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A zero coordinate means no drag point was recorded, so the action counts as a
                // click. A drag that ends on the map box's left or top edge also takes this path.
                if (endPoint.X == 0 || endPoint.Y == 0)
                {
                    //single click: zoom in around the clicked point
                    this.Cursor = Cursors.WaitCursor;
                    // Multiplying by 0.7 narrows the view by 30 percent: a view 100 units wide
                    // becomes 70 units wide, centred on the clicked point.
                    exportMap.Zoom *= 0.7;
                    exportMap.Center = worldPos;
                    if (ScanStatus || mapBoxStatus)
                    {
                        // When data is shown, the new extent is copied to the other tab so both
                        // views stay in step.
                        this.CopyParameterToOtherTabControl(true);
                    }
                    mapBox1.Refresh();
                    this.Cursor = Cursors.Default;
                    return;
                }

                zoomin_isdragging = false;
                List<SharpMap.Geometries.Geometry> corners = new List<SharpMap.Geometries.Geometry>();
                corners.Add(exportMap.ImageToWorld(new PointF(draggingPoint.X, draggingPoint.Y)));
                corners.Add(exportMap.ImageToWorld(new PointF(endPoint.X, endPoint.Y)));
                SharpMap.Geometries.BoundingBox box = new SharpMap.Geometries.BoundingBox(corners);
                // Boxes of 0.5 square world units or less are ignored. This return, and the click
                // return above, skip the reset of currentDraggingPoint at the end.
                if (box.GetArea() <= 0.5)
                {
                    return;
                }
                exportMap.ZoomToBox(box);
                if (ScanStatus || mapBoxStatus)
                {
                    this.CopyParameterToOtherTabControl(true);
                }
                mapBox1.Refresh();
            }

            // Resetting to Empty makes the next mouse-up without a drag count as a click.
            currentDraggingPoint = System.Drawing.Point.Empty;
        }

        /// <summary>
        /// Runs on the worker thread, so the UI culture is set here for resource lookups. An empty
        /// setting falls back to the current culture.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Settings settings = new Settings();
            string culture = settings.GetSetting(aa.ao.we(), aa.ao.vy());
            if (culture.Length > 0)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
            }

            try
            {
                if (!Directory.Exists(Application.StartupPath + aa.ao.xk()))
                {
                    Directory.CreateDirectory(Application.StartupPath + aa.ao.xk());
                }

                // Frames left by an earlier run are deleted for each file pattern before new ones
                // are rendered.
                string frameFolder = Application.StartupPath + aa.ao.xh();
                cleanfiles(frameFolder, aa.ao.xs());
                cleanfiles(frameFolder, aa.ao.xt());
                cleanfiles(frameFolder, aa.ao.xu());
                cleanfiles(frameFolder, aa.ao.xt());
                cleanfiles(frameFolder, aa.ao.xv());
                cleanfiles(frameFolder, aa.ao.xw());

                // Rewinds to the first forecast time so rendering starts at the first timestamp.
                targetlon = 0;
                TimeSlider1_ValueChanged(0, true);

                TimeSpan step = new TimeSpan(0, checkedlistboxindex1, 0);
                int frame = 0;
                decimal percent = 0;
                // timestamps must hold at least one entry; an empty array throws here, and the
                // catch below reports it.
                TimeSpan span = timestamps[timestamps.Length - 1].Subtract(timestamps[0]);
                decimal totalMinutes = (decimal)span.TotalMinutes;
                // With a 48-hour span (2880 minutes) and a 180-minute step, the count is 17
                // frames. A step of 0 makes this division throw.
                decimal frameCount = totalMinutes / checkedlistboxindex1 + 1;
                string format = settings.GetSetting(aa.ao.xx(), aa.ao.xs());

                // At least one frame is rendered. After each frame the time advances by one step,
                // and the loop ends once the time passes the last timestamp or cancellation is
                // requested. Progress is frame divided by frameCount, so the 17th of 17 frames
                // reports 100.
                do
                {
                    this.SaveAnimationFrame(targetlon, format, frame);
                    frame++;
                    forecastStatus = forecastStatus.Add(step);
                    this.SelectTime(forecastStatus, true);
                    percent = frame / frameCount * 100;
                    BackgroundWorkerImageTransfer.ReportProgress((int)percent);
                } while (forecastStatus <= timestamps[timestamps.GetUpperBound(0)] && !BackgroundWorkerImageTransfer.CancellationPending);

                if (BackgroundWorkerImageTransfer.CancellationPending)
                {
                    // Setting Cancel makes RunWorkerCompleted take its Cancelled branch.
                    e.Cancel = true;
                    return;
                }

                targetlon = 0;
                TimeSlider1_ValueChanged(0, true);

                e.Result = frame.ToString() + aa.ao.xc() + stringResources.GetString(aa.ao.xy()) + aa.ao.xc() + frameCount.ToString() + aa.ao.xc() + stringResources.GetString(aa.ao.xz());
            }
            catch (Exception ex)
            {
                // Exceptions are shown here and not rethrown, so RunWorkerCompleted does not
                // receive them in e.Error.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it. The toolbar bar is used when
        /// it is visible, otherwise the download bar, and each report holds that thread for 100 ms.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (toolStripProgressBar1.Visible)
            {
                toolStripProgressBar1.Value = e.ProgressPercentage;
            }
            else
            {
                progressDownload.Value = e.ProgressPercentage;
            }
            Thread.Sleep(100);
        }

        /// <summary>
        /// Hides and resets both progress bars, then handles error, cancel or success. Cancel and
        /// success both show an 11-second balloon and start delfadeout on a new thread. Success
        /// also switches both tab controls to index 2 and loads the first frame's thumbnail. tx
        /// runs in all three cases.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            toolStripButton3.Text = stringResources.GetString(aa.ao.xm());
            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Value = 0;
            progressDownload.Visible = false;
            progressDownload.Value = 0;

            if (e.Error != null)
            {
                MessageBox.Show(stringResources.GetString(aa.ao.xn()));
            }
            else if (e.Cancelled)
            {
                balloonDataready.Visible = true;
                balloonDataready.ShowBalloon(diverse.Interop.BalloonIconStyle.Info, stringResources.GetString(aa.ao.xo()), aa.ao.xp(), 11000);
                renderThread = new Thread(new ThreadStart(delfadeout));
                renderThread.Start();
            }
            else
            {
                balloonDataready.Visible = true;
                balloonDataready.ShowBalloon(diverse.Interop.BalloonIconStyle.Info, stringResources.GetString(aa.ao.xq()) + aa.ao.xr() + e.Result.ToString(), aa.ao.xp(), 11000);
                renderThread = new Thread(new ThreadStart(delfadeout));
                renderThread.Start();
                kryptonNavigatorMapView.SelectedIndex = 2;
                tabControl1.SelectedIndex = 2;
                LoadFirstFrameThumbnail();
            }

            tx();
        }

        private void LoadFirstFrameThumbnail()
        {
            if (!Directory.Exists(Application.StartupPath + aa.ao.xk()))
            {
                Directory.CreateDirectory(Application.StartupPath + aa.ao.xk());
            }

            // Takes the first frame in FileDateComparer order. Its file name, with the last
            // underscore-separated segment and the text before it removed, becomes the label.
            string[] files = GetSortedFiles(Application.StartupPath + aa.ao.xh(), aa.ao.xi());
            if (files.Length != 0)
            {
                string[] pathParts = files[0].Split('\\');
                string fileName = pathParts[pathParts.Length - 1];
                string[] nameParts = fileName.Split('_');
                skripturlnew = fileName.Replace(aa.ao.xl() + nameParts[nameParts.Length - 1], aa.ao.vy());

                Image image = Image.FromFile(files[0]);
                // Builds a 145 by 75 preview for the panel background. Playback buttons are
                // enabled only when at least one frame exists.
                Image thumbnail = image.GetThumbnailImage(145, 75, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);

                labelOptionMarker.Text = skripturlnew;
                panelBereich.BackgroundImage = thumbnail;
                myXPButtonpy.Enabled = true;
                myXPButton_wlay.Enabled = true;
                return;
            }

            myXPButtonpy.Enabled = false;
            myXPButton_wlay.Enabled = false;
        }

        /// <summary>
        /// Replaces sn with a new animator drawing on the panel. The trackbar maximum is the frame
        /// count minus one, so bar values match frame indexes. The tick spacing uses integer
        /// division: 24 frames give a maximum of 23 and ticks every 2, and fewer than 11 frames
        /// give 0.
        /// </summary>
        private void CreateAnimator(string[] files)
        {
            Graphics graphics = kartenvorlage.CreateGraphics();
            sn = new aa.af(graphics, files);
            tb_Kartenvorlage.Maximum = files.Length - 1;
            tb_Kartenvorlage.TickFrequency = tb_Kartenvorlage.Maximum / 10;
            sn.progress += new aa.af.frameupdate(Animator_Progress);
            sn.endofanim += new aa.af.endofanimdelegate(Animator_EndOfAnimation);
        }

        /// <summary>
        /// Keeps the trackbar on the animator's current frame and repaints the panel, which
        /// AnimPanel_Paint fills from sn.ds.
        /// </summary>
        private void Animator_Progress(int frame)
        {
            tb_Kartenvorlage.Value = frame;
            kartenvorlage.Invalidate();
        }

        /// <summary>
        /// Puts the play image and text back, so the next click on the play button starts playback
        /// again.
        /// </summary>
        private void Animator_EndOfAnimation()
        {
            myXPButtonpy.Image = (Image)imageResources.GetObject(aa.ao.wi());
            myXPButtonpy.Text = aa.ao.xg();
        }

        /// <summary>
        /// Returns full paths of the files matching pattern, ordered by FileDateComparer. An empty
        /// folder gives an empty array.
        /// </summary>
        private string[] GetSortedFiles(string folder, string pattern)
        {
            DirectoryInfo directory = new DirectoryInfo(folder);
            FileInfo[] infos = directory.GetFiles(pattern);
            string[] paths = new string[infos.Length];
            Array.Sort(infos, new FileDateComparer());

            int index = 0;
            foreach (FileInfo info in infos)
            {
                paths[index] = info.FullName;
                index++;
            }
            return paths;
        }

        private void PlayButton_Click(object sender, EventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // The button's text holds the playback state. One text rebuilds the animator from the
            // current frames and starts it with the repeat option and delay. The other calls sn.ec
            // with false, where StopButton_Click passes true, and switches the button back.
            if (myXPButtonpy.Text == aa.ao.xg())
            {
                int delay = GetFrameDelay();
                string[] files = GetSortedFiles(Application.StartupPath + aa.ao.xh(), aa.ao.xi());
                CreateAnimator(files);
                sn.dy(checkBoxOption7.Checked, delay);
                myXPButtonpy.Image = (Image)imageResources.GetObject(aa.ao.wj());
                myXPButtonpy.Text = aa.ao.xj();
                return;
            }

            if (myXPButtonpy.Text == aa.ao.xj())
            {
                sn.ec(false);
                myXPButtonpy.Image = (Image)imageResources.GetObject(aa.ao.wi());
                myXPButtonpy.Text = aa.ao.xg();
            }
        }

        /// <summary>
        /// Loads the stored speed level (default 5) into the bar and turns it into a frame delay: 1
        /// is 1500 ms and 10 is 50 ms. A level outside 1 to 10 keeps 500 ms.
        /// FrameRateBar_ValueChanged uses the same table.
        /// </summary>
        private int GetFrameDelay()
        {
            tb_Renderstress.Value = appSettings.GetSetting(aa.ao.xb(), 5);
            int delay = 500;
            switch (tb_Renderstress.Value)
            {
                case 1:
                    delay = 1500;
                    break;
                case 2:
                    delay = 1250;
                    break;
                case 3:
                    delay = 1000;
                    break;
                case 4:
                    delay = 750;
                    break;
                case 5:
                    delay = 500;
                    break;
                case 6:
                    delay = 400;
                    break;
                case 7:
                    delay = 300;
                    break;
                case 8:
                    delay = 200;
                    break;
                case 9:
                    delay = 100;
                    break;
                case 10:
                    delay = 50;
                    break;
            }
            return delay;
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            // The bar is reset before stopping. Without an animator, only the bar moves.
            tb_Kartenvorlage.Value = tb_Kartenvorlage.Minimum;
            if (sn != null)
            {
                sn.ec(true);
                myXPButtonpy.Image = (Image)imageResources.GetObject(aa.ao.wi());
                myXPButtonpy.Text = aa.ao.xg();
            }
        }

        private void AnimBar_ValueChanged(object sender, decimal value)
        {
            if (sn != null)
            {
                // Seeks the animator to the frame chosen on the bar, using the two-argument
                // overload of dy, then repaints.
                sn.dy((int)value, false);
                kartenvorlage.Invalidate();
            }
        }

        /// <summary>
        /// Describes the step between the first two timestamps and stores it in minutes in t. With
        /// a single timestamp it returns the default text and leaves t unchanged.
        /// </summary>
        private string GetIntervalText(ref double t)
        {
            if (this.timestamps.Length == 1)
            {
                return aa.ao.vy();
            }

            string tg = aa.ao.vy();

            TimeSpan dx = this.timestamps[1].Subtract(this.timestamps[0]);
            t = dx.TotalMinutes;

            double ds = dx.TotalHours;

            double dy = Math.Truncate(ds);
            // The minutes beyond the whole hours.
            double dz = dx.Minutes;

            // For 90 minutes: 1 whole hour, then 30 minutes in format xe. For 45 minutes there are
            // no hours, so the minute number is followed by the minutes unit. For 3 hours only the
            // hour part appears.
            if (dy != 0)
            {
                tg = dy.ToString() + aa.ao.xc() + stringResources.GetString(aa.ao.xd()) + aa.ao.xc();
            }

            if (dz != 0)
            {
                tg += dz.ToString(aa.ao.xe());
            }

            if (dy == 0)
            {
                tg = tg + aa.ao.xc() + stringResources.GetString(aa.ao.xf());
            }

            return tg;



        }

        /// <summary>
        /// Maps the clicked entry's position to an interval in minutes. Entry 0 uses the loaded
        /// data's own step and is ignored when no data is loaded. Entries 1 to 6 give 30, 60, 180,
        /// 360, 720 and 1440. Any other position keeps 180 and the entry's text.
        /// </summary>
        private void IntervalButton_DropDownItemClicked(Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            ToolStripSplitButton button = (ToolStripSplitButton)item.OwnerItem;

            string name;
            int index = button.DropDownItems.IndexOf(item);
            double value = 180;

            name = item.Text;

            switch (index)
            {
                case 0:
                    if (!ScanStatus) { return; };
                    name = this.GetIntervalText(ref value);

                    break;
                case 1:
                    value = 30;
                    break;
                case 2:
                    value = 60;
                    break;
                case 3:
                    value = 180;
                    break;
                case 4:
                    value = 360;
                    break;
                case 5:
                    value = 720;
                    break;
                case 6:
                    value = 1440;
                    break;
            }

            toolStripButton_ToolsMenu.Text = name;
            // For entry 0 with 3-hourly data, GetIntervalText sets value to 180.
            actualfolderwriteindex = (int)value;


        }

        /// <summary>
        /// Each alignment handler re-checks its own option when unchecking it would leave none
        /// checked, so at least one of the three stays on before ua runs.
        /// </summary>
        private void AlignOptionLeft_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CountAlignments() == 0)
            {
                this.rdoTarget_1.Checked = true;
            }
            ua();
        }

        private void AlignOptionRight_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CountAlignments() == 0)
            {
                this.rdoTarget_2.Checked = true;
            }
            ua();
        }

        private void AlignOptionTop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CountAlignments() == 0)
            {
                this.rdoTarget_3.Checked = true;
            }
            ua();
        }

        /// <summary>
        /// Returns how many of the three alignment options are checked, from 0 to 3.
        /// </summary>
        private int CountAlignments()
        {
            int tl = 0;

            if (rdoTarget_1.Checked)
            {
                tl++;
            }

            if (rdoTarget_3.Checked)
            {
                tl++;
            }

            if (rdoTarget_2.Checked)
            {
                tl++;
            }

            return tl;
        }



        /// <summary>
        /// Speed changes through the rate bar only while an animator exists.
        /// </summary>
        private void FasterButton_Click(object sender, System.EventArgs e)
        {
            if (sn != null)
            {
                tb_Renderstress.Value++;
            }
        }

        private void SlowerButton_Click(object sender, System.EventArgs e)
        {
            if (sn != null)
            {
                tb_Renderstress.Value--;
            }
        }

        /// <summary>
        /// The level is saved even when no animator exists, so the next GetFrameDelay call picks it
        /// up. A running animator gets the matching delay through the one-argument dy. A level
        /// outside 1 to 10 is saved but leaves the delay as it was.
        /// </summary>
        private void FrameRateBar_ValueChanged(object sender, decimal value)
        {
            int newv = (int)value;
            appSettings.PutSetting(aa.ao.xb(), newv);

            if (sn != null)
            {
                switch (newv)
                {
                    case 1:
                        sn.dy(1500);
                        break;
                    case 2:
                        sn.dy(1250);
                        break;
                    case 3:
                        sn.dy(1000);
                        break;
                    case 4:
                        sn.dy(750);
                        break;
                    case 5:
                        sn.dy(500);
                        break;
                    case 6:
                        sn.dy(400);
                        break;
                    case 7:
                        sn.dy(300);
                        break;
                    case 8:
                        sn.dy(200);
                        break;
                    case 9:
                        sn.dy(100);
                        break;
                    case 10:
                        sn.dy(50);
                        break;
                    default:
                        break;
                }
            }
        }


        private void AnimPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            if (sn != null)
            {
                // Draws the animator's current frame image at the panel origin without scaling.
                e.Graphics.DrawImageUnscaled(sn.ds, 0, 0);
            }
        }

        private void RepeatCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sn != null)
            {
                // Passes the same repeat checkbox that PlayButton_Click hands to the animator at
                // start.
                sn.dz(checkBoxOption7.Checked);
            }
        }

        private void About_Click(object sender, System.EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            // The about box is shown without blocking the form.
            ab.Show();
        }

        private void ShowAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking the box disables and clears both options. Unchecking re-enables them,
            // selects rdonfo and calls ua, which runs only in this branch.
            if (cb_Color.Checked)
            {
                rdonfo.Enabled = false;
                rdoogfi.Enabled = false;

                rdonfo.Checked = false;
                rdoogfi.Checked = false;
            }
            else
            {
                rdonfo.Enabled = true;
                rdoogfi.Enabled = true;

                rdonfo.Checked = true;

                ua();
            }
        }

        private void EmptyHandlerA(object sender, System.EventArgs e)
        {
        }

        private void EmptyHandlerB(object sender, System.EventArgs e)
        {
        }
    }
}
