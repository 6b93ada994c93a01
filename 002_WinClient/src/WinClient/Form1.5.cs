using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using SharpMap.Geometries;
using System.Data;

namespace WinClient
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Centres the primary map on the bounding box of the first record's first and last grid
    /// points, then zooms so that box fills the control. Corner order does not matter, because both
    /// axes use absolute deltas.
    /// </summary>
    private void H()
    {
      f();
      int count = px.__n5feceb66ffc86f38d952786c[0].thedata.Length;
      PointF firstPoint = new PointF((float)px.__n5feceb66ffc86f38d952786c[0].thedata[0].longitude, (float)px.__n5feceb66ffc86f38d952786c[0].thedata[0].latitude);
      PointF lastPoint = new PointF((float)px.__n5feceb66ffc86f38d952786c[0].thedata[count - 1].longitude, (float)px.__n5feceb66ffc86f38d952786c[0].thedata[count - 1].latitude);
      double deltaLongitude = firstPoint.X > lastPoint.X ? firstPoint.X - lastPoint.X : lastPoint.X - firstPoint.X;
      double deltaLatitude = firstPoint.Y > lastPoint.Y ? firstPoint.Y - lastPoint.Y : lastPoint.Y - firstPoint.Y;
      double center_x = firstPoint.X > lastPoint.X ? lastPoint.X + deltaLongitude / 2 : firstPoint.X + deltaLongitude / 2;
      double center_y = firstPoint.Y > lastPoint.Y ? lastPoint.Y + deltaLatitude / 2 : firstPoint.Y + deltaLatitude / 2;
      pm.Center = new SharpMap.Geometries.Point(center_x, center_y);
      double zoom;
      // When the control is relatively wider than the grid (nx/ny), the zoom widens by the ratio
      // of the two aspect ratios. For example, a 4:3 control on a 1:1 grid spanning 20 degrees
      // gives 1.333 / 1 * 20 = 26.7.
      if ((double)px.__n5feceb66ffc86f38d952786c[(int)si].nx / (double)px.__n5feceb66ffc86f38d952786c[(int)si].ny < (double)kk.Width / (double)kk.Height)
      {
        double controlRatio = (double)kk.Width / (double)kk.Height;
        double gridRatio = (double)px.__n5feceb66ffc86f38d952786c[(int)si].nx / (double)px.__n5feceb66ffc86f38d952786c[(int)si].ny;
        zoom = controlRatio / gridRatio * deltaLongitude;
      }
      else
      {
        zoom = deltaLongitude;
      }
      // The zoom never goes below 15 map units, so a very small grid does not fill the screen with
      // a few cells.
      pm.Zoom = zoom < 15.0 ? 15 : zoom;
      G();
      kk.Refresh();
    }

    /// <summary>
    /// Builds pressure isobars for the current time position: sk for the secondary map, si for the
    /// primary. The integer part selects the forecast time and the fractional part blends it toward
    /// the next record. This returns without contouring when no record with parameter 2 exists at
    /// that time.
    /// </summary>
    private void ud(bool secondary)
    {
      int timeIndex;
      decimal fraction;
      int record;
      if (secondary)
      {
        timeIndex = (int)decimal.Truncate(sk);
        fraction = sk - (decimal)timeIndex;
        ss = tw(timeIndex, 2);
        if (ss == -1)
        {
          return;
        }
        record = ss;
      }
      else
      {
        timeIndex = (int)decimal.Truncate(si);
        fraction = si - (decimal)timeIndex;
        sp = tw(timeIndex, 2);
        if (sp == -1)
        {
          return;
        }
        record = sp;
      }
      Conrec conrec = new Conrec();
      double[,] grid = new double[px.__n5feceb66ffc86f38d952786c[record].nx, px.__n5feceb66ffc86f38d952786c[record].ny];
      double[] longitudes = new double[px.__n5feceb66ffc86f38d952786c[record].nx];
      double[] latitudes = new double[px.__n5feceb66ffc86f38d952786c[record].ny];
      // The layout is taken as row-major when the first two points share a latitude. This needs at
      // least two data points.
      bool rowMajor = px.__n5feceb66ffc86f38d952786c[record].thedata[0].latitude == px.__n5feceb66ffc86f38d952786c[record].thedata[1].latitude;
      int column = 0;
      int row = 0;
      double value = 0.0;
      double minimum = double.MaxValue;
      double maximum = double.MinValue;
      int i;
      // Axis coordinates are only filled for row-major grids. For column-major data the longitude
      // and latitude arrays stay at zero.
      if (rowMajor)
      {
        for (i = 0; i < px.__n5feceb66ffc86f38d952786c[record].nx; i++)
        {
          longitudes[i] = px.__n5feceb66ffc86f38d952786c[record].thedata[i].longitude;
        }
        int offset = 0;
        for (int j = 0; j < px.__n5feceb66ffc86f38d952786c[record].ny; j++)
        {
          latitudes[j] = px.__n5feceb66ffc86f38d952786c[record].thedata[offset].latitude;
          offset += px.__n5feceb66ffc86f38d952786c[record].nx;
        }
      }
      int nextRecord = -1;
      // The next record is only looked up for a true fraction, so an exact time step never touches
      // a following record.
      if (fraction > new decimal(0) && fraction < new decimal(1))
      {
        nextRecord = ty(record);
      }
      for (int j = 0; j <= px.__n5feceb66ffc86f38d952786c[record].thedata.GetUpperBound(0); j++)
      {
        if (fraction == new decimal(0))
        {
          // The raw value is divided by 100, for example 101325 becomes 1013.25. Contour levels
          // are therefore in these scaled units.
          value = px.__n5feceb66ffc86f38d952786c[record].thedata[j].zdata / 100f;
          grid[column, row] = value;
        }
        else if (fraction > new decimal(0) && fraction < new decimal(1))
        {
          double current = px.__n5feceb66ffc86f38d952786c[record].thedata[j].zdata / 100f;
          double next = px.__n5feceb66ffc86f38d952786c[nextRecord].thedata[j].zdata / 100f;
          // Linear blend: with current 1010, next 1014 and fraction 0.25, the value is 1011.
          value = current + (next - current) * (double)fraction;
          grid[column, row] = value;
        }
        if (value > maximum)
        {
          maximum = value;
        }
        if (value < minimum)
        {
          minimum = value;
        }
        // The column and row cursors follow the storage order. In row-major order the row advances
        // after every nx points. Otherwise the point fills the next row, and after every ny points
        // it moves to a new row at column 0.
        if (rowMajor)
        {
          if (j != 0 && (j + 1) % px.__n5feceb66ffc86f38d952786c[record].nx == 0)
          {
            row++;
            column = 0;
          }
          else
          {
            column++;
          }
        }
        else if (j != 0 && (j + 1) % px.__n5feceb66ffc86f38d952786c[record].ny == 0)
        {
          row++;
          column = 0;
        }
        else
        {
          row++;
        }
      }
      // The truncated minimum and maximum are widened outward to multiples of tk, so the levels
      // bracket the data. For example, with tk 4 and a range of 1005.3 to 1019.8, the levels run
      // from 1004 to 1020, which is 5 levels. A tk of zero would fail here.
      int lowest = (int)minimum;
      int highest = (int)maximum;
      while (lowest % tk != 0)
      {
        lowest--;
      }
      while (highest % tk != 0)
      {
        highest++;
      }
      int levelCount = (highest - lowest) / tk + 1;
      double[] levels = new double[levelCount];
      for (i = 0; i <= levels.GetUpperBound(0); i++)
      {
        levels[i] = lowest + tk * i;
      }
      if (secondary)
      {
        sc = conrec.contour(grid, longitudes, latitudes, levels.Length, levels);
        return;
      }
      sb = conrec.contour(grid, longitudes, latitudes, levels.Length, levels);
    }

    /// <summary>
    /// Loads a forecast into px, using the alternate reader when requested. It then builds and
    /// sorts the inventory sh, and validates the result. It returns 0 to continue or -1 to abort,
    /// and any exception is reported and also gives -1.
    /// </summary>
    private int tw(string source, bool alternate)
    {
      int result;
      try
      {
        __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c reader = new __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c();
        if (alternate)
        {
          px = reader.__n6b86b273ff34fce19d6b804e(source);
        }
        else
        {
          px = reader.__n5feceb66ffc86f38d952786c(source);
        }
        // Each inventory entry keeps its source index in Recnum, so it still points into px after
        // sorting.
        sh = new __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.Inventory[px.__n5feceb66ffc86f38d952786c.GetUpperBound(0) + 1];
        for (int i = 0; i <= sh.GetUpperBound(0); i++)
        {
          sh[i].Parameter = px.__n5feceb66ffc86f38d952786c[i].parameter;
          sh[i].Timestamp = Convert.ToDateTime(px.__n5feceb66ffc86f38d952786c[i].timestamp);
          sh[i].timespan = px.__n5feceb66ffc86f38d952786c[i].timespan;
          sh[i].Recnum = i;
        }
        __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c comparer = new __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c(typeof(__n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.Inventory), aa.ao.aaa());
        Array.Sort(sh, (IComparer)comparer);
        reader.Dispose();
        // The check result is a sum of flag values. -1 means an odd number of wind components, -2
        // means a degenerate grid, and -4 means no records. Combined values other than those
        // listed fall through to -1 without a message.
        int check = tw(px, sh);
        if (check == 0)
        {
          result = 0;
        }
        else if (check == -1)
        {
          // For the wind-pair mismatch alone, the user can still confirm through the input box and
          // go on loading.
          InputBoxResult inputBoxResult = InputBox.Show(ts.GetString(aa.ao.aab()), aa.ao.xp(), aa.ao.vy(), new InputBoxValidatingHandler(tw), -1, -1, false, aa.ao.vy(), false);
          if (inputBoxResult.OK)
          {
            result = 0;
          }
          else
          {
            result = -1;
          }
        }
        else if (check == -2)
        {
          MessageBox.Show(ts.GetString(aa.ao.aac()));
          result = -1;
        }
        else if (check <= -4)
        {
          MessageBox.Show(ts.GetString(aa.ao.aad()));
          result = -1;
        }
        else
        {
          result = -1;
        }
      }
      catch (Exception)
      {
        MessageBox.Show(ts.GetString(aa.ao.aab()));
        result = -1;
      }
      return result;
    }

    /// <summary>
    /// Validates loaded data. Wind records with parameter 33 or 34 must come in pairs, the first
    /// grid must be at least 2x2, and there must be records. It reads sh directly and uses
    /// inventory only for the count.
    /// </summary>
    private int tw(__n5feceb66ffc86f38d952786c.__n6b86b273ff34fce19d6b804e.__n6b86b273ff34fce19d6b804e data, __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.Inventory[] inventory)
    {
      int result = 0;
      int windCount = 0;
      for (int i = 0; i < inventory.Length; i++)
      {
        if (sh[i].Parameter == 33 || sh[i].Parameter == 34)
        {
          windCount++;
        }
      }
      if (windCount % 2 != 0)
      {
        result--;
      }
      if (data.__n5feceb66ffc86f38d952786c.Length > 0 && (data.__n5feceb66ffc86f38d952786c[0].nx <= 1 || data.__n5feceb66ffc86f38d952786c[0].ny <= 1))
      {
        result -= 2;
      }
      if (data.__n5feceb66ffc86f38d952786c.Length == 0)
      {
        result -= 4;
      }
      return result;
    }

    /// <summary>
    /// Walks the sorted inventory to the targetStep-th distinct timestamp, finds the records with
    /// the two parameters there, and combines them into one of four wind buffers. The buffer is
    /// chosen by next/current and primary/secondary.
    /// </summary>
    private void tw(int targetStep, int firstParameter, int secondParameter, bool next, bool secondary)
    {
      DateTime timestamp = default(DateTime);
      int firstRecord = 0;
      int secondRecord = 0;
      if (!secondary)
      {
        sr = -1;
      }
      else
      {
        su = -1;
      }
      __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c converter = new __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c();
      int step = 0;
      try
      {
        int i = 0;
        while (i <= sh.GetUpperBound(0))
        {
          // This depends on sh being sorted by timestamp. Entries with the timestamp just handled
          // are skipped to reach the next time.
          while (sh[i].Timestamp == timestamp)
          {
            i++;
          }
          timestamp = sh[i].Timestamp;
          while (sh[i].Parameter != firstParameter)
          {
            i++;
          }
          // The parameter search can run past into a later timestamp. This check keeps a record
          // only when it belongs to the current time.
          if (sh[i].Timestamp == timestamp && sh[i].Parameter == firstParameter)
          {
            firstRecord = sh[i].Recnum;
            if (secondary)
            {
              su = firstRecord;
            }
            else
            {
              sr = firstRecord;
            }
          }
          while (sh[i].Parameter != secondParameter)
          {
            i++;
          }
          if (sh[i].Timestamp == timestamp && sh[i].Parameter == secondParameter)
          {
            secondRecord = sh[i].Recnum;
          }
          if (step == targetStep)
          {
            break;
          }
          step++;
          i++;
        }
      }
      catch
      {
        sr = -1;
        return;
      }
      if (step != targetStep)
      {
        return;
      }
      if (next)
      {
        if (secondary)
        {
          converter.__n5feceb66ffc86f38d952786c(px.__n5feceb66ffc86f38d952786c[firstRecord], px.__n5feceb66ffc86f38d952786c[secondRecord], ref rz);
        }
        else
        {
          converter.__n5feceb66ffc86f38d952786c(px.__n5feceb66ffc86f38d952786c[firstRecord], px.__n5feceb66ffc86f38d952786c[secondRecord], ref rx);
        }
      }
      else if (secondary)
      {
        converter.__n5feceb66ffc86f38d952786c(px.__n5feceb66ffc86f38d952786c[firstRecord], px.__n5feceb66ffc86f38d952786c[secondRecord], ref ry);
      }
      else
      {
        converter.__n5feceb66ffc86f38d952786c(px.__n5feceb66ffc86f38d952786c[firstRecord], px.__n5feceb66ffc86f38d952786c[secondRecord], ref rw);
      }
      converter.Dispose();
      GC.Collect();
    }

    /// <summary>
    /// Returns the Recnum for the parameter at time sd[timeIndex], or -1 when no such entry exists.
    /// </summary>
    private int tw(int timeIndex, int parameter)
    {
      DateTime timestamp = sd[timeIndex];
      int index = -1;
      do
      {
        index++;
        if (index == sh.GetUpperBound(0) + 1)
        {
          return -1;
        }
      }
      while (sh[index].Timestamp != timestamp || sh[index].Parameter != parameter);
      return sh[index].Recnum;
    }

    /// <summary>
    /// Draws contour segments as blue lines onto a new bitmap for the chosen map. Each group of
    /// stride values begins with x1, y1, x2, y2 in world coordinates, so stride must be at least 4.
    /// </summary>
    private void tw(double[] segments, int stride, bool secondary)
    {
      var pen = new Pen(Color.Blue, 1);
      Graphics graphics;
      SharpMap.Map map;
      if (secondary)
      {
        pu = new Bitmap(pw.Width, pw.Height);
        graphics = Graphics.FromImage(pu);
        map = pl;
      }
      else
      {
        pr = new Bitmap(kk.ClientSize.Width, kk.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
        graphics = Graphics.FromImage(pr);
        map = pm;
      }
      graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      PointF start;
      PointF end;
      for (int i = 0; i < segments.Length; i += stride)
      {
        start = map.WorldToImage(new SharpMap.Geometries.Point(segments[i], segments[i + 1]));
        end = map.WorldToImage(new SharpMap.Geometries.Point(segments[i + 2], segments[i + 3]));
        graphics.DrawLine(pen, start.X, start.Y, end.X, end.Y);
      }
    }

    /// <summary>
    /// Shades the cloud or rain field for a record into a bitmap with one pixel per grid cell. The
    /// bitmap is created before the -1 check, so a missing record leaves a blank bitmap.
    /// </summary>
    private void ty(int record, bool secondary)
    {
      int timeIndex = 0;
      decimal fraction = new decimal(0);
      Bitmap bitmap;
      if (secondary)
      {
        timeIndex = (int)decimal.Truncate(sk);
        fraction = sk - (decimal)timeIndex;
        pv = new Bitmap(px.__n5feceb66ffc86f38d952786c[(int)sk].nx, px.__n5feceb66ffc86f38d952786c[(int)sk].ny);
        bitmap = pv;
      }
      else
      {
        timeIndex = (int)decimal.Truncate(si);
        fraction = si - (decimal)timeIndex;
        ps = new Bitmap(px.__n5feceb66ffc86f38d952786c[(int)si].nx, px.__n5feceb66ffc86f38d952786c[(int)si].ny);
        bitmap = ps;
      }
      if (record == -1)
      {
        return;
      }
      double[,] grid = new double[px.__n5feceb66ffc86f38d952786c[record].nx,
                                  px.__n5feceb66ffc86f38d952786c[record].ny];

      bool rowMajor = px.__n5feceb66ffc86f38d952786c[record].thedata[0].latitude == px.__n5feceb66ffc86f38d952786c[record].thedata[1].latitude;
      int column = 0;
      int row = 0;
      double value = 0.0;
      for (int i = 0; i <= px.__n5feceb66ffc86f38d952786c[record].thedata.GetUpperBound(0); i++)
      {
        if (fraction == new decimal(0))
        {
          value = px.__n5feceb66ffc86f38d952786c[record].thedata[i].zdata;
          // A non-zero timespan turns an accumulated amount into a per-unit-time rate. Zero is
          // left as is to avoid dividing by it.
          if (px.__n5feceb66ffc86f38d952786c[record].timespan != 0)
          {
            value /= px.__n5feceb66ffc86f38d952786c[record].timespan;
          }
          grid[column, row] = value;
        }
        else if (fraction > new decimal(0) && fraction < new decimal(1))
        {
          double current = px.__n5feceb66ffc86f38d952786c[record].thedata[i].zdata;
          if (px.__n5feceb66ffc86f38d952786c[record].timespan != 0)
          {
            current /= px.__n5feceb66ffc86f38d952786c[record].timespan;
          }
          int nextRecord = ty(record);
          double next = px.__n5feceb66ffc86f38d952786c[nextRecord].thedata[i].zdata;
          if (px.__n5feceb66ffc86f38d952786c[nextRecord].timespan != 0)
          {
            next /= px.__n5feceb66ffc86f38d952786c[nextRecord].timespan;
          }
          value = current + (next - current) * (double)fraction;
          grid[column, row] = value;
        }
        if (rowMajor)
        {
          if (i != 0 && (i + 1) % px.__n5feceb66ffc86f38d952786c[record].nx == 0)
          {
            row++;
            column = 0;
          }
          else
          {
            column++;
          }
        }
        else if (i != 0 && (i + 1) % px.__n5feceb66ffc86f38d952786c[record].ny == 0)
        {
          row++;
          column = 0;
        }
        else
        {
          row++;
        }
      }
      aa.ac painter = new aa.ac(bitmap);
      painter.bb();
      for (int i = 0; i <= grid.GetUpperBound(0); i++)
      {
        for (int j = 0; j <= grid.GetUpperBound(1); j++)
        {
          // Opacity is logarithmic in amount*0.125. Amounts up to 0.01 are transparent and 1 or
          // more is fully opaque: with 0.1, log10(10)/2 = 0.5, which gives alpha 115 of 230.
          double amount = grid[i, j] * 0.125;
          double alpha = Math.Log10(amount * 100.0);
          alpha /= Math.Log(100.0, 10.0);
          if (alpha < 0.0)
          {
            alpha = 0.0;
          }
          if (alpha > 1.0)
          {
            alpha = 1.0;
          }
          // The hue moves from 0.6 upward as the amount grows and is capped at 1.0.
          double hue = 0.6 + amount / 4.0;
          if (hue > 1.0)
          {
            hue = 1.0;
          }
          ColorRGB colorRGB = HSL2RGB(hue, 0.5, 0.5);
          painter.az(i, j, Color.FromArgb((int)(alpha * 230.0), (int)colorRGB.R, (int)colorRGB.G, (int)colorRGB.B));
        }
      }
      painter.az(true);
      // The grid starts at row 0 at the top of the image, so the bitmap is mirrored vertically to
      // match map orientation.
      bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
    }

    /// <summary>
    /// Converts a clock time into a fractional index in sd. For example, with steps at 00:00 and
    /// 03:00, the time 01:30 between indices 2 and 3 gives 2.5. Times at or past the last step
    /// clamp to the last index. This assumes the time is not before sd[0].
    /// </summary>
    private void tw(DateTime time, bool secondary)
    {
      if (time >= sd[sd.Length - 1])
      {
        if (secondary)
        {
          sk = (decimal)(sd.Length - 1);
        }
        else
        {
          si = (decimal)(sd.Length - 1);
        }
        return;
      }
      int index = 0;
      while (sd[index] <= time)
      {
        index++;
      }
      index--;
      TimeSpan elapsed = time.Subtract(sd[index]);
      TimeSpan interval = sd[index + 1].Subtract(sd[index]);
      double elapsedMinutes = elapsed.TotalMinutes;
      double intervalMinutes = interval.TotalMinutes;
      decimal fraction = (decimal)(double)(elapsedMinutes / intervalMinutes);
      if (secondary)
      {
        sk = (decimal)index + fraction;
        return;
      }
      si = (decimal)index + fraction;
    }

    private void ua(int timeIndex, bool secondary)
    {
      if (secondary)
      {
        sm = sd[timeIndex];
        return;
      }
      sj = sd[timeIndex];
    }

    /// <summary>
    /// Interpolates compass directions the short way around. For 350 to 10 at 0.5, "to" becomes
    /// 370, which gives 360. That is above the range check, so it stays 360. A jump between 90 and
    /// 180 degrees is not unwrapped.
    /// </summary>
    private double tw(double from, double to, double fraction)
    {
      if (to - from > 90.0)
      {
        from += 360.0;
      }
      if (to - from < -90.0)
      {
        to += 360.0;
      }
      double result = from + (to - from) * fraction;
      if (result > 360.0)
      {
        result -= 360.0;
      }
      if (result < 0.0)
      {
        result += 360.0;
      }
      return result;
    }

    /// <summary>
    /// Chooses the barb thinning factor tl (1 to 4) from the number of screen pixels per grid cell.
    /// It then syncs the nd and nh controls, inverting tl for nh.
    /// </summary>
    private void i()
    {
      PointF origin = pm.WorldToImage(new SharpMap.Geometries.Point(0.0, 0.0));
      PointF unit = pm.WorldToImage(new SharpMap.Geometries.Point(1.0, 1.0));
      double pixelArea = (unit.X - origin.X) * (origin.Y - unit.Y) / 10000f;
      int record = 0;
      if (sr != -1)
      {
        record = sr;
      }
      else if (sp != -1)
      {
        record = sp;
      }
      else if (sq != -1)
      {
        record = sq;
      }
      // The record falls back from wind to pressure to sq, and to record 0 when none is set.
      double cellArea = 1f / qn[record].X * (1f / qn[record].Y);
      double ratio = cellArea / pixelArea;
      if (ratio <= 20.0)
      {
        tl = new decimal(1);
      }
      else if (ratio > 20.0 && ratio <= 200.0)
      {
        tl = new decimal(2);
      }
      else if (ratio > 200.0 && ratio <= 1000.0)
      {
        tl = new decimal(3);
      }
      else
      {
        tl = new decimal(4);
      }
      double spacing = qn[record].X * (double)tl;
      double steps = 1;
      while (0.006949999806238338 * steps < spacing)
      {
        steps++;
      }
      steps /= 10.0;
      int sliderValue = (int)steps;
      if (sliderValue > nd.Maximum)
      {
        nd.Value = nd.Maximum;
      }
      else
      {
        nd.Value = sliderValue;
      }
      // The nh value is the reverse of tl: tl 1 gives the maximum and tl 4 gives maximum minus 3.
      nh.Value = (int)((decimal)nh.Maximum - tl) + 1;
    }

    /// <summary>
    /// Draws the wind barbs, interpolating speed and direction in place in the current buffer. The
    /// buffer is therefore changed by each call with a fraction.
    /// </summary>
    private void tw(decimal fraction, bool secondary)
    {
      var pen = new Pen(Color.Red);
      PointF[] barb = new PointF[0];
      // The start at (500, 500) is outside any longitude and latitude, so the first point always
      // passes the spacing test.
      var lastPoint = new PointF(500f, 500f);
      int record = 0;
      __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.posandwindDataout[] current;
      __n5feceb66ffc86f38d952786c.__n5feceb66ffc86f38d952786c.posandwindDataout[] next;
      Graphics graphics;
      decimal minimumSpacing;
      SharpMap.Map map;
      if (secondary)
      {
        current = ry;
        next = rz;
        record = su;
        pt = new Bitmap(kk.ClientSize.Width, kk.ClientSize.Height);
        graphics = Graphics.FromImage(pt);
        map = pl;
        minimumSpacing = tm * (decimal)(float)qn[record].X;
      }
      else
      {
        current = rw;
        next = rx;
        record = sr;
        pq = new Bitmap(kk.ClientSize.Width, kk.ClientSize.Height);
        graphics = Graphics.FromImage(pq);
        map = pm;
        minimumSpacing = tl * (decimal)(float)qn[record].X;
      }
      graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      for (int i = 0; i <= current.GetUpperBound(0); i++)
      {
        if (fraction > new decimal(0) && fraction < new decimal(1))
        {
          current[i].tws = current[i].tws + (next[i].tws - current[i].tws) * (double)fraction;
          current[i].twd = tw(current[i].twd, next[i].twd, (double)fraction);
        }
        var deltaX = Math.Abs((decimal)lastPoint.X - (decimal)(float)px.__n5feceb66ffc86f38d952786c[record].thedata[i].longitude);
        var deltaY = Math.Abs((decimal)lastPoint.Y - (decimal)(float)px.__n5feceb66ffc86f38d952786c[record].thedata[i].latitude);
        // A point is drawn only when it is at least minimumSpacing from the last drawn point on
        // both axes, or on one axis when the other is exactly equal. This thins the arrows along
        // rows and columns.
        if ((deltaX >= minimumSpacing && deltaY == new decimal(0)) || (deltaX >= minimumSpacing && deltaY >= minimumSpacing) || (deltaY >= minimumSpacing && deltaX == new decimal(0)))
        {
          barb = tw(current[i].tws, current[i].twd, px.__n5feceb66ffc86f38d952786c[record].thedata[i].latitude, px.__n5feceb66ffc86f38d952786c[record].thedata[i].longitude, map);
          if (secondary)
          {
            // Pens are picked in 5-knot bands from 7 upward, with below 3 and 3 to 7 as the lowest
            // bands. The secondary map uses its own pen set.
            if (current[i].tws < 3.0)
            {
              pen = qv;
            }
            else if (current[i].tws >= 3.0 && current[i].tws < 7.0)
            {
              pen = qw;
            }
            else if (current[i].tws >= 7.0 && current[i].tws < 12.0)
            {
              pen = qx;
            }
            else if (current[i].tws >= 12.0 && current[i].tws < 17.0)
            {
              pen = qy;
            }
            else if (current[i].tws >= 17.0 && current[i].tws < 22.0)
            {
              pen = qz;
            }
            else if (current[i].tws >= 22.0 && current[i].tws < 27.0)
            {
              pen = ra;
            }
            else if (current[i].tws >= 27.0 && current[i].tws < 32.0)
            {
              pen = rb;
            }
            else if (current[i].tws >= 32.0 && current[i].tws < 37.0)
            {
              pen = rc;
            }
            else if (current[i].tws >= 37.0 && current[i].tws < 42.0)
            {
              pen = rd;
            }
            else if (current[i].tws >= 42.0 && current[i].tws < 47.0)
            {
              pen = re;
            }
            else if (current[i].tws >= 47.0 && current[i].tws < 52.0)
            {
              pen = rf;
            }
            else if (current[i].tws >= 52.0 && current[i].tws < 57.0)
            {
              pen = rg;
            }
            else if (current[i].tws >= 57.0)
            {
              pen = rh;
            }
          }
          else if (current[i].tws < 3.0)
          {
            pen = rj;
          }
          else if (current[i].tws >= 3.0 && current[i].tws < 7.0)
          {
            pen = rk;
          }
          else if (current[i].tws >= 7.0 && current[i].tws < 12.0)
          {
            pen = rl;
          }
          else if (current[i].tws >= 12.0 && current[i].tws < 17.0)
          {
            pen = rm;
          }
          else if (current[i].tws >= 17.0 && current[i].tws < 22.0)
          {
            pen = rn;
          }
          else if (current[i].tws >= 22.0 && current[i].tws < 27.0)
          {
            pen = ro;
          }
          else if (current[i].tws >= 27.0 && current[i].tws < 32.0)
          {
            pen = rp;
          }
          else if (current[i].tws >= 32.0 && current[i].tws < 37.0)
          {
            pen = rq;
          }
          else if (current[i].tws >= 37.0 && current[i].tws < 42.0)
          {
            pen = rr;
          }
          else if (current[i].tws >= 42.0 && current[i].tws < 47.0)
          {
            pen = rs;
          }
          else if (current[i].tws >= 47.0 && current[i].tws < 52.0)
          {
            pen = rt;
          }
          else if (current[i].tws >= 52.0 && current[i].tws < 57.0)
          {
            pen = ru;
          }
          else if (current[i].tws >= 57.0)
          {
            pen = rv;
          }
          // The barb is a shaft drawn as two segments, plus up to three extra strokes depending on
          // how many points were returned.
          if (barb.Length >= 3)
          {
            graphics.DrawLine(pen, barb[0].X, barb[0].Y, barb[1].X, barb[1].Y);
            graphics.DrawLine(pen, barb[1].X, barb[1].Y, barb[2].X, barb[2].Y);
          }
          if (barb.Length >= 5)
          {
            graphics.DrawLine(pen, barb[3].X, barb[3].Y, barb[4].X, barb[4].Y);
          }
          if (barb.Length >= 7)
          {
            graphics.DrawLine(pen, barb[5].X, barb[5].Y, barb[6].X, barb[6].Y);
          }
          if (barb.Length >= 9)
          {
            graphics.DrawLine(pen, barb[7].X, barb[7].Y, barb[8].X, barb[8].Y);
          }
          lastPoint.X = (float)px.__n5feceb66ffc86f38d952786c[record].thedata[i].longitude;
          lastPoint.Y = (float)px.__n5feceb66ffc86f38d952786c[record].thedata[i].latitude;
        }
      }
    }
  }
}
