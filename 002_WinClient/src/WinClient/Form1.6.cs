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

namespace WinClient
{
    public partial class Form1 : Form
    {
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

        private delegate void SetVisibleCallback(bool isvisible);

        private delegate int FileCallback(string file);

        public int AnimValue
        {
            get { return oz.Value; }
            set { oz.Value = value; }
        }

        enum tools
        { none = 0, zoom_in = 1, zoom_out = 2, pan = 3, area = 4 };

        private void MapMouseMove(Point @as, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            kk.Invalidate();

            // sg is true only while the mouse is inside the data extent, the qa by qb rectangle
            // starting at pz. It picks between showing live values and placeholders.
            if ((e.X < pz.X) || (e.X > pz.X + qa) || (e.Y < pz.Y) || (e.Y > pz.Y + qb))
            {
                sg = false;
            }
            else
            {
                sg = true;
            }

            //rubber band drawing
            if (e.Button == System.Windows.Forms.MouseButtons.Left && sv != System.Drawing.Point.Empty)
            {
                kk.Invalidate();
                sw = e.Location;
            }

            // Nothing is read out until pixel or depth data are loaded.
            if (!pj && !pk)
            {
                return;//no pixel data or no depth data
            }

            if (!sg)
            {
                mr.Text = aa.ao.yh() + ts.GetString(aa.ao.yi());
                mq.Text = aa.ao.yj() + ts.GetString(aa.ao.yk());
                ms.Text = @as.Y.ToString(aa.ao.yl()) + aa.ao.ym() + @as.X.ToString(aa.ao.yl());
                mp.Text = aa.ao.yn();
                nj.Text = aa.ao.yh() + ts.GetString(aa.ao.yo());
            }
            else
            {
                sy = @as;

                //[0] is wind direction
                //[1] is wind speed
                Double[] theseconds = this.GetInterpolatedWind();

                // The depth layer is stored in hundredths, so divide by 100 before display.
                double depthval = this.GetInterpolatedValue(sp) / 100;

                double extraval = 0;

                // sq is -1 when the extra layer is absent. Otherwise its value is divided by the
                // layer's timespan, unless that is 0.
                if (sq != -1)
                {
                    extraval = this.GetInterpolatedValue(sq);


                    if (px.__n5feceb66ffc86f38d952786c[sq].timespan != 0)
                    {
                        extraval = extraval / px.__n5feceb66ffc86f38d952786c[sq].timespan;
                    }

                }

                mr.Text = theseconds[1].ToString(aa.ao.yl()) + aa.ao.xc() + ts.GetString(aa.ao.yi());
                mq.Text = theseconds[0].ToString(aa.ao.yp()) + aa.ao.xc() + ts.GetString(aa.ao.yk());
                ms.Text = @as.Y.ToString(aa.ao.yl()) + aa.ao.ym() + @as.X.ToString(aa.ao.yl());

                // Values from 1000 up use a different number format from smaller ones.
                mp.Text = (depthval >= 1000) ? depthval.ToString(aa.ao.ys()) + aa.ao.yr() : depthval.ToString(aa.ao.yq()) + aa.ao.yr();

                nj.Text = extraval.ToString(aa.ao.yl()) + aa.ao.xc() + ts.GetString(aa.ao.yo());

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    base.OnMouseMove(e);
                    if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (kk.ActiveTool == MapImage.Tools.ZoomIn))
                    {
                        kk.Invalidate();
                        sw = e.Location;
                    }

                    System.Drawing.Point realscreenpoint = kk.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                    System.Drawing.PointF otherscreenpoint = pm.WorldToImage(new Point(@as.X, @as.Y));

                    // The balloon is updated only when tv exists; the last flag is true when
                    // outside the data area.
                    if (tv != null)
                    {
                        if (sg)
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
        /// Returns [0] direction and [1] speed, interpolated from the four wind points around sy.
        /// With any other count of nearby points both stay 0; on an exception it returns null, and
        /// the caller then indexes the null array.
        /// </summary>
        private Double[] GetInterpolatedWind()
        {
            WeatherLibrary.NorwegianMetAPI.TWDTWSread.posandwindDataout[] datadata;
            Double[] returnvalues = new Double[2];
            try
            {
                datadata = Array.FindAll(rw, IsNearWindPoint);

                sortWindData[] shit = new sortWindData[4];

                double angdiff = 1000;
                double angmax = 0;

                // Interpolation needs exactly one 2x2 cell; a point on a grid line, or a coarse
                // search box, can catch more or fewer than four.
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
                    // Directions that straddle north (say 350 and 10) would average to 180. The
                    // point holding the minimum is lifted by 360 until all four fit within 180
                    // degrees, at most four passes.
                    while ((this.AnglesWithinHalfCircle(shit, out angdiff, out angmax) == false) && (counter < 4))
                    {
                        for (int m = 0; m < shit.Length; ++m)
                        {
                            // angdiff holds the minimum angle from the check, so this compares one
                            // float against that same value.
                            if (shit[m].twd == angdiff)
                            {
                                shit[m].twd += 360;
                            }
                        }
                        counter++;
                    }

                    MyComparer cryer = new MyComparer(typeof(sortWindData), "x");
                    // After sorting by x, entries 0 and 1 are taken as the west column and 2 and 3
                    // as the east. The y corners come from 0 and 1, which assumes those two differ
                    // in y.
                    Array.Sort(shit, cryer);


                    float[] myxc = new float[] { shit[0].x, shit[2].x };
                    float[] myyc = new float[] { shit[0].y, shit[1].y };

                    // Each row of z is one x column, matching intval's z[xi, yi] layout.
                    float[,] myangle = new float[,] { { shit[0].twd, shit[2].twd }, { shit[1].twd, shit[3].twd } };
                    float[,] myknot = new float[,] { { shit[0].tws, shit[2].tws }, { shit[1].tws, shit[3].tws } };
                    double newvalx = intval(2, 2, myxc, myyc, myangle, sy.X, sy.Y, true);
                    double newvaly = intval(2, 2, myxc, myyc, myknot, sy.X, sy.Y, false);
                    // Lifted angles can come out of interpolation above 360. Values from 359.5 up
                    // are moved down by 360 so they never show as 360.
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
                    return returnvalues;
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }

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
        /// Returns whether the spread between the largest and smallest direction is at most 180,
        /// and passes both out. min starts at 1000, so every direction is expected to be below
        /// that.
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
        /// Keeps grid points within the grid step of the mouse position on each axis. The step
        /// comes from the first selected layer among sr, sq, sp, else 0.5 degrees; qn X is compared
        /// against longitude and Y against latitude.
        /// </summary>
        private bool IsNearWindPoint(WeatherLibrary.NorwegianMetAPI.TWDTWSread.posandwindDataout tripdata)
        {
            // The names are swapped: xdiff is the latitude difference and ydiff the longitude
            // difference. The test below pairs them correctly.
            double xdiff = this.sy.Y - tripdata.position.Y;
            double ydiff = this.sy.X - tripdata.position.X;

            double xtest = 0.5;
            double ytest = 0.5;

            if (sr != -1)
            {
                xtest = qn[sr].X;
                ytest = qn[sr].Y;
            }
            else if (sq != -1)
            {
                xtest = qn[sq].X;
                ytest = qn[sq].Y;
            }
            else if (sp != -1)
            {
                xtest = qn[sp].X;
                ytest = qn[sp].Y;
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
        /// Interpolates one loaded layer at sy; -1 means the layer is not loaded and gives 0, and
        /// so does anything other than exactly four nearby points.
        /// </summary>
        private double GetInterpolatedValue(int zmap)
        {
            if (zmap == -1)
            {
                return 0;
            }

            NetCDFDatareader.NetCDFDataset.Datapoint[] datadata;
            datadata = Array.FindAll(px.__n5feceb66ffc86f38d952786c[zmap].thedata, IsNearDataPoint);
            double retvalue = 0;

            if (datadata.Length == 4)
            {
                MyComparer cryer = new MyComparer(typeof(NetCDFDatareader.NetCDFDataset.Datapoint), "longitude");
                Array.Sort(datadata, cryer);

                // Corners come from entries 0 and 3, the westmost and eastmost after sorting by
                // longitude. Their latitudes must differ or the y factor divides by zero.
                float[] myxc = new float[] { datadata[0].longitude, datadata[3].longitude };
                float[] myyc = new float[] { datadata[0].latitude, datadata[3].latitude };
                float[,] myangle = new float[,] { { datadata[0].zdata, datadata[2].zdata }, { datadata[1].zdata, datadata[3].zdata } };
                double newvalx = intval(2, 2, myxc, myyc, myangle, sy.X, sy.Y, false);
                return newvalx;
            }
            else
            {
                return retvalue;
            }
        }

        private bool IsNearDataPoint(NetCDFDatareader.NetCDFDataset.Datapoint tripdata)
        {
            double xdiff = this.sy.Y - tripdata.latitude;
            double ydiff = this.sy.X - tripdata.longitude;

            double xtest = 0.5;
            double ytest = 0.5;

            if (sr != -1)
            {
                xtest = qn[sr].X;
                ytest = qn[sr].Y;
            }
            else if (sq != -1)
            {
                xtest = qn[sq].X;
                ytest = qn[sq].Y;
            }
            else if (sp != -1)
            {
                xtest = qn[sp].X;
                ytest = qn[sp].Y;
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
        /// Bilinear interpolation on a 2x2 cell: x and y hold the two corner coordinates, z[xi, yi]
        /// the corner values. Example: corners 0 and 10 on both axes, values 0,10 along x and 20,30
        /// along the far row, point (5,5) gives 5 then 25, so 15. The angle flag is not read here.
        /// </summary>
        public double intval(int NX, int NY, float[] x, float[] y, float[,] z, double xval, double yval, bool angle)
        {
            try
            {

                double xfactor = 0;
                double yfactor = 0;

                int xix = 0;
                int yiy = 0;

                // Only index 0 may match in a 2x2 call: if xval is at or beyond x[1], ix = 1 reads
                // x[2], throws, and the catch returns 0.
                for (int ix = 0; ix < NX; ix++)
                {
                    if (x[ix] <= xval)
                    {
                        int iix = ix;
                        // If both x corners are equal the divisor is zero and the factor becomes
                        // infinity or NaN, not an exception.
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

        public bool ThumbnailCallback()
        {
            return true;
        }


        private void OverlayOptionA_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == true)
            {
                te = true;
            }
            else
            {
                te = false;
            }

            kk.Invalidate();
        }

        private void OverlayOptionC_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == true)
            {
                tg = true;
            }
            else
            {
                tg = false;
            }

            kk.Invalidate();
        }

        private void OverlayOptionB_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == true)
            {
                tf = true;
            }
            else
            {
                tf = false;
            }

            kk.Invalidate();
        }

        private void LevelBox_Changed(object sender, EventArgs e)
        {
            this.tk = Convert.ToInt32(na.Text);
            this.aoi(si);
        }

        private void TransparencyBar_ValueChanged(object sender, decimal value)
        {
            // The bar value times 10 is stored in sf.
            this.sf = ((int)(value) * 10);

            if (this.pj)
            {
                this.ub(false);
            }
        }


        private void ShowInfoBalloon_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Point artest = kk.PointToScreen(new System.Drawing.Point(50, 50));
            System.Drawing.Point otherscreenpoint = new System.Drawing.Point((int)this.pz.X + 20, (int)this.pz.Y + 20);
            this.tw(artest, otherscreenpoint, true);

        }

        private void DepthBar_ValueChanged(object sender, decimal value)
        {
            // Reverses the bar so its top gives level 1. Example: maximum 10 and value 10 gives 1,
            // value 1 gives 10.
            this.tl = (nh.Maximum - value) + 1;

            if (this.pj)
            {
                this.ub(false);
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

            // The thresholds are binary: 1024^3 bytes for GB and 1024^2 bytes for MB.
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
            // FileShare.Read lets other readers open the file while it is being hashed. The hash
            // is kept as dash-separated hex pairs.
            using (FileStream stream = new FileStream(http_LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096))
            {
                hash = sha1.ComputeHash(stream);
            }
            http_LocalFileHash = BitConverter.ToString(hash);
        }

        private void MapMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                sv = e.Location;
                td = false;
                if (to == tools.zoom_in)
                {
                    tr = true;
                }
            }
            kk.Invalidate();
        }

        private void MapMouseUp(Point worldPos, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point endPoint = sw;

            if (tc)
            {
                System.Drawing.Point screenPoint = kk.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                if (sg)
                {
                    this.tw(screenPoint, new System.Drawing.Point(e.X, e.Y), false);
                    sw = e.Location;
                    sx = e.Location;
                    td = true;
                }
                else
                {
                    this.tw(screenPoint, new System.Drawing.Point(e.X, e.Y), true);
                    td = false;
                }
            }

            if (to == tools.zoom_in && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // No drag was recorded, so treat it as a single click. A drag that ends on screen
                // row or column 0 also lands here.
                if (endPoint.X == 0 || endPoint.Y == 0)
                {
                    //single click: zoom in around the clicked point
                    this.Cursor = Cursors.WaitCursor;
                    // 0.7 is the zoom factor per click on the map's Zoom value.
                    pm.Zoom *= 0.7;
                    pm.Center = worldPos;
                    if (pj || pk)
                    {
                        this.ub(true);
                    }
                    kk.Refresh();
                    this.Cursor = Cursors.Default;
                    return;
                }

                tr = false;
                List<SharpMap.Geometries.Geometry> corners = new List<SharpMap.Geometries.Geometry>();
                corners.Add(pm.ImageToWorld(new PointF(sv.X, sv.Y)));
                corners.Add(pm.ImageToWorld(new PointF(endPoint.X, endPoint.Y)));
                SharpMap.Geometries.BoundingBox box = new SharpMap.Geometries.BoundingBox(corners);
                // Drags that cover half a square world unit or less are ignored, which avoids
                // zooming to a sliver from a tiny accidental drag.
                if (box.GetArea() <= 0.5)
                {
                    return;
                }
                pm.ZoomToBox(box);
                if (pj || pk)
                {
                    this.ub(true);
                }
                kk.Refresh();
            }

            // Clears the rubber band end so the next click is not read as a drag. It is skipped on
            // the two early returns above.
            sw = System.Drawing.Point.Empty;
        }

        /// <summary>
        /// Runs on the worker thread: it deletes old frames, then renders one frame per qh minutes
        /// from the first to the last forecast time.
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

                string frameFolder = Application.StartupPath + aa.ao.xh();
                cleanfiles(frameFolder, aa.ao.xs());
                cleanfiles(frameFolder, aa.ao.xt());
                cleanfiles(frameFolder, aa.ao.xu());
                cleanfiles(frameFolder, aa.ao.xt());
                cleanfiles(frameFolder, aa.ao.xv());
                cleanfiles(frameFolder, aa.ao.xw());

                sk = 0;
                ua(0, true);

                TimeSpan step = new TimeSpan(0, qh, 0);
                int frame = 0;
                decimal percent = 0;
                TimeSpan span = sd[sd.Length - 1].Subtract(sd[0]);
                decimal totalMinutes = (decimal)span.TotalMinutes;
                // Frames are counted inclusive of both ends. Example: 24 hours at 180-minute steps
                // gives 1440 / 180 + 1 = 9.
                decimal frameCount = totalMinutes / qh + 1;
                string format = settings.GetSetting(aa.ao.xx(), aa.ao.xs());

                // do-while, so at least one frame is rendered even when the range is empty or qh
                // exceeds it.
                do
                {
                    this.tw(sk, format, frame);
                    frame++;
                    sm = sm.Add(step);
                    this.tw(sm, true);
                    // decimal division keeps the fraction, so progress is not truncated to 0
                    // before the last frame.
                    percent = frame / frameCount * 100;
                    nn.ReportProgress((int)percent);
                } while (sm <= sd[sd.GetUpperBound(0)] && !nn.CancellationPending);

                if (nn.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                si = 0;
                ua(0, true);

                e.Result = frame.ToString() + aa.ao.xc() + ts.GetString(aa.ao.xy()) + aa.ao.xc() + frameCount.ToString() + aa.ao.xc() + ts.GetString(aa.ao.xz());
            }
            catch (Exception ex)
            {
                // Showing the error here means the worker completes without e.Error set.
                MessageBox.Show(ex.ToString());
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (no.Visible)
            {
                no.Value = e.ProgressPercentage;
            }
            else
            {
                jm.Value = e.ProgressPercentage;
            }
            // Sleeping here blocks the UI thread for 100 ms on every report.
            Thread.Sleep(100);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mj.Text = ts.GetString(aa.ao.xm());
            no.Visible = false;
            no.Value = 0;
            jm.Visible = false;
            jm.Value = 0;

            if (e.Error != null)
            {
                MessageBox.Show(ts.GetString(aa.ao.xn()));
            }
            else if (e.Cancelled)
            {
                ll.Visible = true;
                ll.ShowBalloon(diverse.Interop.BalloonIconStyle.Info, ts.GetString(aa.ao.xo()), aa.ao.xp(), 11000);
                qk = new Thread(new ThreadStart(C));
                qk.Start();
            }
            else
            {
                ll.Visible = true;
                ll.ShowBalloon(diverse.Interop.BalloonIconStyle.Info, ts.GetString(aa.ao.xq()) + aa.ao.xr() + e.Result.ToString(), aa.ao.xp(), 11000);
                qk = new Thread(new ThreadStart(C));
                qk.Start();
                jz.SelectedIndex = 2;
                ju.SelectedIndex = 2;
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

            string[] files = GetSortedFiles(Application.StartupPath + aa.ao.xh(), aa.ao.xi());
            if (files.Length != 0)
            {
                // The display name is the file name with its last underscore-separated part and
                // the separator before it removed.
                string[] pathParts = files[0].Split('\\');
                string fileName = pathParts[pathParts.Length - 1];
                string[] nameParts = fileName.Split('_');
                ta = fileName.Replace(aa.ao.xl() + nameParts[nameParts.Length - 1], aa.ao.vy());

                // Image.FromFile keeps the file open while the image lives.
                Image image = Image.FromFile(files[0]);
                Image thumbnail = image.GetThumbnailImage(145, 75, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);

                od.Text = ta;
                oc.BackgroundImage = thumbnail;
                pa.Enabled = true;
                pb.Enabled = true;
                return;
            }

            pa.Enabled = false;
            pb.Enabled = false;
        }

        private void CreateAnimator(string[] files)
        {
            Graphics graphics = nq.CreateGraphics();
            sn = new aa.af(graphics, files);
            oz.Maximum = files.Length - 1;
            // With fewer than 10 frames the tick frequency becomes 0.
            oz.TickFrequency = oz.Maximum / 10;
            sn.progress += new aa.af.frameupdate(Animator_Progress);
            sn.endofanim += new aa.af.endofanimdelegate(Animator_EndOfAnimation);
        }

        private void Animator_Progress(int frame)
        {
            oz.Value = frame;
            nq.Invalidate();
        }

        private void Animator_EndOfAnimation()
        {
            pa.Image = (Image)tt.GetObject(aa.ao.wi());
            pa.Text = aa.ao.xg();
        }

        private string[] GetSortedFiles(string folder, string pattern)
        {
            DirectoryInfo directory = new DirectoryInfo(folder);
            FileInfo[] infos = directory.GetFiles(pattern);
            string[] paths = new string[infos.Length];
            Array.Sort(infos, new aa.al());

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
            // Collecting first releases frame images still held from an earlier run before the
            // files are loaded again.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // The button text is the play or pause state; it is compared against the same strings
            // written below.
            if (pa.Text == aa.ao.xg())
            {
                int delay = GetFrameDelay();
                string[] files = GetSortedFiles(Application.StartupPath + aa.ao.xh(), aa.ao.xi());
                CreateAnimator(files);
                sn.dy(oy.Checked, delay);
                pa.Image = (Image)tt.GetObject(aa.ao.wj());
                pa.Text = aa.ao.xj();
                return;
            }

            if (pa.Text == aa.ao.xj())
            {
                sn.ec(false);
                pa.Image = (Image)tt.GetObject(aa.ao.wi());
                pa.Text = aa.ao.xg();
            }
        }

        /// <summary>
        /// Reads the saved speed (1 to 10, default 5) and maps it to a frame delay in ms, slower
        /// steps first. Any other value falls back to 500. The table matches
        /// FrameRateBar_ValueChanged.
        /// </summary>
        private int GetFrameDelay()
        {
            ov.Value = pg.GetSetting(aa.ao.xb(), 5);
            int delay = 500;
            switch (ov.Value)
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
            oz.Value = oz.Minimum;
            if (sn != null)
            {
                sn.ec(true);
                pa.Image = (Image)tt.GetObject(aa.ao.wi());
                pa.Text = aa.ao.xg();
            }
        }

        private void AnimBar_ValueChanged(object sender, decimal value)
        {
            if (sn != null)
            {
                sn.dy((int)value, false);
                nq.Invalidate();
            }
        }

        /// <summary>
        /// Returns a label for the gap between the first two forecast times and stores it in
        /// minutes in t. With a single time t is left as passed in.
        /// </summary>
        private string GetIntervalText(ref double t)
        {
            if (this.sd.Length == 1)
            {
                return aa.ao.vy();
            }

            string tg = aa.ao.vy();

            TimeSpan dx = this.sd[1].Subtract(this.sd[0]);
            t = dx.TotalMinutes;

            double ds = dx.TotalHours;

            double dy = Math.Truncate(ds);
            // ds minus its truncation is below 1, so the int cast always gives 0 and this branch
            // never adds text.
            double dz = (int)(ds - dy);

            if (dy != 0)
            {
                tg = dy.ToString() + aa.ao.xc() + ts.GetString(aa.ao.xd()) + aa.ao.xc();
            }

            if (dz != 0)
            {
                tg += dz.ToString(aa.ao.xe());
            }

            if (dy == 0)
            {
                tg = tg + aa.ao.xc() + ts.GetString(aa.ao.xf());
            }

            return tg;



        }

        private void IntervalButton_DropDownItemClicked(Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            ToolStripSplitButton button = (ToolStripSplitButton)item.OwnerItem;

            string name;
            int index = button.DropDownItems.IndexOf(item);
            // The minute value keeps 180 unless an index sets it. Index 0 takes the data's own
            // interval and does nothing when no data is loaded.
            double value = 180;

            name = item.Text;

            switch (index)
            {
                case 0:
                    if (!pj) { return; };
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

            nr.Text = name;
            qi = (int)value;


        }

        /// <summary>
        /// Each alignment handler re-checks its own box when all three are cleared, so one
        /// alignment always stays selected.
        /// </summary>
        private void AlignOptionLeft_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CountAlignments() == 0)
            {
                this.oi.Checked = true;
            }
            ua();
        }

        private void AlignOptionRight_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CountAlignments() == 0)
            {
                this.oh.Checked = true;
            }
            ua();
        }

        private void AlignOptionTop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.CountAlignments() == 0)
            {
                this.og.Checked = true;
            }
            ua();
        }

