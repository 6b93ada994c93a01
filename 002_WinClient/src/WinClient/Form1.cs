/*
 * Holds the state of a map client's main window: the control fields, a Dispose override that
 * releases the component container, and fields for map layers, bitmap buffers, a record
 * collection, time-step indices, drawing pens and download bookkeeping. The class is partial, so
 * at compile time these declarations join the rest of Form1's members into one type. Every field
 * is an instance field, so each Form1 owns its own maps, bitmaps and pens. Most fields start at
 * their type's default value. A few initializers set other starting values, such as -1 for the
 * decode-task index and for the zoom step counter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using System.Net;
using System.Web.Services;
using SharpMap;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using SharpMap.Rendering;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;


namespace WinClient
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Controls

        /// <summary>
        /// Holds the non-visual components that are added to it. Dispose below releases this
        /// container, and disposing the container also disposes every component it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// None of the control fields below has an initializer, so each one is null until it is
        /// created.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar progressDownload;
        private FileTransferUpload fileTransfer;
        private FileTransferDownload fileDownloader;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. It raises ProgressChanged and
        /// RunWorkerCompleted through the synchronization context that was current when
        /// RunWorkerAsync was called, which is the UI thread when that call comes from the form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.CheckBox chbChunk;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ListBox lstFiles;
        /// <summary>
        /// Despite its name, tabControl1 is a KryptonNavigator, not a TabControl. Code that expects
        /// TabControl members will not compile against it.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator tabControl1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPageExplorer;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPageDownload;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigatorMapView;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPageMapView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonIdentity;
        private System.Windows.Forms.ToolStripButton btnPan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnPlay;
        private SharpMap.Forms.MapImage gis;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPageImageView;
        private SharpMap.Forms.MapImage mapBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private isail.Controls.Grouper grouperImageTimeBrowser;
        private System.Windows.Forms.Button btnContactServer;
        private System.Windows.Forms.TextBox textBoxTimeCatalog;
        private System.Windows.Forms.TextBox textBoxLat;
        private System.Windows.Forms.TextBox textBoxLon;
        private System.Windows.Forms.TextBox tb_ImageTime;
        private isail.Controls.Grouper groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gb_WindFlowLines;
        /// <summary>
        /// These are RadioButtons with the default AutoCheck. Checking one unchecks the other
        /// RadioButtons that share its parent control.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoogfi;
        private System.Windows.Forms.RadioButton rdonfo;
        private System.Windows.Forms.ComboBox cbGridWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbGridHeight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cb_Color;
        private System.Windows.Forms.NumericUpDown splice;
        private isail.Controls.Grouper grouperDisplaySettings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLocpath;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbModelType;
        private System.Windows.Forms.CheckBox checkBox2;
        private diverse.Windows.Forms.NotifyIcon balloonDataready;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ausführlichereBedienungsanleitungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem überToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnMeasure;
        private System.Windows.Forms.ToolStripDropDownButton tsmiFilters;
        private System.Windows.Forms.ToolTip toolTipDisplayHint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtondLock;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton_zoomTool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton_resetMapView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnPrevious;
        private System.Windows.Forms.ToolStripButton btnNext;
        /// <summary>
        /// timeMenuItem is a ToolStripSplitButton, not a menu item. A click on its button part and
        /// a click on its drop-down arrow are separate events.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton timeMenuItem;
        private System.Windows.Forms.CheckBox checkBoxBereichAnzeige;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButtonCenter;
        private isail.Controls.Grouper groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelLon;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelLat;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelZeit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelKarte;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelLayerbreite;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTransparenz;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelRasterauflösung1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelRasterauflösung;
        private isail.Controls.Grouper grouper1;
        private isail.Controls.Grouper grouper2;
        /// <summary>
        /// These three fields are CheckBoxes despite their MenuItem suffix. Each one toggles on its
        /// own, so any combination of them can be checked at the same time.
        /// </summary>
        private System.Windows.Forms.CheckBox gspMenuItem;
        private System.Windows.Forms.CheckBox cubicPolarStereoMenuItem;
        private System.Windows.Forms.CheckBox currentMenuItem;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.ComboBox cb_nauticalMile;
        private EConTech.Windows.MACUI.MACTrackBar tb_GitterAlpha;
        private EConTech.Windows.MACUI.MACTrackBar tb_Barb_MaxLengthPX;
        /// <summary>
        /// pannel_zeichenfarbe is a Button, not a Panel.
        /// </summary>
        private System.Windows.Forms.Button pannel_zeichenfarbe;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private EConTech.Windows.MACUI.MACTrackBar tb_Barb_MinLengthPX;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDecode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelUhrzeit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDatum;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage7;
        private System.ComponentModel.BackgroundWorker BackgroundWorkerImageTransfer;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private isail.Controls.Grouper grouperKartenvorlage;
        private System.Windows.Forms.Panel kartenvorlage;
        private System.Windows.Forms.ToolStripSplitButton toolStripButton_ToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vertikalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportiereKartenausschnittToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standarddarstellungWiederherstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leereBildvorlageToolStripMenuItem;
        private isail.Controls.Grouper grouperBereich;
        private System.Windows.Forms.Panel panelBereich;
        private System.Windows.Forms.Label labelOptionMarker;
        private System.Windows.Forms.GroupBox groupBoxOptionHL;
        /// <summary>
        /// The rdoTarget_ fields are CheckBoxes, not RadioButtons. Nothing in the control type
        /// keeps them mutually exclusive, so more than one target can be checked at once.
        /// </summary>
        private System.Windows.Forms.CheckBox rdoTarget_3;
        private System.Windows.Forms.CheckBox rdoTarget_2;
        private System.Windows.Forms.CheckBox rdoTarget_1;
        private System.Windows.Forms.ToolStripMenuItem playMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prognoseZuruecksetzenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadLocationListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem nMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverdialogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prognoseResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem nMButToolStripMenuItem;
        /// <summary>
        /// These two track bars are protected internal, unlike the private controls around them.
        /// Derived classes and any code in the same assembly can read and change them.
        /// </summary>
        protected internal EConTech.Windows.MACUI.MACTrackBar tb_Renderstress;
        private System.Windows.Forms.GroupBox groupBoxOptionWF;
        private System.Windows.Forms.GroupBox groupBoxdrawOnImageManualModel;
        private System.Windows.Forms.CheckBox checkBoxOption7;
        protected internal EConTech.Windows.MACUI.MACTrackBar tb_Kartenvorlage; 
        private DiverseButton.MyXPButton myXPButtonpy;
        private DiverseButton.MyXPButton myXPButton_wlay;
        private DiverseButton.MyXPButton myXPButton_DRController;
        private DiverseButton.MyXPButton myXPButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private isail.Controls.Grouper groupBox3;

        /// <summary>
        /// When disposing is true, the call came from Dispose(), and the component container is
        /// released. When it is false, the call came from the finalizer, and managed objects are
        /// left alone because they may already be finalized. base.Dispose runs in both cases so the
        /// Form can release its window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null if no component was ever added to a container, so the null
            // check prevents a NullReferenceException during disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Variables
        /// <summary>
        /// The form's own settings instance; the constructor creates it before anything reads it.
        /// </summary>
        private Settings appSettings;
        private bool workerTaskAborted = false;
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so its starting value differs from every
        /// non-negative index.
        /// </summary>
        private int activeWorkerDecodeTask = -1;
        private bool ScanStatus = false;
        private bool mapBoxStatus = false;
        #region Layers
        /// <summary>
        /// Both map fields start null: gmap through its explicit initializer and exportMap by
        /// default. Any member access on either one before it is assigned throws a
        /// NullReferenceException.
        /// </summary>
        SharpMap.Map gmap = null;
        SharpMap.Map exportMap;
        SharpMap.Layers.VectorLayer backgroundLayer = null;
        private SharpMap.Layers.VectorLayer gridLayer = null;
        #endregion
        #region Memory Buffers
        /// <summary>
        /// Every bitmap buffer starts null. Each Bitmap wraps a GDI+ image that its Dispose
        /// releases; setting the field to null does not release it.
        /// </summary>
        private Bitmap Windfahneback;
        private Bitmap currentBitmap;
        private Bitmap gspBitmap;
        private Bitmap cubicPolarStereoBitmap;
        private Bitmap WindfahnewhiteOutline;
        private Bitmap bmpMarker;
        private Bitmap exportCubicPolarStereoBitmap;
        private Bitmap exportBaseBitmap;
        private string txtmapcorner = string.Empty;
        private PointF imageTopLeft;
        private App.Strings.GribDecoder.RecordCollection gribData;
        private App.Strings.MainForm.Inventory[] inventory;
        /// <summary>
        /// One declaration creates four array fields of the same type, and all four start null.
        /// </summary>
        private App.Strings.MainForm.posandwindDataout[] overviewData1, overviewData2, overviewData3, overviewData4;
        /// <summary>
        /// Explicit zeros that equal the int default.
        /// </summary>
        private int vmirror = 0;
        private int hmirror = 0;
        /// <summary>
        /// new PointF(0,0) equals default(PointF), so this field starts where imageTopLeft starts
        /// implicitly.
        /// </summary>
        private PointF exportCubicOrigin = new PointF(0,0);
        private int jwidth;
        private int jheight;
        private int lastskip;
        private int checkedlistboxindex0;
        private int checkedlistboxindex1;
        private int actualfolderwriteindex = 0;
        private SharpMap.Geometries.Polygon gridPolygon;
        Thread renderThread = null;

        private string[] currentCoord_array = null;
        /// <summary>
        /// A WebClient handles one request at a time. Starting a second request while one is still
        /// in progress throws NotSupportedException.
        /// </summary>
        private WebClient webClient = null;
        private string baseUrl;
        private string remoteFileName;
        private string saveOutputFileName;
        private string gribSubsetFileName;
        private int latcount;
        private int loncount;
        #endregion
        #region Array
        /// <summary>
        /// Creates six elements, each PointF(0,0). Valid indices are 0 to 5; gridSpacing[6] throws
        /// an IndexOutOfRangeException.
        /// </summary>
        private System.Drawing.PointF[] gridSpacing = new System.Drawing.PointF[6];
        private Color overviewHighlightColor = Color.BlanchedAlmond;
        /// <summary>
        /// These are cached Brush instances owned by the Brushes class and shared by all code that
        /// asks for the same colour. Disposing one here would break later drawing with that brush.
        /// </summary>
        private Brush regionBackBrush_ImageView = Brushes.AliceBlue;
        private Brush regionBackBrush_Fenster = Brushes.White;
        /// <summary>
        /// The three-argument FromArgb takes red, green and blue and sets alpha to 255, so this
        /// colour is fully opaque. The violet pens below also use FromArgb(107, 39, 143).
        /// </summary>
        private Color gridColor = Color.FromArgb(0, 101, 163);

        /// <summary>
        /// Each new Pen is a separate GDI+ object for this form instance. Several pens share colour
        /// and width: borderPen_streng2, borderPen_1, borderPen_0f, borderPen_ImageView and
        /// borderPen_white1p are all white at width 1. Changing Width or Color on one of them
        /// leaves the others unchanged.
        /// </summary>
        private Pen borderPen_streng2 = new Pen(Color.White, 1.0f); //weißer Rand
        private Pen borderPen_streng1 = new Pen(Color.NavajoWhite, 2.0f);
        private Pen borderPen_1 = new Pen(Color.White, 1.0f);
        private Pen borderPen_1f = new Pen(Color.OrangeRed, 3.0f);
        private Pen borderPen_0f = new Pen(Color.White, 1.0f);
        private Pen borderPen_0 = new Pen(Color.FromArgb(107, 39, 143), 0.5f);
        private Pen borderPen_2 = new Pen(Color.FromArgb(199, 195, 195), 1.0f);
        /// <summary>
        /// borderPen_2b matches borderPen_2 in colour and width but is a separate object, so it can
        /// be changed on its own.
        /// </summary>
        private Pen borderPen_2b = new Pen(Color.FromArgb(199, 195, 195), 1.0f);
        private Pen borderPen_ImageView = new Pen(Color.White, 1.0f); // Linien begrenzung in der Bildansicht
        private Pen rahmen_darkblue = new Pen(Color.Indigo, 2.0f);
        private Pen strichPen3 = new Pen(Color.Blue, 1.0f);
        private Pen strichPen4 = new Pen(Color.DarkBlue, 1.0f);
        private Pen strichPen5 = new Pen(Color.Black, 2.0f);
        private Pen strichPen = new Pen(Color.Red, 2.0f);
        private Pen strichPen2 = new Pen(Color.DarkRed, 1.0f);
        /// <summary>
        /// Pen(Color) sets the width to 1, so Kreuz and Kreuz2 draw identically until one of them
        /// is modified.
        /// </summary>
        private Pen Kreuz = new Pen(Color.DarkRed);
        private Pen Kreuz2 = new Pen(Color.DarkRed, 1.0f);

        /// <summary>
        /// rahmen_violet and rahmen_violet2 are both opaque violet at width 2. The same holds for
        /// rahmen_schwarz, rahmen_schwarz2 and strichPen5, which are all black at width 2.
        /// </summary>
        private Pen rahmen_violet = new Pen(Color.FromArgb(107, 39, 143), 2.0f);
        private Pen rahmen_tuerkis = new Pen(Color.LightSeaGreen, 1.0f);
        private Pen rahmen_pink = new Pen(Color.Purple, 1.0f);
        private Pen rahmen_schwarz = new Pen(Color.Black, 2.0f);
        private Pen borderPen_white1p = new Pen(Color.White, 1f);
        private Pen borderpen_black1p = new Pen(Color.Black, 1f);
        /// <summary>
        /// Made with the colour-only constructor, so BarbPen starts at width 1.
        /// </summary>
        private Pen BarbPen = new Pen(Color.Blue);

        private Pen Gitterpen = new Pen(Color.DarkSeaGreen); //Gitterhintergrungfarbe

        private Pen borderPen_3 = new Pen(Color.FromArgb(21, 118, 19), 2.0f);
        /// <summary>
        /// This pen is three pixels wide, the widest here along with borderPen_1f.
        /// </summary>
        private Pen borderPen_4 = new Pen(Color.FromArgb(227, 227, 227), 3f);
        private Pen rahmen_schwarz2 = new Pen(Color.Black, 2.0f);
        private Pen rahmen_gruen = new Pen(Color.FromArgb(0, 200, 0), 1.0f);
        private Pen rahmen_violet2 = new Pen(Color.FromArgb(107, 39, 143), 2.0f);
        #endregion
        #endregion
        #region State|Memory Variables

        /// <summary>
        /// Protected rather than private, so derived forms can reach this thread field. It starts
        /// null.
        /// </summary>
        protected System.Threading.Thread hashThread;

        #region Misc
        /// <summary>
        /// These four fields are public and mutable, so any code that holds a Form1 reference can
        /// overwrite them.
        /// </summary>
        public string http_LocalFileHash = string.Empty;
        public string http_RemoteFileHash = string.Empty;
        public string http_LocalFilePath = string.Empty;
        public string http_RemoteFilePath = string.Empty;

        /// <summary>
        /// All three arrays start null. Indexing one or reading its Length before assignment throws
        /// a NullReferenceException.
        /// </summary>
        private double[] gspValues = null;
        private double[] maxwindarray = null;
        private DateTime[] timestamps = null;
        /// <summary>
        /// These counters and indices start at the int default of 0, which is also a valid first
        /// array index.
        /// </summary>
        private int timeCount;
        private int currentTimeslot;
        private int numberIndex;
        private int currentindex;
        private bool doAutomaticIsPlaying = false;

        private decimal timeSlider1Value;
        /// <summary>
        /// A DateTime field with no initializer starts as default(DateTime), which equals
        /// DateTime.MinValue.
        /// </summary>
        private DateTime currentTime;
        private decimal targetlon;
        private DateTime timebackup;
        private DateTime forecastStatus;
        private aa.af sn;
        private bool dimension_lock = false;

        private int GSPIndex;
        /// <summary>
        /// Explicit zeros that equal the int default. GSPIndex starts at 0 as well without one.
        /// </summary>
        private int CubicPolarStereoIndex = 0;
        private int CurrentIndex = 0;
        private int falttime2 = 0;
        private int exportCubicPolarStereoIndex = 0;
        private int flyspeedFastForwardMultiplierIndex = 0;

        /// <summary>
        /// System.Drawing.Point is a struct, so these three start at (0,0).
        /// lastscreenmarkerposition is a SharpMap geometry class, so it starts null.
        /// </summary>
        private System.Drawing.Point draggingPoint;
        private System.Drawing.Point currentDraggingPoint;
        private System.Drawing.Point scaleLenControlPoint;
        private SharpMap.Geometries.Point lastscreenmarkerposition;

        /// <summary>
        /// These three strings have no initializer and start null, unlike the http_ strings, which
        /// start as string.Empty. Calling an instance method on them before assignment throws.
        /// </summary>
        private string globaldefaultlocation;
        private string skripturlnew;
        private string currentfilename;

        /// <summary>
        /// Every bool here starts false, including gridDraw and
        /// DoCalculateSailorArrowCalculationresultvar, which have no initializer.
        /// </summary>
        private bool flag = false;
        private bool riController = false;
        private bool gridDraw;
        private bool loaddatawithoutindex = false;
        private bool log_mod_on = false;
        private bool pasteimageintofolderisrunning = false;
        private bool DoCalculateSailorArrowCalculationresultvar;
        private bool buttonspeedstayIsToggled = false;

        private int readsettingsint;

        //AC/DC for ongoing zoom steps 
        private decimal asteps = -1;
        /// <summary>
        /// dsteps starts at 0m while asteps starts at -1m, so the two step counters begin with
        /// different values.
        /// </summary>
        private decimal dsteps;

        private Form1.tools stat;
        private Form1.tools previousTool;

        private bool startupplayed = false;
        private bool settingsreadvarwindow;
        private bool zoomin_isdragging = false;
        private bool currentDragStatus = false;
        private bool alertBefore = false;

        /// <summary>
        /// Both resource managers start null and need to be assigned before GetString or GetObject
        /// can be called on them.
        /// </summary>
        private System.Resources.ResourceManager stringResources;
        private System.Resources.ResourceManager imageResources;
        /// <summary>
        /// An Image field, so it can hold a Bitmap or a Metafile. It starts null.
        /// </summary>
        private System.Drawing.Image myCanvas;
        private MyBalloonWindow form2;
        #endregion
        #endregion
    }
}
