/*
 * A Windows Forms window whose one button opens a file dialog, passes the chosen file to
 * GribDecoder and then shows a message from StringTable. Alongside the form are wind helpers:
 * BuildWindData pairs U and V values point by point and runs each pair through ComputeBearing and
 * then NormalizeBearing. RecordSorter orders objects by a comma-separated list of member names
 * using reflection. Plain structs carry positions, grid values, timestamps and wind speed and
 * direction.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace App.Strings
{
// main windows
public class MainForm : System.Windows.Forms.Form
{
  public struct Datapoint
  {
    public float Latitude;
    public float Longitude;
    public float Zdata;
    public Datapoint(float Lat_, float Lon_, float Zdata_)
    {
    Latitude = Lat_;
    Longitude = Lon_;
    Zdata = Zdata_;
    }
  }

public struct Inventory
  {
    public int Recnum;
    public int Parameter;
    public DateTime Timestamp;
    public int timespan;
    public Inventory(int Recnum_, int Parameter_, DateTime Timestamp_,
  int timespan_)
    {
      Recnum = Recnum_;
      Parameter = Parameter_;
      Timestamp = Timestamp_;
      timespan = timespan_;
    }
  }

  /// <summary>
  /// Compares two objects key by key in list order; the first key whose values differ decides the
  /// result, and a descending key flips its sign. For example, "Recnum desc, Parameter" puts the
  /// largest Recnum first and breaks ties by ascending Parameter.
  /// </summary>
  public class RecordSorter : IComparer
  {
    Type t;
    SortKey[] SortKeys;

    private struct SortKey
    {
      public System.Reflection.FieldInfo FieldInfo;
      public System.Reflection.PropertyInfo PropertyInfo;
      public bool Descending;
      public bool CaseInsensitive;
    }

    /// <summary>
    /// Suffixes are stripped in a fixed order, " desc" first and then " ci", so "Name ci desc" sets
    /// both flags while "Name desc ci" leaves "Name desc" as the member name. A public field is
    /// looked up first, and a property only when no field has that name.
    /// </summary>
    public RecordSorter (System.Type t, string sortInfo)
    {
      string[] SortFields = sortInfo.Split(',');        // Split SortExpression

      SortKeys = new SortKey[SortFields.Length];

      // For each field in the SortExpression, get a FieldInfo
      for (int i=0; i < SortFields.Length; i++)
      {
        string s = SortFields[i].Trim();
        if (s.ToLower().EndsWith(" desc"))
        {
          SortKeys[i].Descending = true;
          s = s.Substring(0, s.Length - 5).TrimEnd();
        }
        if (s.ToLower().EndsWith(" ci"))
        {
          SortKeys[i].CaseInsensitive = true;
          s = s.Substring(0, s.Length - 3).TrimEnd();
        }
        SortKeys[i].FieldInfo = t.GetField(s);
        if (SortKeys[i].FieldInfo == null)
          SortKeys[i].PropertyInfo = t.GetProperty(s);
      }
    }

    /// <summary>
    /// Returns 0 only when every key compares equal. Outside the case-insensitive path, the first
    /// value must implement IComparable.
    /// </summary>
    public int Compare(object o1, object o2)
    {
      for (int i=0; i<SortKeys.Length; i++)
      {
        object Value1;
        object Value2;

    if (SortKeys[i].FieldInfo != null)
    {
      Value1 = SortKeys[i].FieldInfo.GetValue(o1);
      Value2 = SortKeys[i].FieldInfo.GetValue(o2);
    }
    else
    {
      Value1 = SortKeys[i].PropertyInfo.GetValue(o1, null);
      Value2 = SortKeys[i].PropertyInfo.GetValue(o2, null);
    }

        int Result;
        // String fields marked ci compare with ignoreCase set, so "abc" and "ABC" tie; every other
        // key uses the value's own CompareTo.
        if ((SortKeys[i].CaseInsensitive) && (SortKeys[i].FieldInfo.FieldType == typeof(System.String)))
          Result = String.Compare(Value1.ToString(), Value2.ToString(), true);
        else
          Result = ((IComparable)Value1).CompareTo(Value2);

        if (Result != 0)
        {
          if (SortKeys[i].Descending)
            Result = -Result;
          return Result;
        }
      }
      return 0;
    }
  }

  private System.Windows.Forms.Button button1;
  public System.ComponentModel.Container components;


  // construct window
  public MainForm()
  {
    InitializeComponent();

  }


  // release resource
  protected override void Dispose(bool disposing)
  {
    // Owned components are released only on an explicit Dispose, when disposing is true, and not
    // from the finalizer.
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Layout is suspended while the button is configured and added, and the button's Click and the
  /// form's Load are wired to their handlers.
  /// </summary>
  public void InitializeComponent()
  {
    this.button1 = new System.Windows.Forms.Button();
    this.SuspendLayout();
    //
    // button1
    //
    this.button1.Location = new System.Drawing.Point(28, 23);
    this.button1.Name = "button1";
    this.button1.Size = new System.Drawing.Size(79, 30);
    this.button1.TabIndex = 0;
    this.button1.Text = "button1";
    this.button1.UseVisualStyleBackColor = true;
    this.button1.Click += new System.EventHandler(this.button1_Click);
    //
    // MainForm
    //
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(292, 266);
    this.Controls.Add(this.button1);
    this.Name = "Form1";
    this.Text = "Form1";
    this.Load += new System.EventHandler(this.OnFormLoad);
    this.ResumeLayout(false);
  }


  // main entry point
  [STAThread]
  private static void Main()
  {
    // Runs the message loop until the form closes; the STAThread attribute gives the thread the
    // apartment model that dialogs such as OpenFileDialog need.
    System.Windows.Forms.Application.Run(new MainForm());
  }

  /// <summary>
  /// Each call uses a new decoder and a new collection, which is passed by ref and then returned.
  /// </summary>
  public GribDecoder.RecordCollection LoadInventory(string fileName)
  {
    GribDecoder decoder = new GribDecoder();
    GribDecoder.RecordCollection records = new GribDecoder.RecordCollection();
    decoder.v(ref records, fileName);
    return records;
  }

  public GribDecoder.RecordCollection ReadInventory(string fileName)
  {
    GribDecoder decoder = new GribDecoder();
    GribDecoder.RecordCollection records = new GribDecoder.RecordCollection();
    decoder.w(ref records, fileName);
    return records;
  }

  public void OnFormLoad(object sender, EventArgs e)
  {
  }

/// <summary>
/// Both arguments are ignored; the result has zero components and DateTime.MinValue.
/// </summary>
public xyDataout CreateXyData(xyDataout data, DateTime timestamp)
  {
    return new xyDataout();
  }

/// <summary>
/// Atan yields an angle between -90 and 90 degrees, which is then moved into the right quadrant.
/// U=1,V=1 gives 45; U=-1,V=1 gives -45+360=315; U=1,V=-1 gives -45+180=135; V=0,U=-3 gives
/// -90+360=270.
/// </summary>
public double ComputeBearing(double Ucomp, double Vcomp)
	{
		double windDirection;
		if (Vcomp != 0)
		{
			windDirection = System.Math.Atan(Ucomp / Vcomp);
			windDirection = ((windDirection) * (57.29577951308232)); // multiple by the rad to deg factor.
		}
		else
		{
			windDirection = System.Math.Sign(Ucomp) * 90;
		}

		if (Vcomp < 0)
		{
			// Direction should be between 90 and 270 degrees.
			windDirection += 180;
		}
		else if (Ucomp < 0)
		{
			// Direction should be between 270 and 360 degrees.
			windDirection += 360;
		}

		return windDirection;
	}

/// <summary>
/// Only one wrap is applied, so inputs in [0,360) map back into that range: 45 becomes 225 and 315
/// becomes 495-360=135.
/// </summary>
public double NormalizeBearing(double WDirComp) //converts Grib conventions to standard 360 degree windrose coordinates.
	{
		double windDirection;
		//0 means wind coming from north, 90 means coming from east. Add 180 to all vals.
    windDirection = WDirComp + 180;
    if (windDirection >= 360)
    {
      windDirection -= 360;
    }
    return windDirection;
	}



  /// <summary>
  /// Turns a U record (parameter 33) and a V record (34) on the same grid into one entry per grid
  /// point: position (longitude, latitude), tws in knots and twd in degrees the wind comes from.
  /// </summary>
  public void BuildWindData(GribDecoder.Gribrecord u, GribDecoder.Gribrecord v, ref posandwindDataout[] result)
  {
    // The array length comes from u, and values pair up by index, so v must list the same points
    // in the same order.
    result = new posandwindDataout[u.thedata.Length];
    for (int i = 0; i < result.Length; i++)
    {
      double ucomp = u.thedata[i].zdata;
      double vcomp = v.thedata[i].zdata;
      result[i].position = new PointF(u.thedata[i].longitude, u.thedata[i].latitude);
      // Multiplying by 3600/1852 turns metres per second into knots; U=3, V=4 gives 5 m/s, about
      // 9.72 knots.
      result[i].tws = Math.Sqrt(ucomp * ucomp + vcomp * vcomp) * 3600.0 / 1852.0;
      result[i].twd = NormalizeBearing(ComputeBearing(ucomp, vcomp));
    }
  }

  /// <summary>
  /// The chosen name goes to the decoder twice, first alone and then with a collection passed by
  /// ref.
  /// </summary>
  private void button1_Click(object sender, EventArgs e)
  {
    OpenFileDialog openFileDialog1 = new OpenFileDialog();
    openFileDialog1.ShowDialog();

    GribDecoder decoder = new GribDecoder();
    GribDecoder.RecordCollection records = new GribDecoder.RecordCollection();
    decoder.v(openFileDialog1.FileName);
    decoder.v(ref records, openFileDialog1.FileName);
    MessageBox.Show(StringTable.ReadSegment962());
  }

  /// <summary>
  /// The server comes from the SmtpServer app setting; any exception from sending is caught and
  /// ignored, so the method returns normally whether or not the mail went out.
  /// </summary>
  public void SendReportMail()
  {
    System.Web.Mail.SmtpMail.SmtpServer = System.Configuration.ConfigurationManager.AppSettings["SmtpServer"];
    System.Web.Mail.MailMessage msg = new System.Web.Mail.MailMessage();
    msg.To = "elvator@comcast.net";
    msg.From = "zaltevia@gmail.com";
    msg.Body = "Test";


    try
    {
     System.Web.Mail.SmtpMail.Send(msg);
    }
    catch (Exception)
    {
    }

  }

  public struct ZDataTime
  {
    public double zdata;
    public DateTime timestamp;
    public int timespan;
  }

  public struct posandZDataout
  {
    public double zdata;
    public System.Drawing.PointF position;
  }

  /// <summary>
  /// Filled by BuildWindData: tws in knots, twd in degrees after normalizing.
  /// </summary>
  public struct posandwindDataout
  {
    public double tws;
    public double twd;
    public System.Drawing.PointF position;
  }

  public struct windDataTime
  {
    public double tws;
    public double twd;
    public DateTime timestamp;
  }

  public struct windDataout
  {
    public double tws;
    public double twd;
  }

public struct xyDataout
{
  public double ucomp;
  public double vcomp;
  public DateTime timestamp;
}
}
}
