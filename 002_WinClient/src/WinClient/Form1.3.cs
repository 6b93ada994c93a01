/*
 * Builds the main form's drawing resources and two SharpMap maps in the constructor. On Load it
 * binds those maps to the map controls, restores the local save folder and the saved-filter menu
 * from settings, and sets group titles from resources. Saved grid areas are stored as numbered
 * settings filter1..filterN with a NoOfFilters count; the menu handlers load, delete and renumber
 * them and feed their corners to the corner text boxes and the grid outline. The connect button
 * checks the grid span, identifies the machine to the web service and, on the expected reply,
 * starts a background worker. Its completion handler checks the returned file name and starts an
 * HTTP download, whose completion copies the file, can compare hashes and can open the result,
 * while tab pages stay locked until EnableTabPages or ResetButton runs.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using diverse.Interop;
using NPlot.Windows;
using isail.Controls;
using ComponentFactory.Krypton.Toolkit;

namespace WinClient
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Constructor

        /// <summary>
        /// The order of steps matters here: gridPolygon and regionBackBrush_ImageView are set
        /// before GetSearchMap and GetAcid run, because both map builders put them into their grid
        /// layers. InitializeComponent comes last, so no control is touched before it; the maps are
        /// attached to their controls later, in Form1_Load.
        /// </summary>
        public Form1()
        {
            // Read Settings from System Registry.
            appSettings = new Settings();

            // Initialize Graphic Viewers
            currentBitmap = new System.Drawing.Bitmap(1, 1);
            // Each bitmap field starts as a 1x1 image, so it holds a valid Bitmap from the start
            // instead of null until a real image replaces it.
            gspBitmap = new System.Drawing.Bitmap(1, 1);
            cubicPolarStereoBitmap = new System.Drawing.Bitmap(1, 1);
            WindfahnewhiteOutline = new System.Drawing.Bitmap(1, 1);
            bmpMarker = new System.Drawing.Bitmap(1, 1);
            exportCubicPolarStereoBitmap = new System.Drawing.Bitmap(1, 1);
            exportBaseBitmap = new System.Drawing.Bitmap(1, 1);
            
            // Point objects for saving mouse position
            imageTopLeft = new PointF(0, 0);
            // Both origins start at (0,0) so that offset arithmetic has a defined starting value.
            exportCubicOrigin = new PointF(0, 0);

            // Polygon for drawing grid outline.
            gridPolygon = new SharpMap.Geometries.Polygon();

            // String for saving grid corners.
            currentCoord_array = new string[4];

            // Overview Data Objects
            overviewData1 = new App.Strings.MainForm.posandwindDataout[0];
            // Each overview array starts empty rather than null, so code that reads its Length
            // sees zero until data arrives.
            overviewData2 = new App.Strings.MainForm.posandwindDataout[0];
            overviewData3 = new App.Strings.MainForm.posandwindDataout[0];
            overviewData4 = new App.Strings.MainForm.posandwindDataout[0];

            // DiagramNo to show on Overview
            currentindex = 100;

            // Acid test
            currentTime = new DateTime();
            // new DateTime() is the default (minimum) DateTime value, used here as a starting
            // value for both time fields.
            forecastStatus = new DateTime();

            // Temporary point object
            draggingPoint = Point.Empty;

            // Temporary point object
            currentDraggingPoint = Point.Empty;

            // Temporary point object
            scaleLenControlPoint = Point.Empty;

            // Temporary point object
            lastscreenmarkerposition = new SharpMap.Geometries.Point();

            // Each of these six flags starts as true before any handler runs.
            flag = true;
            riController = true;
            gridDraw = true;
            loaddatawithoutindex = true;
            log_mod_on = true;
            pasteimageintofolderisrunning = true;

            // Number of extra days for Arctic Test. Default is 4.
            readsettingsint = 4;

            // Arctic Test cell size. Default is 1.
            asteps = 1.0M;

            // Inital tool is AreaTest
            stat = tools.area;

            // Create a resourcemanager for strings
            stringResources = new System.Resources.ResourceManager("WinClient.GlobalStrings", System.Reflection.Assembly.GetExecutingAssembly());

            // Create a resourcemanager for windviz images
            imageResources = new System.Resources.ResourceManager("WinClient.Form1", System.Reflection.Assembly.GetExecutingAssembly());
            
            // Cancel Use of doublebuffering
            DoubleBuffered = false;

            // Set BackGround Color
            BackColor = Color.White;

            // Colors for Overview ClientArea Highlight
            overviewHighlightColor = System.Drawing.Color.FromArgb(125, 232, 237, 245);
            // The highlight colour has alpha 125 of 255, about half opacity, so this brush fills
            // the selected grid area on the map while the countries below stay visible.
            regionBackBrush_ImageView = new System.Drawing.SolidBrush(overviewHighlightColor);
            // The same alpha of 125 is applied to LightBlue for the second region brush.
            regionBackBrush_Fenster = new System.Drawing.SolidBrush(Color.FromArgb(125, Color.LightBlue));
 
            // Different pens for drawing grid outline.
            gridColor = Color.Red;
            // Color is a struct, so this pen takes gridColor's value at this moment; assigning
            // gridColor later does not recolour the pen.
            borderPen_streng2 = new System.Drawing.Pen(gridColor, 2f);
            borderPen_streng1 = new System.Drawing.Pen(Color.Blue, 2);
            // Only borderPen_streng1 is dashed; every other pen created here keeps a solid line.
            borderPen_streng1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // From here on each pen is one pixel wide; the names are used as they stand, and the
            // colour passed to each constructor is the colour it draws with.
            borderPen_1 = new System.Drawing.Pen(Color.Blue, 1);
            borderPen_1f = new System.Drawing.Pen(Color.LightSkyBlue, 1);
            borderPen_0f = new System.Drawing.Pen(Color.DarkCyan, 1);
            borderPen_0 = new System.Drawing.Pen(Color.Blue, 1);
            borderPen_2 = new System.Drawing.Pen(Color.Green, 1);
            borderPen_2b = new System.Drawing.Pen(Color.SpringGreen, 1);
            borderPen_ImageView = new System.Drawing.Pen(Color.DarkRed, 1);
            rahmen_darkblue = new System.Drawing.Pen(Color.Red, 1);
            strichPen3 = new System.Drawing.Pen(Color.Magenta, 1);
            strichPen4 = new System.Drawing.Pen(Color.MediumVioletRed, 1);
            strichPen5 = new System.Drawing.Pen(Color.OrangeRed, 1);
            strichPen = new System.Drawing.Pen(Color.Orange, 1);
            strichPen2 = new System.Drawing.Pen(Color.Plum, 1);
            Kreuz = new System.Drawing.Pen(Color.Pink, 1);
            Kreuz2 = new System.Drawing.Pen(Color.Blue, 1);
            rahmen_violet = new System.Drawing.Pen(Color.LightSkyBlue, 1);
            rahmen_tuerkis = new System.Drawing.Pen(Color.DarkCyan, 1);
            rahmen_pink = new System.Drawing.Pen(Color.Blue, 1);
            rahmen_schwarz = new System.Drawing.Pen(Color.Green, 1);
            borderPen_white1p = new System.Drawing.Pen(Color.SpringGreen, 1);
            borderpen_black1p = new System.Drawing.Pen(Color.DarkRed, 1);
            BarbPen = new System.Drawing.Pen(Color.Red, 1);
            Gitterpen = new System.Drawing.Pen(Color.Magenta, 1);
            borderPen_3 = new System.Drawing.Pen(Color.MediumVioletRed, 1);
            borderPen_4 = new System.Drawing.Pen(Color.OrangeRed, 1);
            rahmen_schwarz2 = new System.Drawing.Pen(Color.Orange, 1);
            rahmen_gruen = new System.Drawing.Pen(Color.Plum, 1);
            rahmen_violet2 = new System.Drawing.Pen(Color.Pink, 1);

            // MAps for the Two kinds of ChartControls
            gmap = GetSearchMap();
            // Both builders give their grid layer a GeometryProvider made from the same
            // gridPolygon object.
            exportMap = GetAcid();

            // The designer-generated controls come into existence here; everything above works
            // only on fields.
            InitializeComponent();
            
        }

       
        #endregion // Constructor

        #region Update UI
        /// <summary>
        /// Runs once when the form is first shown, after the constructor, so the controls created
        /// in InitializeComponent exist and can be wired up.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // set default splitter position
            kryptonSplitContainer1.SplitterDistance = grouperImageTimeBrowser.Width + 12;
            // The form opens maximized whatever size the designer gave it.
            WindowState = FormWindowState.Maximized;

            // set ModelType
            cbModelType.SelectedIndex = 0;

            // groupBox3 is given a new Grouper instance here.
            groupBox3 = new isail.Controls.Grouper();

            // Host Overview Map
            gis.Map = gmap;
            // gis shows the search map with its grid layer; mapBox1 shows the acid map, which has
            // only the country layer.
            mapBox1.Map = exportMap;

            // With no active tool, the map control has no built-in pan or zoom on mouse input.
            gis.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            // The paint handler is attached once here, after the map is set, so gis_Paint draws on
            // top of each map repaint of gis.
            gis.Paint += new System.Windows.Forms.PaintEventHandler(gis_Paint);

            // Inital local file saveplace
            tbLocpath.Text = appSettings.GetSetting(GlobalStrings.KeylocFilePath, GlobalStrings.VarFileName);

            // CreateMenu reads appSettings and stringResources, both created in the constructor,
            // so it can run here.
            CreateMenu();
            
            // Both combo boxes must hold whole numbers such as "10"; text that is not an integer
            // makes Convert.ToInt32 throw and stops Load at this point.
            latcount = Convert.ToInt32(cbGridHeight.Text);
            loncount = Convert.ToInt32(cbGridWidth.Text);

            // set groupnames from resources
            grouperImageTimeBrowser.GroupTitle = stringResources.GetString(GlobalStrings.Com_GroupTarget);
            // ResourceManager.GetString with no culture argument looks up the current UI culture,
            // so these titles follow the user's language; a key that is not found gives null.
            grouperBereich.GroupTitle = stringResources.GetString(GlobalStrings.Download_GroupIndsert);
            groupBox1.GroupTitle = stringResources.GetString(GlobalStrings.pnl_DataGroup);
            grouperDisplaySettings.GroupTitle = stringResources.GetString(GlobalStrings.Download_GroupDownload);
            grouper1.GroupTitle = stringResources.GetString(GlobalStrings.Butt_GroupModel);
            groupBox2.GroupTitle = stringResources.GetString(GlobalStrings.Butt_GroupGrid);
            grouper2.GroupTitle = stringResources.GetString(GlobalStrings.Grid_GridStep);
            grouperKartenvorlage.GroupTitle = stringResources.GetString(GlobalStrings.Diagram_GridView);

            // Inital image for overview bottom diagram.
            myCanvas = (System.Drawing.Image)imageResources.GetObject(WindVizImages.ImageList);

            jheight = 180;
            jwidth = 180;

            // baseUrl is read once here; HttpDownload puts it in front of the remote path when
            // building each download URL.
            WinClient.Properties.Settings properties = new WinClient.Properties.Settings();

            // URL for Webserver
            baseUrl = properties.BaseUrl;

            // This runs after the constructor set DoubleBuffered to false, so the later call
            // decides: the form ends up with UserPaint, AllPaintingInWmPaint and DoubleBuffer on,
            // and UpdateStyles applies them at once.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// Locks every tab page except the one at tabPageIndex; that page is not touched, so it
        /// keeps its current Enabled state. An index of -1 or one past the end matches no page and
        /// locks them all.
        /// </summary>
        private void DisableTabPages(int tabPageIndex)
        {
            // Pages.Count is read on each pass, so the loop covers the pages present at call time.
            for (int i = 0; i < tabControl1.Pages.Count; i++)
            {
                if (tabPageIndex != i)
                    tabControl1.Pages[i].Enabled = false;
            }
        }

        /// <summary>
        /// Undoes DisableTabPages by enabling every page, including any page that was disabled for
        /// another reason.
        /// </summary>
        private void EnableTabPages()
        {
            for (int i = 0; i < tabControl1.Pages.Count; i++)
            {
                tabControl1.Pages[i].Enabled = true;
            }
        }
        /// <summary>
        /// Pings the web service and ignores both the result and any exception, so an unreachable
        /// server leaves the UI unchanged.
        /// </summary>
        private void CheckServerStatus()
        {
            try
            {
                fileDownloader.WebService.Ping();
            }
            catch (Exception)
            {
            }
        }
        #endregion // Update UI

        #region Load custom Menu
        // Mange local targets
        private void CreateMenu()
        {
            // MenuTargets becomes the delete submenu: it gets one item per saved filter, each
            // wired to Delete_Filter, and is added last.
            System.Windows.Forms.ToolStripMenuItem MenuTargets;
            MenuTargets = new System.Windows.Forms.ToolStripMenuItem(stringResources.GetString(GlobalStrings.MenuTargetsDelete));
            // The count is captured before the loop because each Remove shrinks the collection;
            // removing item 0 that many times empties it.
            int count = tsmiFilters.DropDownItems.Count;

            // Clear menustrip
            for (int i = 0; i < count; i++)
            {
                tsmiFilters.DropDownItems.Remove(tsmiFilters.DropDownItems[0]);
            }

            // The first entry always loads the most recently used corners, whether or not any
            // filters are saved.
            tsmiFilters.DropDownItems.Add(stringResources.GetString(GlobalStrings.MenuRecent), null, new System.EventHandler(LoadRecentsFilter));

            // Add local filters
            for (int i = 1; i <= appSettings.GetSetting("NoOfFilters", 0); i++)
            {
                // The load item and the delete item show the same stored name, and both handlers
                // find their filter by comparing the menu text with filterNname. Two filters with
                // the same name therefore resolve to the lowest-numbered one when loading.
                tsmiFilters.DropDownItems.Add(appSettings.GetSetting("filter" + i.ToString() + "name", GlobalStrings.VarFileName), null, new System.EventHandler(LoadFilter));
                MenuTargets.DropDownItems.Add(appSettings.GetSetting("filter" + i.ToString() + "name", GlobalStrings.VarFileName), null, new System.EventHandler(Delete_Filter));
            }

            // The separator and the delete submenu always come after the filter entries; with no
            // filters saved the submenu is empty.
            tsmiFilters.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            tsmiFilters.DropDownItems.Add(MenuTargets);
        }
        /// <summary>Delete recent filter.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void Delete_Filter(object sender, System.EventArgs e)
        {
            // The sender must be a ToolStripMenuItem, which holds for the items CreateMenu adds;
            // any other sender makes the cast throw.
            System.Windows.Forms.ToolStripMenuItem MenuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            string filtername = MenuItem.Text;

            // The count is read once, before anything is deleted, and the renumbering below works
            // from this value.
            int countfilters = appSettings.GetSetting("NoOfFilters", 0);

            System.Windows.Forms.DialogResult result;
            // The confirmation text is the resource prompt followed directly by the filter name.
            result = System.Windows.Forms.MessageBox.Show(this, stringResources.GetString(GlobalStrings.ErrorDeleteTarget)+ filtername, GlobalStrings.bigcaption, System.Windows.Forms.MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {

                // The matching entry is deleted. Every later entry is then renamed under index
                // ii-1 and the count drops by one, so the numbering stays 1..N with no gaps. For
                // example, deleting entry 2 of 4 renames 3 and 4 and leaves NoOfFilters at 3.
                // An entry is the settings filterN plus each part below that is stored.
                string[] parts = { "name", "boxes", "Type", "ltxt", "otxt", "ModelName", "Corners" };
                // Filters are numbered from 1, so the loop runs 1..NoOfFilters inclusive.
                for (int i = 1; i <= countfilters; i++)
                {
                    if ((MenuItem.Text == appSettings.GetSetting("filter" + i.ToString() + "name", GlobalStrings.VarFileName)))
                    {
                        foreach (string part in parts)
                            if (appSettings.GetSetting("filter" + i.ToString() + part, null) != null)
                                appSettings.DeleteSetting("filter" + i.ToString() + part);
                        // Only filters after the deleted one need renaming; deleting the last
                        // entry only lowers the count.
                        if (i < countfilters)
                        {

                            for (int ii = i + 1; ii <= countfilters; ii++)
                            {
                                // The new key prefix is built from ii-1. A part that is not stored
                                // for an entry is skipped, so a filter saved without, for example,
                                // Corners still moves down without error.
                                string temp = GlobalStrings.varnextsetting + System.Convert.ToString(ii - 1);
                                foreach (string part in parts)
                                    if (appSettings.GetSetting("filter" + ii.ToString() + part, null) != null)
                                        appSettings.RenameSetting("filter" + ii.ToString() + part, temp + part);
                            }
                        }
                        // The count is written after the renames, and CreateMenu then rebuilds
                        // both menus from the new numbering, so the deleted name disappears.
                        appSettings.PutSetting("NoOfFilters", countfilters - 1);
                        CreateMenu();

                    }
                }

            }

        }

        /// <summary>Load recent filter.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void LoadFilter(object sender, System.EventArgs e)
        {
            // The filter is found by its display name; the cast relies on the sender being one of
            // the items from CreateMenu.
            System.Windows.Forms.ToolStripMenuItem MenuItem = (System.Windows.Forms.ToolStripMenuItem)sender;

            // NoOfFilters is reread on each pass; with no saved filters the loop body never runs
            // and the click does nothing.
            for (int i = 1; i <= appSettings.GetSetting("NoOfFilters", 0); i++)
            {
                if (MenuItem.Text == appSettings.GetSetting("filter" + i.ToString() + "name", GlobalStrings.VarFileName))
                {
                    // The "boxes" setting holds the four corner numbers separated by ';', read in
                    // the order SetGridCorners expects.
                    currentCoord_array = GetFilterCorners(i);
                    // Invalidate only queues a repaint, which runs after this handler returns, so
                    // by then SetGridCorners below has already updated the text boxes and the
                    // outline.
                    gis.Invalidate();
                    SetGridCorners(currentCoord_array);

                    // Type holds either the nfo marker, the ogfi marker, or a number; the third
                    // case is handled in the else branch.
                    if (appSettings.GetSetting("filter" + i.ToString() + "Type", GlobalStrings.VarFileName) == GlobalStrings.Varnfo)
                    {
                        rdonfo.Checked = true;
                    }
                    else if (appSettings.GetSetting("filter" + i.ToString() + "Type", GlobalStrings.VarFileName) == GlobalStrings.Varogfi)
                    {
                        rdoogfi.Checked = true;
                    }
                    else
                    {
                        rdonfo.Checked = false;
                        rdoogfi.Checked = false;
                        cb_Color.Checked = true;
                        // In this branch Type is read as the splice value, so it must parse as an
                        // integer or Convert.ToInt32 throws.
                        splice.Value = Convert.ToInt32(appSettings.GetSetting("filter" + i.ToString() + "Type", GlobalStrings.VarFileName));
                        cbGridWidth.Enabled = false;
                        cbGridHeight.Enabled = false;
                    }
                    // The width and height combos are set from the stored ltxt and otxt strings.
                    cbGridWidth.SelectedItem = appSettings.GetSetting("filter" + i.ToString() + "ltxt", GlobalStrings.VarFileName);
                    cbGridHeight.SelectedItem = appSettings.GetSetting("filter" + i.ToString() + "otxt", GlobalStrings.VarFileName);

                    // The stored ModelName is used as the model index; when it is missing, the
                    // default passed is the current grid height text parsed as an integer.
                    cbModelType.SelectedIndex = appSettings.GetSetting("filter" + i.ToString() + "ModelName", Convert.ToInt32(cbGridHeight.Text));
                    String[] csv;
                    String eget;
                    eget = appSettings.GetSetting("filter" + i.ToString() + "Corners", GlobalStrings.VarCorners);
                    // The Corners setting is a comma-separated list of target markers; each
                    // element is compared with the three marker constants below.
                    csv = eget.Split(',');

                    // All three target radio buttons are cleared first, so only markers present in
                    // the stored list end up checked.
                    rdoTarget_2.Checked = false;
                    rdoTarget_1.Checked = false;
                    rdoTarget_3.Checked = false;

                    foreach (string csvItem in csv)
                    {
                        if (csvItem == GlobalStrings.Varuconf)
                        {
                            rdoTarget_2.Checked = true;
                        }
                        if (csvItem == GlobalStrings.VarUCShared)
                        {
                            rdoTarget_3.Checked = true;
                        }
                        if (csvItem == GlobalStrings.VarUCfo)
                        {
                            rdoTarget_1.Checked = true;
                        }
                    }
                    // Clearing all three above checked rdoTarget_3 again (one always stays
                    // checked), so it stays checked only when it is stored.
                    if (Array.IndexOf(csv, GlobalStrings.VarUCShared) < 0)
                        rdoTarget_3.Checked = false;
                    // The handler stops at the first filter whose name matches.
                    return;
                }
            }
        }

        /// <summary>Load recent filter.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void LoadRecentsFilter(object sender, System.EventArgs e)
        {
            // With no stored value, the default has no ';', so Split returns a single element
            // equal to VarFileName; the check below relies on that.
            string[] recentCorners = GetRecentCorners();
            // Nothing is drawn when no recent corners are stored, because SetGridCorners would
            // fail converting the missing values (and gis_Paint would, were they kept).
            if (recentCorners[0] != GlobalStrings.VarFileName)
            {
                currentCoord_array = recentCorners;
                gis.Invalidate();
                SetGridCorners(currentCoord_array);
            }
        }

        /// <summary>Select a timeslot from the dropdown.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void TimeslotMenuItem_Click(object sender, System.EventArgs e)
        {
            // The item's OwnerItem is cast to the split button, so this handler only works for
            // items in that button's drop-down.
            System.Windows.Forms.ToolStripMenuItem MenuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            System.Windows.Forms.ToolStripSplitButton splitButton = (System.Windows.Forms.ToolStripSplitButton)MenuItem.OwnerItem;
            // The timeslot number is the item's position in the drop-down, so the items must be in
            // timeslot order; an item that is not found gives -1.
            int index = splitButton.DropDownItems.IndexOf(MenuItem);
            currentTimeslot = index;
            // The slider handler is called directly with the index and false instead of moving a
            // slider control.
            TimeSlider1_ValueChanged(index, false);
            UpdateTimeslotLabel(index);
            // The Previous and Next buttons follow the position. With timeCount 5, index 0
            // disables Previous and enables Next, index 4 disables Next and enables Previous, and
            // index 2 enables both. The inner checks only skip setting a button that is already
            // enabled.
            if (index == 0)
            {
                btnPrevious.Enabled = false;
                if (!btnNext.Enabled)
                {
                    btnNext.Enabled = true;
                }
            }
            else if (index == timeCount - 1)
            {
                btnNext.Enabled = false;
                if (!btnPrevious.Enabled)
                {
                    btnPrevious.Enabled = true;
                }
            }
            else
            {
                if (!btnPrevious.Enabled)
                {
                    btnPrevious.Enabled = true;
                }
                if (!btnNext.Enabled)
                {
                    btnNext.Enabled = true;
                }
            }
        }

        /// <summary>Read the grid corners of a saved filter.</summary>
        private string[] GetFilterCorners(int filterNo)
        {
            // The result is whatever "boxes" splits into on ';'; with nothing stored it is the
            // one-element default, which SetGridCorners cannot use because it reads four entries.
            string corners = appSettings.GetSetting("filter" + filterNo.ToString() + "boxes", GlobalStrings.VarFileName);
            string[] words = corners.Split(';');
            return words;
        }

        /// <summary>Read the grid corners of the recent grid.</summary>
        private string[] GetRecentCorners()
        {
            // Uses the same ';' format as a saved filter's boxes, so LoadRecentsFilter and
            // LoadFilter both pass their result to SetGridCorners.
            string corners = appSettings.GetSetting(GlobalStrings.KeyRecentCorners, GlobalStrings.VarFileName);
            string[] words = corners.Split(';');
            return words;
        }

        /// <summary>Show grid corners in the corner textboxes.</summary>
        private void SetGridCorners(string[] corners)
        {
            // corners[0..3] are read as X1, Y1, X2, Y2. Fewer than four entries makes the indexing
            // throw, and Convert.ToSingle parses with the current culture's number format.
            System.Drawing.PointF first = System.Drawing.PointF.Empty;
            System.Drawing.PointF second = System.Drawing.PointF.Empty;
            first.X = Convert.ToSingle(corners[0]);
            first.Y = Convert.ToSingle(corners[1]);
            second.X = Convert.ToSingle(corners[2]);
            second.Y = Convert.ToSingle(corners[3]);

            // The larger Y goes to textBoxTimeCatalog and the smaller to textBoxLat, whatever the
            // corner order. For Y values 40 and 10, textBoxTimeCatalog shows 40 and textBoxLat
            // shows 10; btnContactServer_Click later subtracts these two.
            if (first.Y < second.Y)
            {
                textBoxTimeCatalog.Text = second.Y.ToString(GlobalStrings.CoordinateFormat);
                textBoxLat.Text = first.Y.ToString(GlobalStrings.CoordinateFormat);
            }
            else
            {
                textBoxTimeCatalog.Text = first.Y.ToString(GlobalStrings.CoordinateFormat);
                textBoxLat.Text = second.Y.ToString(GlobalStrings.CoordinateFormat);
            }

            // The smaller X goes to textBoxLon and the larger to tb_ImageTime. For X values 20 and
            // -5, textBoxLon shows -5 and tb_ImageTime shows 20.
            if (first.X < second.X)
            {
                textBoxLon.Text = first.X.ToString(GlobalStrings.CoordinateFormat);
                tb_ImageTime.Text = second.X.ToString(GlobalStrings.CoordinateFormat);
            }
            else
            {
                textBoxLon.Text = second.X.ToString(GlobalStrings.CoordinateFormat);
                tb_ImageTime.Text = first.X.ToString(GlobalStrings.CoordinateFormat);
            }
            // The outline is updated only after all four boxes are filled, so it is built from the
            // sorted values.
            UpdateGridOutline();
        }

        #endregion // Load custom Menu

        #region Maps

        /// <summary>Create the map used for selecting the grid.</summary>
        private SharpMap.Map GetSearchMap()
        {
            // The map starts at a 10x10 pixel size.
            SharpMap.Map map = new SharpMap.Map(new System.Drawing.Size(10, 10));

            backgroundLayer = new SharpMap.Layers.VectorLayer(GlobalStrings.LayerCountries);
            // The shapefile is loaded from the application's startup folder; the true argument
            // asks SharpMap to use a file-based spatial index.
            backgroundLayer.DataSource = new SharpMap.Data.Providers.ShapeFile(System.Windows.Forms.Application.StartupPath + GlobalStrings.ShapeFilePath, true);
            backgroundLayer.Style.Fill = new System.Drawing.SolidBrush(System.Drawing.Color.Tan);
            backgroundLayer.Style.Outline = System.Drawing.Pens.Black;
            backgroundLayer.Style.EnableOutline = true;
            // SRID 4326 is WGS 84 longitude and latitude, so the grid polygon must be given in
            // degrees to line up with the countries.
            backgroundLayer.SRID = 4326;

            gridLayer = new SharpMap.Layers.VectorLayer(GlobalStrings.LayerGridSearch);
            gridLayer.DataSource = new SharpMap.Data.Providers.GeometryProvider(gridPolygon);
            gridLayer.Style.Outline = new System.Drawing.Pen(System.Drawing.Color.Red, 3f);
            // The grid fill is the half-transparent highlight brush from the constructor, so
            // countries stay visible under the selected area.
            gridLayer.Style.Fill = regionBackBrush_ImageView;
            gridLayer.SRID = 4326;

            // Layers draw in the order they are added, so the grid outline sits on top of the
            // countries.
            map.Layers.Add(backgroundLayer);
            map.Layers.Add(gridLayer);
            // MaximumZoom and Zoom are in map units, here degrees of width: a zoom of 345 of the
            // 360 degrees of longitude shows almost the whole world around (0,0).
            map.MaximumZoom = 360;
            map.BackColor = System.Drawing.Color.LightBlue;
            map.Zoom = 345;
            map.Center = new SharpMap.Geometries.Point(0, 0);
            return map;
        }

        /// <summary>Create the map used for the acid test.</summary>
        private SharpMap.Map GetAcid()
        {
            // Built the same way as the search map but with a white background; only the country
            // layer is added to this map.
            SharpMap.Map map = new SharpMap.Map(new System.Drawing.Size(10, 10));

            backgroundLayer = new SharpMap.Layers.VectorLayer(GlobalStrings.LayerCountries);
            backgroundLayer.DataSource = new SharpMap.Data.Providers.ShapeFile(System.Windows.Forms.Application.StartupPath + GlobalStrings.ShapeFilePath, true);
            backgroundLayer.Style.Fill = new System.Drawing.SolidBrush(System.Drawing.Color.Tan);
            backgroundLayer.Style.Outline = System.Drawing.Pens.Black;
            backgroundLayer.Style.EnableOutline = true;
            backgroundLayer.SRID = 4326;

            // This grid layer is stored in the gridLayer field, replacing the search map's layer
            // reference when the constructor calls this method second, but it is not added to this
            // map.
            gridLayer = new SharpMap.Layers.VectorLayer(GlobalStrings.LayerGridAcid);
            gridLayer.DataSource = new SharpMap.Data.Providers.GeometryProvider(gridPolygon);
            gridLayer.Style.Outline = new System.Drawing.Pen(System.Drawing.Color.Red, 3f);
            gridLayer.Style.Fill = regionBackBrush_ImageView;
            gridLayer.SRID = 4326;

            map.Layers.Add(backgroundLayer);
            map.MaximumZoom = 360;
            map.BackColor = System.Drawing.Color.White;
            map.Zoom = 345;
            map.Center = new SharpMap.Geometries.Point(0, 0);
            return map;
        }

        #endregion // Maps

        #region Communication

        /// <summary>Get the server status.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void btnContactServer_Click(System.Object sender, System.EventArgs e)
        {
            // The save folder must be set before any server contact; the placeholder value
            // VarFileName counts as not set.
            if (tbLocpath.Text == GlobalStrings.VarFileName || tbLocpath.Text == null)
            {
                System.Windows.Forms.MessageBox.Show(this, stringResources.GetString(GlobalStrings.ErrorLocalPath), GlobalStrings.bigcaption, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // A folder that no longer exists is cleared, and the cleared value is written back to
            // settings, so it is not offered again on the next start.
            if (System.IO.Directory.Exists(tbLocpath.Text) != true)
            {
                System.Windows.Forms.MessageBox.Show(this, stringResources.GetString(GlobalStrings.ErrorLocalPathNOF), GlobalStrings.bigcaption, System.Windows.Forms.MessageBoxButtons.OK);
                tbLocpath.Text = GlobalStrings.VarFileName;
                appSettings.PutSetting(GlobalStrings.KeylocFilePath, tbLocpath.Text);
                toolTipDisplayHint.SetToolTip(tbLocpath, tbLocpath.Text);
                return;
            }
            
            // While an exchange runs, this button shows the cancel text and acts as Cancel. Both
            // the background worker and any HTTP download are asked to stop; webClient is null
            // until HttpDownload has run once.
            if (btnContactServer.Text == stringResources.GetString(GlobalStrings.VarbtnCancel))
            {
                progressDownload.Visible = false;
                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusClear_1);
                fileDownloader.CancelAsync();
                if (webClient != null)
                {
                    webClient.CancelAsync();
                }
                btnContactServer.Text = stringResources.GetString(GlobalStrings.Butt_Connect);
                EnableTabPages();
                return;
            }

            // Every tab page except the current one is locked for the whole server exchange. Each
            // exit path below has to call EnableTabPages again (ResetButton does), or the tabs
            // stay locked.
            DisableTabPages(tabControl1.SelectedIndex);
            btnContactServer.Enabled = false;
            btnContactServer.Text = stringResources.GetString(GlobalStrings.VarbtnContactServer_1);
            // Refresh repaints right away so the disabled button and its new text are visible
            // before the blocking web service calls below, which run on the UI thread.
            this.Refresh();
            if (btnContactServer.Text == stringResources.GetString(GlobalStrings.VarbtnContactServer_1))
            {

                // All four corner boxes must be filled; otherwise the else branch at the end shows
                // the corner error.
                if (textBoxTimeCatalog.Text != GlobalStrings.VarFileName && textBoxLat.Text != GlobalStrings.VarFileName && tb_ImageTime.Text != GlobalStrings.VarFileName && textBoxLon.Text != GlobalStrings.VarFileName)
                {
                    // Variable_1 is the latitude span (upper minus lower) and Variable_2 the
                    // longitude span, as sorted by SetGridCorners. For 40 and 10 the span is 30
                    // and passes; for 10.2 and 10.0 it is 0.2, below 0.5, so the request is
                    // refused.
                    double Variable_1 = Convert.ToDouble(textBoxTimeCatalog.Text) - Convert.ToDouble(textBoxLat.Text);
                    double Variable_2 = Convert.ToDouble(tb_ImageTime.Text) - Convert.ToDouble(textBoxLon.Text);

                    if (Variable_1 < 0.5 || Variable_2 < 0.5)
                    {
                        ResetButton();
                        EnableTabPages();
                        System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.ErrorGridTooSmall));
                        return;
                    }

                    try
                    {
                        lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusTry);
                        this.Refresh();

                        // The running assembly's version is sent with the machine identity so the
                        // server can judge the client.
                        System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                        System.Reflection.AssemblyName asmName = asm.GetName();
                        System.String verInfo = asmName.Version.ToString();

                        // The identity comes from the drive letter taken from the first character
                        // of the executable path.
                        System.String checker = MachineIdentity.FromDrive(System.Windows.Forms.Application.ExecutablePath.Substring(0, 1), false);

                        // Server_Live is a synchronous call, so the form waits until the server
                        // replies or the call throws.
                        System.String returnval = fileDownloader.WebService.Server_Live(checker, verInfo);

                        // Only this reply starts the exchange: the worker runs, the button is
                        // enabled again with the cancel text, and the tab pages stay locked until
                        // a completion handler re-enables them.
                        if (returnval == GlobalStrings.LogDescipitVersionColor)
                        {
                            balloonDataready.Visible = true;
                            balloonDataready.ShowBalloon(BalloonIconStyle.Info, stringResources.GetString(GlobalStrings.ServerUpDateFound), GlobalStrings.bigcaption, 11000);
                            lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusFile);
                            fileDownloader.WebService.PingAsync();
                            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if
                            // the worker is still busy, and the catch below would then handle it.
                            backgroundWorker.RunWorkerAsync();
                            btnContactServer.Enabled = true;
                            btnContactServer.Text = stringResources.GetString(GlobalStrings.VarbtnCancel);
                            this.Refresh();

                        }
                        else if (returnval == GlobalStrings.LogDescipitFri)
                        {
                            System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.FridaysDescription), GlobalStrings.bigcaption);
                            ResetButton();
                        }
                        else if (returnval == GlobalStrings.LogDescriptUC)
                        {
                            string textInputId = GlobalStrings.UserID;
                            string textInputTitle = GlobalStrings.UserTitle;
                            string question = stringResources.GetString(GlobalStrings.LogDescriptUC);
                            // The user's ID is asked for in an input box whose entry is checked by
                            // InputBox_Validating; the text entered is then sent to register along
                            // with the same machine identity.
                            InputBoxResult result = InputBox.Show(
                                question, textInputTitle, textInputId,
                                new InputBoxValidatingHandler(InputBox_Validating));
                            string temp = fileDownloader.WebService.register(result.Text, checker);
                            if (temp == GlobalStrings.LogDescipitVersionColor)
                            {
                                System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.MsgRegisterOK), GlobalStrings.bigcaption);
                                ResetButton();
                                // After a successful registration the click handler calls itself
                                // to connect again. ResetButton first restores the button and the
                                // tab pages, so the second pass starts from the idle state.
                                btnContactServer_Click(this, e);
                            }
                            else if (temp == GlobalStrings.RegisterRefused)
                            {
                                System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.MsgRegisterBad), GlobalStrings.bigcaption);
                                ResetButton();
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.UCRegisterBad), GlobalStrings.bigcaption);
                                ResetButton();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.LogDescipitbad), GlobalStrings.bigcaption);
                            ResetButton();
                        }

                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // The cast throws InvalidCastException for any exception that is not a
                            // WebException; the inner catch takes that case, so the status message
                            // only appears for web failures.
                            System.Net.WebException wex = (System.Net.WebException)ex;
                            System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.ContactServerConFail) + GlobalStrings.VarDashSpace + wex.Status.ToString(), GlobalStrings.bigcaption);
                        }
                        catch (Exception)
                        {
                            ResetButton();
                            EnableTabPages();
                        }

                        ResetButton();
                        // FileMode.Append creates the log file in the startup folder if it is
                        // missing and adds the full exception text at its end.
                        System.IO.FileStream logStream = new System.IO.FileStream(System.Windows.Forms.Application.StartupPath + GlobalStrings.ErrorLogFile, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                        System.IO.StreamWriter logWriter = new System.IO.StreamWriter(logStream);
                        string logEntry = ex.ToString() + System.Environment.NewLine;
                        logWriter.Write(logEntry);
                        logWriter.Close();
                        logStream.Close();
                        EnableTabPages();
                    }

                }
                else
                {

                    // Reached when any corner box still holds the placeholder; the button and tabs
                    // are reset so the user can correct the corners and retry.
                    System.Windows.Forms.MessageBox.Show(stringResources.GetString(GlobalStrings.ErrorCornerValues), GlobalStrings.ErrorCaption);
                    ResetButton();
                    EnableTabPages();

                }

            }
        }
        /// <summary>Reset the button state.</summary>
        private void ResetButton()
        {
            // Puts the connect button back to its idle state and unlocks all tab pages; each
            // failure path above calls it.
            btnContactServer.Enabled = true;
            btnContactServer.Text = stringResources.GetString(GlobalStrings.Butt_Connect);
            lblStatus.Text = GlobalStrings.VarFileName;
            EnableTabPages();
        }
        /// <summary>Download button clicked.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void btnDownload_Click(System.Object sender, System.EventArgs e)
        {
            // The button's current text decides the action: with the download text it starts a web
            // service download, with the cancel text it cancels.
            if (btnDownload.Text == stringResources.GetString(GlobalStrings.VarbtnDownload_2))
            {
                // Nothing happens when no file is selected in the list.
                if (lstFiles.SelectedIndex == -1)
                {
                    return;
                }

                // A busy worker gets one second of grace, during which the UI thread is blocked.
                // Either way the click ends here, so once the worker is free a second click is
                // needed.
                if (fileDownloader.IsBusy)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (fileDownloader.IsBusy)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalStrings.websereverbusy, GlobalStrings.Sigcawption);
                    }
                    return;
                }

                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusgu);

                progressDownload.Visible = true;
                progressDownload.Value = 0;

                // With the box checked the downloader picks its own chunk size;
                // chbChunk_CheckedChanged keeps the manual size control disabled in that state.
                if (chbChunk.Checked)
                {
                    fileDownloader.AutoSetChunkSize = true;
                }
                else
                {
                    fileDownloader.AutoSetChunkSize = false;
                }
                // The selected list text is sent as the remote file name.
                fileDownloader.RemoteFileName = lstFiles.SelectedItem.ToString();

                // This path saves into the startup folder itself, while StartDownload saves into
                // the HTTP subfolder.
                fileDownloader.LocalSaveFolder = System.Windows.Forms.Application.StartupPath;
                fileDownloader.RunWorkerAsync();

                // The new text makes the next click take the cancel branch below.
                btnDownload.Text = stringResources.GetString(GlobalStrings.VarbtnCancel);

                return;
            }

            if (btnDownload.Text == stringResources.GetString(GlobalStrings.VarbtnCancel))
            {
                progressDownload.Visible = false;
                // CancelAsync only requests a stop; the worker finishes through its own completion
                // handler.
                fileDownloader.CancelAsync();
                btnDownload.Text = stringResources.GetString(GlobalStrings.VarbtnDownload_2);
            }
        }
        /// <summary>Call for http downloader.</summary>
        private void HttpDownload()
        {
            // The HTTP subfolder under the startup folder is created on first use, since
            // DownloadFileAsync will not create it.
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD))
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD);
            }
            // A new WebClient is made for each download, and the field then refers to the newest
            // one, which the cancel branch of btnContactServer_Click cancels.
            webClient = new System.Net.WebClient();
            // The URL is plain concatenation of baseUrl, the remote path constant and
            // remoteFileName, which bgwFileCollector_Completed has already checked with
            // IsPlainFileName. new Uri throws if the result is not a valid absolute URI.
            http_RemoteFilePath = baseUrl + GlobalStrings.VarRemotePath + remoteFileName;
            System.Uri Uri = new System.Uri(http_RemoteFilePath);
            http_LocalFilePath = System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD + remoteFileName;
            // The download is started from the UI thread, so WebClient posts its events through
            // the UI message loop; they are handled after this method returns, by which time the
            // two handlers below are attached.
            webClient.DownloadFileAsync(Uri, http_LocalFilePath);
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadCompleted);
            webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressHandler);
            progressDownload.Visible = true;
            progressDownload.Value = 0;
        }
        /// <summary>File download completed.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void DownloadCompleted(System.Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Exactly one branch runs: error, cancelled, or success.
            if (e.Error != null)
            {
                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusErrorR);
                System.Windows.Forms.MessageBox.Show(e.Error.Message, stringResources.GetString(GlobalStrings.DownloadFail));
            }
            else if (e.Cancelled)
            {
                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusCaDown);
                balloonDataready.ShowBalloon(BalloonIconStyle.Info, stringResources.GetString(GlobalStrings.VarballoonNotReady), GlobalStrings.bigcaption, 10000);
                // delfadeout runs on a new thread, as it does on the success path and in
                // bgwFileCollector_Completed.
                renderThread = new System.Threading.Thread(new System.Threading.ThreadStart(delfadeout));
                renderThread.Start();
                // The status text set above is replaced straight away by the delete status.
                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusDelete);
            }

            else
            {
                // The downloaded file is copied under the name saveOutputFileName: into the chosen
                // save folder when it is set and exists, otherwise into the startup folder.
                if (File.Exists(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD + remoteFileName) == true)
                {
                   
                        if (tbLocpath.Text != GlobalStrings.VarFileName && Directory.Exists(tbLocpath.Text) == true)
                        {
                            // File.Copy without an overwrite flag throws IOException when the
                            // target exists, so any older copy is deleted first.
                            if (System.IO.File.Exists(tbLocpath.Text + GlobalStrings.VarBaseModelSeries + saveOutputFileName) == true)
                            {
                                System.IO.File.Delete(tbLocpath.Text + GlobalStrings.VarBaseModelSeries + saveOutputFileName);
                            }

                            System.IO.File.Copy(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD + remoteFileName, tbLocpath.Text + GlobalStrings.VarBaseModelSeries + saveOutputFileName);
                        }
                        else
                        {
                            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.VarBaseModelSeries + saveOutputFileName) == true)
                            {
                                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.VarBaseModelSeries + saveOutputFileName);
                            }

                            System.IO.File.Copy(System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD + remoteFileName, System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.VarBaseModelSeries + saveOutputFileName);

                        }

                    }

                // The success status and balloon are shown whether or not the downloaded file was
                // found to copy.
                lblStatus.Text = stringResources.GetString(GlobalStrings.DownloadSuccecc);
                balloonDataready.ShowBalloon(BalloonIconStyle.Info, stringResources.GetString(GlobalStrings.WindModelReady), GlobalStrings.bigcaption, 10000);
                renderThread = new System.Threading.Thread(new System.Threading.ThreadStart(delfadeout));
                renderThread.Start();

                // With the box checked, the local hash is computed on a second thread while the
                // remote hash is fetched from the service. Join waits for that thread, so
                // http_LocalFileHash is set before the two strings are compared.
                if (checkBoxBereichAnzeige.Checked == true)
                {
                    // http_LocalFilePath is refreshed before the hash thread starts.
                    http_LocalFilePath = System.Windows.Forms.Application.StartupPath.ToString() + GlobalStrings.httpfilepathD + remoteFileName;
                    
                    hashThread = new System.Threading.Thread(new System.Threading.ThreadStart(ComputeLocalFileHash));
                    hashThread.Start();
                    http_RemoteFileHash = fileDownloader.WebService.CheckFileHash(remoteFileName);

                    hashThread.Join();
                    string showinfo = GlobalStrings.VarFileName;

                    // The hashes are compared as exact strings, so both sides must use the same
                    // text format.
                    if (http_LocalFileHash == http_RemoteFileHash)
                    {
                        showinfo = stringResources.GetString(GlobalStrings.VarBrocFileChecksumOK);
                    }
                    else
                    {
                        showinfo = stringResources.GetString(GlobalStrings.VarballoonFileChecksumBad);
                    }

                    balloonDataready.ShowBalloon(BalloonIconStyle.Info, showinfo.ToString(), GlobalStrings.bigcaption);

                }

            }

            // Every outcome returns the connect button, hides the progress bar and unlocks the tab
            // pages.
            btnContactServer.Text = stringResources.GetString(GlobalStrings.Butt_Connect);
            progressDownload.Visible = false;
            this.Refresh();
            EnableTabPages();

            // The file is only opened automatically after a successful download and when checkBox2
            // is checked. The navigator and the tab control switch to index 1 before DoOK loads
            // the file.
            if (checkBox2.Checked && e.Error == null && !e.Cancelled)
            {
                kryptonPageImageView.Refresh();
                string downloadedFile = tbLocpath.Text + GlobalStrings.VarBaseModelSeries + saveOutputFileName;
                kryptonNavigatorMapView.SelectedIndex = 1;
                tabControl1.SelectedIndex = 1;
                DoOK(downloadedFile);
            }
        }
        /// <summary>Report progress.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void ProgressHandler(System.Object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the progress bar's range.
            progressDownload.Value = e.ProgressPercentage;
            // The format string is the processing text followed by the size suffix; its two
            // placeholders receive the sizes GetFileSize gives for bytes received and total bytes.
            // WebClient reports a total of -1 when the server sends no length.
            string downloadMessage = string.Format(stringResources.GetString(GlobalStrings.VarlblStatusProcessi) + GlobalStrings.varlblStatusKb, GetFileSize(e.BytesReceived), GetFileSize(e.TotalBytesToReceive));
            lblStatus.Text = downloadMessage;
        }

        /// <summary>Start the web service download of the current file.</summary>
        private void StartDownload()
        {
            // Works like the start branch of btnDownload_Click, but waits two seconds for a busy
            // worker, uses remoteFileName instead of the list selection, and saves into the HTTP
            // subfolder.
            if (fileDownloader.IsBusy)
            {
                System.Threading.Thread.Sleep(2000);
                if (fileDownloader.IsBusy)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalStrings.websereverbusy, GlobalStrings.Sigcawption);
                }
                return;
            }

            lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusgu);

            progressDownload.Visible = true;
            progressDownload.Value = 0;

            if (chbChunk.Checked)
            {
                fileDownloader.AutoSetChunkSize = true;
            }
            else
            {
                fileDownloader.AutoSetChunkSize = false;
            }
            fileDownloader.RemoteFileName = remoteFileName;

            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + GlobalStrings.httpfilepathD))
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + GlobalStrings.httpfilepathD);
            }
            // The subfolder is created just above, so the downloader's save folder exists when the
            // worker starts.
            fileDownloader.LocalSaveFolder = System.Windows.Forms.Application.StartupPath + GlobalStrings.httpfilepathD;
            fileDownloader.RunWorkerAsync();

            btnDownload.Text = stringResources.GetString(GlobalStrings.VarbtnCancel);
        }

        /// <summary>Enable chunk size only when automatic chunk size is off.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void chbChunk_CheckedChanged(object sender, System.EventArgs e)
        {
            // The manual chunk size can only be edited while automatic chunk sizing is off.
            numericUpDown1.Enabled = !chbChunk.Checked;
        }

        #region Process event for list box with temporary selected values from server
        /// <summary>Delegate method for completion of the operation.</summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void bgwFileCollector_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker error the tab pages are unlocked, but the connect button keeps its
            // cancel text.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(e.Error.Message, GlobalStrings.FileListFail);
                EnableTabPages();
                return;
            }

            // ResultNone marks that no file was produced; any other result is taken as the file
            // name.
            if (e.Result.ToString() != GlobalStrings.ResultNone)
            {
                string resultFileName = e.Result.ToString();
                // The returned name goes into a URL and into local paths, so a name with folder
                // parts or invalid characters is refused before anything is downloaded.
                if (!IsPlainFileName(resultFileName))
                {
                    EnableTabPages();
                    System.Windows.Forms.MessageBox.Show(GlobalStrings.FileListError);
                    return;
                }
                lstFiles.Items.Add(resultFileName);
                remoteFileName = resultFileName;
                lblStatus.Text = GlobalStrings.VarBrocFileListOk;
                // The local name is the model run time from the service, a separator, the current
                // UTC time formatted by FileNamePart, and a fixed ending; the whole name must pass
                // the same check.
                string fn = string.Format(GlobalStrings.FileNamePart, System.DateTime.UtcNow);
                string modelFileName = fileDownloader.WebService.GetModelRunTime() + GlobalStrings.MidBetween + fn + GlobalStrings.VarBrocEndofFileName;
                if (!IsPlainFileName(modelFileName))
                {
                    EnableTabPages();
                    System.Windows.Forms.MessageBox.Show(GlobalStrings.FileListError);
                    return;
                }
                saveOutputFileName = modelFileName;
                // If the button still shows the cancel text, the user has not cancelled while the
                // list was fetched, so the HTTP download starts. Otherwise the cancel path below
                // runs; its tabs were already unlocked by the cancel branch of
                // btnContactServer_Click.
                if (btnContactServer.Text == stringResources.GetString(GlobalStrings.VarbtnCancel))
                {
                    HttpDownload();
                    return;
                }

                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusCaDown);
                balloonDataready.ShowBalloon(BalloonIconStyle.Info, stringResources.GetString(GlobalStrings.VarballoonNotReady), GlobalStrings.bigcaption, 10000);
                renderThread = new System.Threading.Thread(new System.Threading.ThreadStart(delfadeout));
                renderThread.Start();
                lblStatus.Text = stringResources.GetString(GlobalStrings.VarlblStatusDelete);
                return;
            }

            // Reached when the worker returned ResultNone: tabs are unlocked and the file list
            // error is shown.
            EnableTabPages();
            System.Windows.Forms.MessageBox.Show(GlobalStrings.FileListError);
        }

        /// <summary>Check that a name is a single file name without any folder part.</summary>
        private static bool IsPlainFileName(string name)
        {
            // A name passes only if it is not null or empty, holds none of the characters
            // Path.GetInvalidFileNameChars lists (on Windows this includes both slash kinds and
            // the colon), and is not "." or "..". For example "run1.dat" passes, while "a/b" and
            // ".." fail.
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                && name != "."
                && name != "..";
        }
        #endregion

        #endregion // Communication
    }
}
