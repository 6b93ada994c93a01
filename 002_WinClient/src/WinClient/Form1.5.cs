/*
 * Loads a forecast file into record collections and a sorted inventory, then turns chosen records
 * into map layers: contour segments, a colour-shaded bitmap and coloured barbs drawn from paired
 * vector records. A decimal time position links them: its integer part indexes the timestamps
 * array and its fraction blends a record with the one NextRecnum returns. Each layer method has a
 * secondary flag that swaps in a second set of fields (targetlon, gmap, overviewData3/4, the
 * fast-forward index) in place of the primary ones (timeSlider1Value, exportMap, overviewData1/2,
 * CurrentIndex). DoOK must succeed before the other methods read gribData, inventory or record
 * indices, and SelectTime sets the position the layer methods read.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using SharpMap.Geometries;
using System.Data;
using App.Strings;

namespace WinClient
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Centres exportMap on the midpoint between the first and last data point of record 0, then
    /// sets the zoom from the longitude span and the shape of the grid at the current time
    /// position. Example: a 100x50 grid (ratio 2) shown in an 800x200 control (ratio 4) gives zoom
    /// = 4 / 2 * span, twice the span, so the grid's full height fits the wider control.
    /// </summary>
    private void SetupImage()
    {
      clear_DoOK();
      int count = gribData.Records[0].thedata.Length;
      PointF firstPoint = new PointF((float)gribData.Records[0].thedata[0].longitude, (float)gribData.Records[0].thedata[0].latitude);
      PointF lastPoint = new PointF((float)gribData.Records[0].thedata[count - 1].longitude, (float)gribData.Records[0].thedata[count - 1].latitude);
      // Absolute differences plus the smaller coordinate give the midpoint whichever corner the
      // data starts from.
      double deltaLongitude = firstPoint.X > lastPoint.X ? firstPoint.X - lastPoint.X : lastPoint.X - firstPoint.X;
      double deltaLatitude = firstPoint.Y > lastPoint.Y ? firstPoint.Y - lastPoint.Y : lastPoint.Y - firstPoint.Y;
      double center_x = firstPoint.X > lastPoint.X ? lastPoint.X + deltaLongitude / 2 : firstPoint.X + deltaLongitude / 2;
      double center_y = firstPoint.Y > lastPoint.Y ? lastPoint.Y + deltaLatitude / 2 : firstPoint.Y + deltaLatitude / 2;
      exportMap.Center = new SharpMap.Geometries.Point(center_x, center_y);
      double zoom;
      // SharpMap's Zoom is the map width in world units, so the width is only widened when the
      // control is relatively wider than the grid.
      if ((double)gribData.Records[(int)timeSlider1Value].GridWidth / (double)gribData.Records[(int)timeSlider1Value].GridHeight < (double)mapBox1.Width / (double)mapBox1.Height)
      {
        double controlRatio = (double)mapBox1.Width / (double)mapBox1.Height;
        double gridRatio = (double)gribData.Records[(int)timeSlider1Value].GridWidth / (double)gribData.Records[(int)timeSlider1Value].GridHeight;
        zoom = controlRatio / gridRatio * deltaLongitude;
      }
      else
      {
        zoom = deltaLongitude;
      }
      // Zoom never goes below 15 world units. Image bounds are recomputed for the new view before
      // the control repaints.
      exportMap.Zoom = zoom < 15.0 ? 15 : zoom;
      ComputeImageBounds();
      mapBox1.Refresh();
    }

    /// <summary>
    /// Finds the parameter-2 record at the truncated time position and copies its values, divided
    /// by 100, into a grid. When the position has a fraction, the grid blends each value toward the
    /// following record. Contour levels are then spaced readsettingsint apart, and conrec's output
    /// goes to maxwindarray (secondary) or gspValues. If no record matches, the method returns
    /// early and the previous output stays.
    /// </summary>
    private void RenderWindLayer(bool secondary)
    {
      int timeIndex;
      decimal fraction;
      int record;
      if (secondary)
      {
        timeIndex = (int)decimal.Truncate(targetlon);
        fraction = targetlon - (decimal)timeIndex;
        falttime2 = scanRecnumIndex(timeIndex, 2);
        if (falttime2 == -1)
        {
          return;
        }
        record = falttime2;
      }
      else
      {
        timeIndex = (int)decimal.Truncate(timeSlider1Value);
        fraction = timeSlider1Value - (decimal)timeIndex;
        GSPIndex = scanRecnumIndex(timeIndex, 2);
        if (GSPIndex == -1)
        {
          return;
        }
        record = GSPIndex;
      }
      Conrec conrec = new Conrec();
      double[,] grid = new double[gribData.Records[record].GridWidth, gribData.Records[record].GridHeight];
      double[] longitudes = new double[gribData.Records[record].GridWidth];
      double[] latitudes = new double[gribData.Records[record].GridHeight];
      // If the first two points share a latitude, longitude changes fastest, which makes the data
      // row-major. This test needs at least two points.
      bool rowMajor = gribData.Records[record].thedata[0].latitude == gribData.Records[record].thedata[1].latitude;
      int column = 0;
      int row = 0;
      double value = 0.0;
      double minimum = double.MaxValue;
      double maximum = double.MinValue;
      int i;
      // The axis arrays are filled only in the row-major layout: longitudes come from the first
      // row, and each latitude comes from the first point of its row.
      if (rowMajor)
      {
        for (i = 0; i < gribData.Records[record].GridWidth; i++)
        {
          longitudes[i] = gribData.Records[record].thedata[i].longitude;
        }
        int offset = 0;
        for (int j = 0; j < gribData.Records[record].GridHeight; j++)
        {
          latitudes[j] = gribData.Records[record].thedata[offset].latitude;
          offset += gribData.Records[record].GridWidth;
        }
      }
      int nextRecord = -1;
      // NextRecnum is only asked for when the fraction lies strictly between 0 and 1. A
      // whole-number position uses the record alone.
      if (fraction > new decimal(0) && fraction < new decimal(1))
      {
        nextRecord = NextRecnum(record);
      }
      for (int j = 0; j <= gribData.Records[record].thedata.GetUpperBound(0); j++)
      {
        if (fraction == new decimal(0))
        {
          value = gribData.Records[record].thedata[j].zdata / 100f;
          grid[column, row] = value;
        }
        else if (fraction > new decimal(0) && fraction < new decimal(1))
        {
          double current = gribData.Records[record].thedata[j].zdata / 100f;
          double next = gribData.Records[nextRecord].thedata[j].zdata / 100f;
          // Linear blend. For example, current 1000, next 1010 and fraction 0.25 give 1002.5.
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
        // In row-major order the column advances and wraps to a new row after every GridWidth
        // points. With width 3, j = 2 makes (2 + 1) % 3 == 0, so the next value goes to row 1,
        // column 0.
        if (rowMajor)
        {
          if (j != 0 && (j + 1) % gribData.Records[record].GridWidth == 0)
          {
            row++;
            column = 0;
          }
          else
          {
            column++;
          }
        }
        else if (j != 0 && (j + 1) % gribData.Records[record].GridHeight == 0)
        {
          row++;
          column = 0;
        }
        else
        {
          row++;
        }
      }
      // The integer bounds are pushed outward to multiples of readsettingsint, which must be
      // nonzero or % throws. Example with step 4: minimum 1003.7 truncates to 1003 and falls to
      // 1000; maximum 1021.2 becomes 1021 and rises to 1024, giving (1024 - 1000) / 4 + 1 = 7
      // levels.
      int lowest = (int)minimum;
      int highest = (int)maximum;
      while (lowest % readsettingsint != 0)
      {
        lowest--;
      }
      while (highest % readsettingsint != 0)
      {
        highest++;
      }
      int levelCount = (highest - lowest) / readsettingsint + 1;
      double[] levels = new double[levelCount];
      for (i = 0; i <= levels.GetUpperBound(0); i++)
      {
        levels[i] = lowest + readsettingsint * i;
      }
      if (secondary)
      {
        maxwindarray = conrec.contour(grid, longitudes, latitudes, levels.Length, levels);
        return;
      }
      gspValues = conrec.contour(grid, longitudes, latitudes, levels.Length, levels);
    }

    /// <summary>
    /// Tries to replace the shown forecast with the file at source. It loads through ReadInventory
    /// when alternate is set and through LoadInventory otherwise, rebuilds and sorts the inventory,
    /// and checks the result with tw. It returns 0 when the file is accepted and -1 when it is not.
    /// </summary>
    private int DoOK(string source, bool alternate)
    {
      int result;
      GribDecoder.RecordCollection shownData = gribData;
      MainForm.Inventory[] shownInventory = inventory;
      try
      {
        MainForm reader = new MainForm();
        if (alternate)
        {
          gribData = reader.ReadInventory(source);
        }
        else
        {
          gribData = reader.LoadInventory(source);
        }
        // One inventory entry per record. Recnum keeps the record's original index, so entries
        // still point into gribData after sorting.
        inventory = new MainForm.Inventory[gribData.Records.GetUpperBound(0) + 1];
        for (int i = 0; i <= inventory.GetUpperBound(0); i++)
        {
          inventory[i].Parameter = gribData.Records[i].parameter;
          inventory[i].Timestamp = Convert.ToDateTime(gribData.Records[i].timestamp);
          inventory[i].timespan = gribData.Records[i].timespan;
          inventory[i].Recnum = i;
        }
        MainForm.RecordSorter comparer = new MainForm.RecordSorter(typeof(MainForm.Inventory), aa.ao.aaa());
        Array.Sort(inventory, (IComparer)comparer);
        reader.Dispose();
        // tw adds its penalties together: -1 for an odd count of parameters 33/34, -2 for a
        // degenerate grid, -4 for no records. A combined -3 reaches the final else and is rejected
        // without a message. A lone -1 lets the user confirm through the input box, and anything
        // -4 or lower reports the empty or broken file.
        int check = tw(gribData, inventory);
        if (check == 0)
        {
          result = 0;
        }
        else if (check == -1)
        {
          InputBoxResult inputBoxResult = InputBox.Show(stringResources.GetString(aa.ao.aab()), aa.ao.xp(), aa.ao.vy(), new InputBoxValidatingHandler(InputBox_Validating), -1, -1, false, aa.ao.vy(), false);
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
          MessageBox.Show(stringResources.GetString(aa.ao.aac()));
          result = -1;
        }
        else if (check <= -4)
        {
          MessageBox.Show(stringResources.GetString(aa.ao.aad()));
          result = -1;
        }
        else
        {
          result = -1;
        }
      }
      catch (Exception)
      {
        MessageBox.Show(stringResources.GetString(aa.ao.aab()));
        result = -1;
      }
      // A refused file leaves the forecast on show as it was.
      if (result != 0)
      {
        gribData = shownData;
        inventory = shownInventory;
      }
      return result;
    }

    /// <summary>
    /// Returns a penalty sum, where 0 means no problem was found. Example: an odd number of
    /// parameter 33/34 entries together with a grid only one cell wide gives -1 - 2 = -3.
    /// </summary>
    private int tw(GribDecoder.RecordCollection data, MainForm.Inventory[] inventory)
    {
      int result = 0;
      int windCount = 0;
      for (int i = 0; i < inventory.Length; i++)
      {
        if (this.inventory[i].Parameter == 33 || this.inventory[i].Parameter == 34)
        {
          windCount++;
        }
      }
      if (windCount % 2 != 0)
      {
        result--;
      }
      // The length test comes first so that Records[0] is only read when a record exists.
      if (data.Records.Length > 0 && (data.Records[0].GridWidth <= 1 || data.Records[0].GridHeight <= 1))
      {
        result -= 2;
      }
      if (data.Records.Length == 0)
      {
        result -= 4;
      }
      return result;
    }

    /// <summary>
    /// Walks the sorted inventory one timestamp group at a time. In each group it looks for an
    /// entry with firstParameter and then one with secondParameter, counting groups until it
    /// reaches targetStep. The pair found there goes to BuildWindData, which fills one of four
    /// overviewData arrays chosen by next and secondary. The walk depends on entries with the same
    /// timestamp being adjacent.
    /// </summary>
    private void LoadVectorField(int targetStep, int firstParameter, int secondParameter, bool next, bool secondary)
    {
      DateTime timestamp = default(DateTime);
      int firstRecord = 0;
      int secondRecord = 0;
      if (!secondary)
      {
        // Reset to -1 so that, if no match is found, the index does not point at a stale record.
        CurrentIndex = -1;
      }
      else
      {
        flyspeedFastForwardMultiplierIndex = -1;
      }
      MainForm converter = new MainForm();
      int step = 0;
      try
      {
        int i = 0;
        while (i <= inventory.GetUpperBound(0))
        {
          // Skips the rest of the previous group. The default DateTime start lets the first entry
          // through.
          while (inventory[i].Timestamp == timestamp)
          {
            i++;
          }
          timestamp = inventory[i].Timestamp;
          while (inventory[i].Parameter != firstParameter)
          {
            i++;
          }
          // The parameter search may run into the next group, so a match only counts if it still
          // carries this group's timestamp.
          if (inventory[i].Timestamp == timestamp && inventory[i].Parameter == firstParameter)
          {
            firstRecord = inventory[i].Recnum;
            if (secondary)
            {
              flyspeedFastForwardMultiplierIndex = firstRecord;
            }
            else
            {
              CurrentIndex = firstRecord;
            }
          }
          while (inventory[i].Parameter != secondParameter)
          {
            i++;
          }
          if (inventory[i].Timestamp == timestamp && inventory[i].Parameter == secondParameter)
          {
            secondRecord = inventory[i].Recnum;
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
        CurrentIndex = -1;
        return;
      }
      // The loop can also end without reaching targetStep; in that case nothing is built.
      if (step != targetStep)
      {
        return;
      }
      if (next)
      {
        if (secondary)
        {
          converter.BuildWindData(gribData.Records[firstRecord], gribData.Records[secondRecord], ref overviewData4);
        }
        else
        {
          converter.BuildWindData(gribData.Records[firstRecord], gribData.Records[secondRecord], ref overviewData2);
        }
      }
      else if (secondary)
      {
        converter.BuildWindData(gribData.Records[firstRecord], gribData.Records[secondRecord], ref overviewData3);
      }
      else
      {
        converter.BuildWindData(gribData.Records[firstRecord], gribData.Records[secondRecord], ref overviewData1);
      }
      converter.Dispose();
      GC.Collect();
    }

    /// <summary>
    /// Linear search for the inventory entry whose timestamp equals timestamps[timeIndex] and whose
    /// Parameter matches. It returns that entry's Recnum, an index into gribData.Records, or -1
    /// once every entry has been checked.
    /// </summary>
    private int scanRecnumIndex(int timeIndex, int parameter)
    {
      DateTime timestamp = timestamps[timeIndex];
      int index = -1;
      do
      {
        index++;
        if (index == inventory.GetUpperBound(0) + 1)
        {
          return -1;
        }
      }
      while (inventory[index].Timestamp != timestamp || inventory[index].Parameter != parameter);
      return inventory[index].Recnum;
    }

    /// <summary>
    /// Treats segments as a flat array in which each line starts at index i as x1, y1, x2, y2 in
    /// world coordinates, with consecutive lines stride apart. The array must hold i + 3 for every
    /// start index. Points are projected with the chosen map onto a new bitmap: bmpMarker sized to
    /// exportBaseBitmap when secondary, or gspBitmap sized to the map control otherwise.
    /// </summary>
    private void DrawGspLayer(double[] segments, int stride, bool secondary)
    {
      var pen = new Pen(Color.Blue, 1);
      Graphics graphics;
      SharpMap.Map map;
      if (secondary)
      {
        bmpMarker = new Bitmap(exportBaseBitmap.Width, exportBaseBitmap.Height);
        graphics = Graphics.FromImage(bmpMarker);
        map = gmap;
      }
      else
      {
        gspBitmap = new Bitmap(mapBox1.ClientSize.Width, mapBox1.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
        graphics = Graphics.FromImage(gspBitmap);
        map = exportMap;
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
    /// Builds a bitmap sized to the record at the truncated time position; it stays blank when
    /// record is -1. Each value is divided by its record's timespan when that is nonzero, and
    /// blended toward NextRecnum's record when the position has a fraction. Each cell is then
    /// painted with a colour and transparency taken from its value.
    /// </summary>
    private void DrawCubicPolarStereoLayer(int record, bool secondary)
    {
      int timeIndex = 0;
      decimal fraction = new decimal(0);
      Bitmap bitmap;
      if (secondary)
      {
        timeIndex = (int)decimal.Truncate(targetlon);
        fraction = targetlon - (decimal)timeIndex;
        exportCubicPolarStereoBitmap = new Bitmap(gribData.Records[(int)targetlon].GridWidth, gribData.Records[(int)targetlon].GridHeight);
        bitmap = exportCubicPolarStereoBitmap;
      }
      else
      {
        timeIndex = (int)decimal.Truncate(timeSlider1Value);
        fraction = timeSlider1Value - (decimal)timeIndex;
        cubicPolarStereoBitmap = new Bitmap(gribData.Records[(int)timeSlider1Value].GridWidth, gribData.Records[(int)timeSlider1Value].GridHeight);
        bitmap = cubicPolarStereoBitmap;
      }
      if (record == -1)
      {
        return;
      }
      double[,] grid = new double[gribData.Records[record].GridWidth,
                                  gribData.Records[record].GridHeight];

      bool rowMajor = gribData.Records[record].thedata[0].latitude == gribData.Records[record].thedata[1].latitude;
      int column = 0;
      int row = 0;
      double value = 0.0;
      for (int i = 0; i <= gribData.Records[record].thedata.GetUpperBound(0); i++)
      {
        if (fraction == new decimal(0))
        {
          value = gribData.Records[record].thedata[i].zdata;
          if (gribData.Records[record].timespan != 0)
          {
            value /= gribData.Records[record].timespan;
          }
          grid[column, row] = value;
        }
        else if (fraction > new decimal(0) && fraction < new decimal(1))
        {
          double current = gribData.Records[record].thedata[i].zdata;
          if (gribData.Records[record].timespan != 0)
          {
            current /= gribData.Records[record].timespan;
          }
          int nextRecord = NextRecnum(record);
          double next = gribData.Records[nextRecord].thedata[i].zdata;
          if (gribData.Records[nextRecord].timespan != 0)
          {
            next /= gribData.Records[nextRecord].timespan;
          }
          value = current + (next - current) * (double)fraction;
          grid[column, row] = value;
        }
        if (rowMajor)
        {
          if (i != 0 && (i + 1) % gribData.Records[record].GridWidth == 0)
          {
            row++;
            column = 0;
          }
          else
          {
            column++;
          }
        }
        else if (i != 0 && (i + 1) % gribData.Records[record].GridHeight == 0)
        {
          row++;
          column = 0;
        }
        else
        {
          row++;
        }
      }
      BitmapPixels painter = new BitmapPixels(bitmap);
      painter.Lock();
      for (int i = 0; i <= grid.GetUpperBound(0); i++)
      {
        for (int j = 0; j <= grid.GetUpperBound(1); j++)
        {
          // Example: value 8 gives amount 1, log10(100) = 2, divided by 2 gives alpha 1 (opacity
          // 230) and hue 0.85. Value 0.8 gives amount 0.1 and alpha 0.5 (opacity 115). Value 0.08
          // or lower, if positive, is fully transparent.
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
          // The hue rises from 0.6 with amount and is capped at 1. Saturation and lightness stay
          // fixed at 0.5.
          double hue = 0.6 + amount / 4.0;
          if (hue > 1.0)
          {
            hue = 1.0;
          }
          ColorRGB colorRGB = HSL2RGB(hue, 0.5, 0.5);
          // The grid's first index becomes the pixel x and its second the pixel y.
          painter.SetPixel(i, j, Color.FromArgb((int)(alpha * 230.0), (int)colorRGB.R, (int)colorRGB.G, (int)colorRGB.B));
        }
      }
      painter.Unlock(true);
      // The grid starts at row 0 at the top of the image, so a grid stored south first is mirrored
      // vertically to match map orientation.
      if (gribData.Records[record].thedata[0].latitude < gribData.Records[record].thedata[gribData.Records[record].thedata.Length - 1].latitude)
        bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
    }

    /// <summary>
    /// Turns a DateTime into a decimal time position: the index of the last timestamp not after
    /// time, plus the elapsed share of the interval to the next one. Example with timestamps 00:00,
    /// 03:00 and 06:00: 04:30 gives index 1 and 90 of 180 minutes, so the position is 1.5. The
    /// timestamps must be in ascending order.
    /// </summary>
    private void SelectTime(DateTime time, bool secondary)
    {
      // Times at or after the last timestamp select that exact index, with no fraction.
      if (time >= timestamps[timestamps.Length - 1])
      {
        if (secondary)
        {
          targetlon = (decimal)(timestamps.Length - 1);
        }
        else
        {
          timeSlider1Value = (decimal)(timestamps.Length - 1);
        }
        return;
      }
      int index = 0;
      while (timestamps[index] <= time)
      {
        index++;
      }
      index--;
      TimeSpan elapsed = time.Subtract(timestamps[index]);
      TimeSpan interval = timestamps[index + 1].Subtract(timestamps[index]);
      double elapsedMinutes = elapsed.TotalMinutes;
      double intervalMinutes = interval.TotalMinutes;
      decimal fraction = (decimal)(double)(elapsedMinutes / intervalMinutes);
      if (secondary)
      {
        targetlon = (decimal)index + fraction;
        return;
      }
      timeSlider1Value = (decimal)index + fraction;
    }

    /// <summary>
    /// Copies the timestamp at timeIndex into forecastStatus (secondary) or currentTime.
    /// </summary>
    private void TimeSlider1_ValueChanged(int timeIndex, bool secondary)
    {
      if (secondary)
      {
        forecastStatus = timestamps[timeIndex];
        return;
      }
      currentTime = timestamps[timeIndex];
    }

    /// <summary>
    /// Blends two directions in degrees. When they are more than 90 apart, 360 is added to the
    /// smaller one, and the result is wrapped back into 0 to 360. Example: from 10 to 350 at
    /// fraction 0.25 shifts from to 370, gives 370 - 20 * 0.25 = 365, and wraps to 5.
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
    /// Chooses a thinning factor asteps and the barb length sliders by comparing one grid cell with
    /// the on-screen size of one world unit in exportMap. The record is the first valid one among
    /// CurrentIndex, GSPIndex and CubicPolarStereoIndex, or 0 if none is valid. Example: 50 px per
    /// unit on both axes gives pixelArea 0.25; spacing 0.5 by 0.5 gives cellArea 4 and ratio 16, so
    /// asteps is 1.
    /// </summary>
    private void ParameterizeChartTypesBasedOnGrib()
    {
      PointF origin = exportMap.WorldToImage(new SharpMap.Geometries.Point(0.0, 0.0));
      PointF unit = exportMap.WorldToImage(new SharpMap.Geometries.Point(1.0, 1.0));
      double pixelArea = (unit.X - origin.X) * (origin.Y - unit.Y) / 10000f;
      int record = 0;
      if (CurrentIndex != -1)
      {
        record = CurrentIndex;
      }
      else if (GSPIndex != -1)
      {
        record = GSPIndex;
      }
      else if (CubicPolarStereoIndex != -1)
      {
        record = CubicPolarStereoIndex;
      }
      double cellArea = 1f / gridSpacing[record].X * (1f / gridSpacing[record].Y);
      double ratio = cellArea / pixelArea;
      // Bands: up to 20 gives 1, up to 200 gives 2, up to 1000 gives 3, and anything larger gives
      // 4.
      if (ratio <= 20.0)
      {
        asteps = new decimal(1);
      }
      else if (ratio > 20.0 && ratio <= 200.0)
      {
        asteps = new decimal(2);
      }
      else if (ratio > 200.0 && ratio <= 1000.0)
      {
        asteps = new decimal(3);
      }
      else
      {
        asteps = new decimal(4);
      }
      double spacing = gridSpacing[record].X * (double)asteps;
      double steps = 1;
      // Finds the smallest whole count whose product with the constant reaches spacing. Divided by
      // ten and truncated, it sets the maximum barb length, capped at the slider's maximum.
      while (0.006949999806238338 * steps < spacing)
      {
        steps++;
      }
      steps /= 10.0;
      int sliderValue = (int)steps;
      if (sliderValue > tb_Barb_MaxLengthPX.Maximum)
      {
        tb_Barb_MaxLengthPX.Value = tb_Barb_MaxLengthPX.Maximum;
      }
      else
      {
        tb_Barb_MaxLengthPX.Value = sliderValue;
      }
      // The minimum slider drops by one for each extra step of thinning. For example, Maximum 10
      // with asteps 2 gives 9.
      tb_Barb_MinLengthPX.Value = (int)((decimal)tb_Barb_MinLengthPX.Maximum - asteps) + 1;
    }

    /// <summary>
    /// Draws one barb per point that passes a spacing filter onto a new bitmap, with its pen chosen
    /// by speed. When fraction lies strictly between 0 and 1, speed and direction are first blended
    /// toward the next data set, and the blend is stored back into the current array's elements.
    /// Element i of the data arrays pairs with point i of the record.
    /// </summary>
    private void DrawCurrentLayer(decimal fraction, bool secondary)
    {
      var pen = new Pen(Color.Red);
      PointF[] barb = new PointF[0];
      var lastPoint = new PointF(500f, 500f);
      int record = 0;
      MainForm.posandwindDataout[] current;
      MainForm.posandwindDataout[] next;
      Graphics graphics;
      decimal minimumSpacing;
      SharpMap.Map map;
      if (secondary)
      {
        current = overviewData3;
        next = overviewData4;
        record = flyspeedFastForwardMultiplierIndex;
        WindfahnewhiteOutline = new Bitmap(mapBox1.ClientSize.Width, mapBox1.ClientSize.Height);
        graphics = Graphics.FromImage(WindfahnewhiteOutline);
        map = gmap;
        // The minimum spacing is the thinning factor times the grid's x spacing. For example,
        // asteps 2 with spacing 0.5 gives 1.0.
        minimumSpacing = dsteps * (decimal)(float)gridSpacing[record].X;
      }
      else
      {
        current = overviewData1;
        next = overviewData2;
        record = CurrentIndex;
        currentBitmap = new Bitmap(mapBox1.ClientSize.Width, mapBox1.ClientSize.Height);
        graphics = Graphics.FromImage(currentBitmap);
        map = exportMap;
        minimumSpacing = asteps * (decimal)(float)gridSpacing[record].X;
      }
      graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      for (int i = 0; i <= current.GetUpperBound(0); i++)
      {
        if (fraction > new decimal(0) && fraction < new decimal(1))
        {
          current[i].tws = current[i].tws + (next[i].tws - current[i].tws) * (double)fraction;
          current[i].twd = tw(current[i].twd, next[i].twd, (double)fraction);
        }
        // A point passes if it is at least minimumSpacing from the last drawn point on both axes,
        // or on one axis with zero distance on the other. With spacing 1.0 and the same latitude,
        // a point 0.5 east is skipped and one 1.0 east is drawn. lastPoint starts at (500, 500).
        var deltaX = Math.Abs((decimal)lastPoint.X - (decimal)(float)gribData.Records[record].thedata[i].longitude);
        var deltaY = Math.Abs((decimal)lastPoint.Y - (decimal)(float)gribData.Records[record].thedata[i].latitude);
        if ((deltaX >= minimumSpacing && deltaY == new decimal(0)) || (deltaX >= minimumSpacing && deltaY >= minimumSpacing) || (deltaY >= minimumSpacing && deltaX == new decimal(0)))
        {
          barb = tw(current[i].tws, current[i].twd, gribData.Records[record].thedata[i].latitude, gribData.Records[record].thedata[i].longitude, map);
          if (secondary)
          {
            // The speed is sorted into thirteen bands, with edges at 3 and then every 5 up to 57.
            // For example, 14.2 falls in the 12–17 band. The secondary and primary layers use
            // separate pen sets.
            if (current[i].tws < 3.0)
            {
              pen = borderPen_1f;
            }
            else if (current[i].tws >= 3.0 && current[i].tws < 7.0)
            {
              pen = borderPen_0f;
            }
            else if (current[i].tws >= 7.0 && current[i].tws < 12.0)
            {
              pen = borderPen_0;
            }
            else if (current[i].tws >= 12.0 && current[i].tws < 17.0)
            {
              pen = borderPen_2;
            }
            else if (current[i].tws >= 17.0 && current[i].tws < 22.0)
            {
              pen = borderPen_2b;
            }
            else if (current[i].tws >= 22.0 && current[i].tws < 27.0)
            {
              pen = borderPen_ImageView;
            }
            else if (current[i].tws >= 27.0 && current[i].tws < 32.0)
            {
              pen = rahmen_darkblue;
            }
            else if (current[i].tws >= 32.0 && current[i].tws < 37.0)
            {
              pen = strichPen3;
            }
            else if (current[i].tws >= 37.0 && current[i].tws < 42.0)
            {
              pen = strichPen4;
            }
            else if (current[i].tws >= 42.0 && current[i].tws < 47.0)
            {
              pen = strichPen5;
            }
            else if (current[i].tws >= 47.0 && current[i].tws < 52.0)
            {
              pen = strichPen;
            }
            else if (current[i].tws >= 52.0 && current[i].tws < 57.0)
            {
              pen = strichPen2;
            }
            else if (current[i].tws >= 57.0)
            {
              pen = Kreuz;
            }
          }
          else if (current[i].tws < 3.0)
          {
            pen = rahmen_violet;
          }
          else if (current[i].tws >= 3.0 && current[i].tws < 7.0)
          {
            pen = rahmen_tuerkis;
          }
          else if (current[i].tws >= 7.0 && current[i].tws < 12.0)
          {
            pen = rahmen_pink;
          }
          else if (current[i].tws >= 12.0 && current[i].tws < 17.0)
          {
            pen = rahmen_schwarz;
          }
          else if (current[i].tws >= 17.0 && current[i].tws < 22.0)
          {
            pen = borderPen_white1p;
          }
          else if (current[i].tws >= 22.0 && current[i].tws < 27.0)
          {
            pen = borderpen_black1p;
          }
          else if (current[i].tws >= 27.0 && current[i].tws < 32.0)
          {
            pen = BarbPen;
          }
          else if (current[i].tws >= 32.0 && current[i].tws < 37.0)
          {
            pen = Gitterpen;
          }
          else if (current[i].tws >= 37.0 && current[i].tws < 42.0)
          {
            pen = borderPen_3;
          }
          else if (current[i].tws >= 42.0 && current[i].tws < 47.0)
          {
            pen = borderPen_4;
          }
          else if (current[i].tws >= 47.0 && current[i].tws < 52.0)
          {
            pen = rahmen_schwarz2;
          }
          else if (current[i].tws >= 52.0 && current[i].tws < 57.0)
          {
            pen = rahmen_gruen;
          }
          else if (current[i].tws >= 57.0)
          {
            pen = rahmen_violet2;
          }
          // Points 0, 1 and 2 form a connected line; the pairs 3–4, 5–6 and 7–8 are drawn as
          // separate strokes only if the array holds them.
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
          // Only drawn points move lastPoint, so spacing is measured from the last barb drawn
          // rather than the last point visited.
          lastPoint.X = (float)gribData.Records[record].thedata[i].longitude;
          lastPoint.Y = (float)gribData.Records[record].thedata[i].latitude;
        }
      }
    }
  }
}