        private int CountAlignments()
        {
            int tl = 0;

            if (oi.Checked)
            {
                tl++;
            }

            if (og.Checked)
            {
                tl++;
            }

            if (oh.Checked)
            {
                tl++;
            }

            return tl;
        }



        /// <summary>
        /// Changing the slider value fires FrameRateBar_ValueChanged, which stores the speed and
        /// applies it. The slider's limits decide what happens past the ends.
        /// </summary>
        private void FasterButton_Click(object sender, System.EventArgs e)
        {
            if (sn != null)
            {
                ov.Value++;
            }
        }

        private void SlowerButton_Click(object sender, System.EventArgs e)
        {
            if (sn != null)
            {
                ov.Value--;
            }
        }

        private void FrameRateBar_ValueChanged(object sender, decimal value)
        {
            int newv = (int)value;
            // The speed is saved even while nothing is playing, so the next Play picks it up
            // through GetFrameDelay.
            pg.PutSetting(aa.ao.xb(), newv);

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
                e.Graphics.DrawImageUnscaled(sn.ds, 0, 0);
            }
        }

        private void RepeatCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sn != null)
            {
                sn.dz(oy.Checked);
            }
        }

        private void About_Click(object sender, System.EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            ab.Show();
        }

        private void ShowAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // With Show All on, both sub-options are turned off and locked. Turning it off
            // re-enables them with only kx checked.
            if (lc.Checked)
            {
                kx.Enabled = false;
                kw.Enabled = false;

                kx.Checked = false;
                kw.Checked = false;
            }
            else
            {
                kx.Enabled = true;
                kw.Enabled = true;

                kx.Checked = true;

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
