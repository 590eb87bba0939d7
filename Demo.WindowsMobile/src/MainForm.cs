/*
 * Runs the main map screen of a mobile app and keeps several paths around one GMap.NET control.
 * The constructor prepares local data through ServiceCall, centres the map on a fixed start point,
 * and registers F6 and F7 as hot keys that a MessageWindow subclass turns into zoom steps. Search
 * dialogs, menus and overlay clicks fetch branch and ATM records and add one marker per record.
 * Each marker's tooltip is wrapped by StandardString, and listBranches and listAtms hold the ids
 * already drawn until the map is cleared. The current-position menu arms a one-second timer that
 * opens the GPS and polls the last fix until one is valid, then places a person marker. A separate
 * SQLite log path (CheckLogDb, then AddToLogCurrentInfo and TryCommitData) writes GPS rows in
 * batches inside one open transaction.
 */
namespace Demo.WindowsMobile
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Tortatra.Tortatra;
    using GMap.NET;
    using GMap.NET.Internals;
    using GMap.NET.Locator;
    using GMap.NET.WindowsForms;
    using GMap.NET.WindowsForms.Markers;
    using System.Drawing;
    using Demo.WindowsMobile.Properties;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.IO;
    using System.Data.SQLite;
    using GMap.NET.WindowsMobile;
    using GMap.NET.WindowsMobile.Tortatra;
    using Demo.WindowsMobile.Forms;
    using Tortatra.Tortatra.Overlay;
    using Microsoft.WindowsCE.Forms;
    #endregion

    public partial class MainForm : Form
    {
       #region external classes
        /// <summary>
        /// Marker that MainMap_OnCurrentPositionChanged moves to every new map position.
        /// </summary>
        GMapMarkerCross center;
       #endregion

        #region LogDb

       /// <summary>
       /// Path of the SQLite log file. CheckLogDb sets it on success and sets it to null on
       /// failure. AddToLogCurrentInfo returns false without touching cn or cmd while it is null or
       /// empty.
       /// </summary>
       string LogDb;

       /// <summary>
       /// Connection opened by CheckLogDb and kept open afterwards; every log transaction begins on
       /// it.
       /// </summary>
       SQLiteConnection cn;
       DbCommand cmd;

       #endregion

       /// <summary>
       /// Hidden window whose Hwnd is the target passed to RegisterHotKey, so the F6 and F7 presses
       /// arrive in its WndProc.
       /// </summary>
       MsgWindow msgW;
       /// <summary>
       /// One-second poll timer for the current-position lookup. MainForm_Load creates it and
       /// UpdateGpsPosition wires it. Each tick disables it, and it is re-enabled only while no
       /// valid fix exists.
       /// </summary>
       System.Windows.Forms.Timer savePositionTime;

        #region tile

       public List<KeyValuePair<GMap.NET.Point, int>> tileList = new List<KeyValuePair<GMap.NET.Point, int>>();

       /// <summary>
       /// Running sum that CalculateTiles adds to; that method never resets it, so repeated calls
       /// keep adding to the previous total.
       /// </summary>
       int totalTiles;
        #endregion

       #region MsgWindow
       /// <summary>
       /// Turns hot key messages into map zoom steps. WParam carries the id given to RegisterHotKey
       /// in the constructor: 3 for F6 and 4 for F7.
       /// </summary>
       public class MsgWindow : MessageWindow
       {
           /// <summary>
           /// Form whose MainMap is zoomed when a hot key message arrives.
           /// </summary>
           private MainForm MainForm;

           public MsgWindow(MainForm f)
           {
               MainForm = f;
           }

           /// <summary>
           /// Only WParam is checked, not the message id. A nonzero WParam of 3 zooms in one level
           /// and 4 zooms out one level. The current zoom is truncated to int first, so 12.5
           /// becomes 13 on zoom in. Bounds are not checked here, unlike the picture-box handlers.
           /// </summary>
           protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
           {
               if (msg.WParam != IntPtr.Zero)
               {
                   if (msg.WParam.ToInt32() == 3)
                   {
                       MainForm.MainMap.Zoom = (int)MainForm.MainMap.Zoom + 1;
                   }
                   else if (msg.WParam.ToInt32() == 4)
                   {
                       MainForm.MainMap.Zoom = (int)MainForm.MainMap.Zoom - 1;
                   }
               }

               // The base handler still runs for every message, including those that caused a zoom
               // step.
               base.WndProc(ref msg);
           }
       }
       #endregion

       public delegate void UpdateTextCallback(string text);

       #region DllImport

       /// <summary>
       /// Binds virtual key vk, with modifiers fsModifiers, to the window hWnd, so presses arrive
       /// there as messages whose WParam is id.
       /// </summary>
       [DllImport("coredll.dll", SetLastError = true)]
       protected static extern uint RegisterHotKey(
          IntPtr hWnd,
          int id,
          uint fsModifiers,
          uint vk);

       /// <summary>
       /// Releases a hot key with the given modifiers and key from whatever window holds it. The
       /// constructor calls it before each RegisterHotKey.
       /// </summary>
       [DllImport("coredll.dll", SetLastError = true)]
       protected static extern bool UnregisterFunc1(
          uint fsModifiers,
          int id);

       /// <summary>
       /// Reads the asynchronous up or down state of a virtual key.
       /// </summary>
       [DllImport("coredll.dll", SetLastError = true)]
       protected static extern short GetAsyncKeyState(int vKey);

       #endregion

       GMapOverlay currentOverlay=new GMapOverlay();
       /// <summary>
       /// Fixed latitude and longitude used as the constructor's first centre. The show-all
       /// branches and show-all ATMs handlers also return here at zoom 10.
       /// </summary>
       PointLatLng start = new PointLatLng(35.72036, 51.40016);  
       GsmLocator locator = new GsmLocator();
       /// <summary>
       /// Time of the last successful commit. A new row triggers a commit once FlushDelay (60
       /// seconds) has passed since this time. It starts at form creation, so the first commit
       /// happens with the first row written at least 60 seconds after the form is built.
       /// </summary>
       DateTime LastFlush = DateTime.Now;
       TimeSpan FlushDelay = TimeSpan.FromSeconds(60);
       int countReal = 0;

       TimeSpan delay = TimeSpan.FromSeconds(1);
       /// <summary>
       /// Written into the Delta column of every logged row.
       /// </summary>
       double Delta = 0.0;

       internal readonly List<Satellite> Satellites = new List<Satellite>();
       IntPtr gpsPowerHandle = IntPtr.Zero;
       internal GMapControl control = new GMapControl();
       /// <summary>
       /// GPS source. StartGpsLog opens it, StopGps closes it, and its LocationChanged event feeds
       /// position.
       /// </summary>
       TempGps tempGps = new TempGps();
       /// <summary>
       /// Last fix reported by tempGps_LocationChanged. mnuCurrentPos_Click resets it to null
       /// before each lookup so an older fix is not reused. The nearest-branch and nearest-ATM
       /// handlers do nothing while it is null.
       /// </summary>
       TempGpsPosition position = null;
       /// <summary>
       /// Ids of the branches (listBranches) and ATMs (listAtms) that already have a marker. Every
       /// add path checks these lists before creating a marker, so a record appears once.
       /// clearMapMenuItem_Click replaces both lists with empty ones.
       /// </summary>
       List<int> listBranches = new List<int>();
       List<int> listAtms = new List<int>();

       #region Constructor
       public MainForm()
       {
           try
           {
               // Must run first, because MainMap, the menus and the timers used below are created
               // inside it.
               InitializeComponent();
               Cursor.Current = Cursors.WaitCursor;
               // Returns false on a data error. A message box is shown, but construction
               // continues.
               bool noErros = Tortatra.Tortatra.ServiceCall.CreatDbAndData();
               if (noErros == false)
               {
                   MessageBox.Show("متاسفانه خطایی در پایگاه داده ها روی داده است.");
               }
               // The local name treats updated_time as days since the last update. Above 60, the
               // normal cursor is shown for the prompt, and the wait cursor is restored
               // afterwards.
               double daysSinceUpdate = Tortatra.Tortatra.ServiceCall.updated_time;
               if (daysSinceUpdate > 60)
               {
                   Cursor.Current = Cursors.Default;
                   MessageBox.Show("لطفا اگر مایل هستید برای به روزرسانی نرم افزار به سایت مراجعه نمایید");
               }
               Cursor.Current = Cursors.WaitCursor;

                #region Fa

               // Tiles come from the server and are cached. Zoom 10 here replaces the designer's
               // Zoom of 0 and equals the designer's MinZoom.
               MainMap.MapType = MapType.GoogleMap;
               MainMap.Manager.Mode = AccessMode.ServerAndCache;
               MainMap.Zoom = 10;
               this.Text = "نقشه بانک نمونه";
               MainMap.CurrentPosition = start;

                #endregion Fa

                // F6 (117) and F7 (118) are first released from any current holder. They are then
                // bound to msgW, which must already exist because its Hwnd is the target. The ids
                // 3 and 4 are the values MsgWindow.WndProc tests in WParam.
                UnregisterFunc1(0, 117);//F6
                UnregisterFunc1(0, 118);//F7
                msgW = new MsgWindow(this);
               RegisterHotKey(msgW.Hwnd, 3, 0, 117);//F6
               RegisterHotKey(msgW.Hwnd, 4, 0, 118);//F7
               Cursor.Current = Cursors.Default;
           }
           catch (Exception ex)
           {
               // A failure anywhere in construction is only written to the text log, and the form
               // goes on in whatever state it reached.
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
       }
       #endregion Constructor

       /// <summary>
       /// Splits text into lines for tooltips. While more than 25 characters remain, it takes the
       /// next 24, appends "\n\r" and drops them. For 50 characters: 24 taken, 26 left; 24 taken, 2
       /// left; the 2 are appended as is. A 25-character string comes back unchanged, and empty
       /// input gives an empty string. Line breaks the callers put in count like any other
       /// character, so a chunk boundary can fall inside one.
       /// </summary>
       string StandardString(string longString)
       {
           string value = string.Empty;
           while (longString.Length > 25)
           {
               value += longString.Substring(0, 24) + "\n\r";
               longString = longString.Remove(0, 24);
           }
           if (longString.Length > 0)
               value += longString;
           return value;
       }

       /// <summary>
       /// Random source and running label counter for the test markers added by timer_Tick.
       /// </summary>
       Random r = new Random();
       int tt = 0;
       /// <summary>
       /// Maps Random.NextDouble's range [0, 1) linearly onto min to max. For example, min 35, max
       /// 36 and a draw of 0.25 give 35.25. Passing min greater than max also works, giving a value
       /// between them; timer_Tick relies on this by passing Top before Bottom.
       /// </summary>
       private double NextDouble(Random rng, double min, double max)
       {
           return min + rng.NextDouble() * (max - min);
       }

       /// <summary>
       /// Drives timer_Tick, which switches it off again after 44 markers.
       /// </summary>
       System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
       bool PerfTestEnabled = false;

       /// <summary>
       /// Adds a green marker at a random point inside the current view and labels it with the
       /// running counter. The offset shifts the marker left and up by its own width and height.
       /// Labels run 0 to 43: after the 44th tick tt reaches 44, the timer stops and the counter
       /// resets to 0.
       /// </summary>
       private void timer_Tick(object sender, EventArgs e)
       {
           PointLatLng point = new PointLatLng(NextDouble(r, MainMap.CurrentViewArea.Top, MainMap.CurrentViewArea.Bottom),
                                               NextDouble(r, MainMap.CurrentViewArea.Left, MainMap.CurrentViewArea.Right));
           GMapMarker marker = new GMapMarkerGoogleGreen(point);
           marker.ToolTipText = (tt++).ToString();
           marker.ToolTipMode = MarkerTooltipMode.Always;
           marker.Offset = new System.Drawing.Point(-marker.Size.Width, -marker.Size.Height);
           MainMap.AddOverlay(marker, OverlayLayers.Markers);
           if (tt >= 44)
           {
               timer.Enabled = false;
               tt = 0;
           }
       }

        #region MainMap_OnCurrentPositionChanged
        /// <summary>
        /// Moves the center marker to the map's new position. Any exception is logged here rather
        /// than passed back to the map control.
        /// </summary>
        void MainMap_OnCurrentPositionChanged(PointLatLng point)
        {
            try
            {
                center.Position = point;
            }
            catch (Exception ex)
            {
                TextFileLogger log = new TextFileLogger();
                log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
            }
        }
        #endregion MainMap_OnCurrentPositionChanged

        #region Hide
        /// <summary>
        /// Minimizes through ShowWindow with SW_MINIMIZE instead of hiding the form. It then stops
        /// timerKeeperOfLife, so idle-timer resets end and the device may suspend, and clears
        /// IsVisible. MainForm_Activated sets IsVisible back to true.
        /// </summary>
        public void Hide()
        {
            Native.ShowWindow(this.Handle, 6); // SW_MINIMIZE
            this.timerKeeperOfLife.Enabled = false;
           IsVisible = false;
        }
       #endregion Hide

        #region IsVisible
        /// <summary>
        /// Lock object guarding visible, so IsVisible can be read and written from any thread
        /// without a torn update.
        /// </summary>
        object visibleLock = new object();
       bool visible = true;

       public bool IsVisible
       {
           get
           {
               lock (visibleLock)
               {
                   return visible;
               }
           }

           set
           {
               lock (visibleLock)
               {
                   visible = value;
               }
           }
       }
        #endregion IsVisible

        #region AddToLogCurrentInfo
        /// <summary>
        /// Adds one row to the GPS log, or returns false when CheckLogDb has not succeeded or any
        /// step throws. The first call after a commit opens a serializable transaction and keeps it
        /// on cmd. Every later row shares that transaction until TryCommitData commits it. A row
        /// that fails stays inside the open transaction, which remains open.
        /// </summary>
        public bool AddToLogCurrentInfo(Position data)
       {
           if (string.IsNullOrEmpty(LogDb))
           {
               return false;
           }
           bool ret = true;
           try
           {
               if (cmd.Transaction == null)
               {
                   cmd.Transaction = cn.BeginTransaction(IsolationLevel.Serializable);

                   Debug.WriteLine("BeginTransaction: " + DateTime.Now.ToLongTimeString());
               }

               // A TempGpsPosition fills every column. Any other Position supplies only latitude
               // and longitude: the time is now, the optional columns are null, and the three fix
               // bytes are 0, because those columns are NOT NULL.
               TempGpsPosition gps = data as TempGpsPosition;
               if (gps != null)
               {
                   cmd.Parameters["@p1"].Value = gps.Time;
                   cmd.Parameters["@p2"].Value = countReal++;
                   cmd.Parameters["@p3"].Value = Delta;
                   cmd.Parameters["@p4"].Value = gps.Speed;
                   cmd.Parameters["@p5"].Value = gps.SeaLevelAltitude;
                   cmd.Parameters["@p6"].Value = gps.EllipsoidAltitude;
                   // The conditional keeps a null satellite count as null; otherwise the value is
                   // stored as a short for the TINYINT column.
                   cmd.Parameters["@p7"].Value = gps.SatellitesInViewCount != null ? (short?)gps.SatellitesInViewCount : null;
                   cmd.Parameters["@p8"].Value = gps.SatelliteCount != null ? (short?)gps.SatelliteCount : null;
                   cmd.Parameters["@p9"].Value = gps.Latitude;
                   cmd.Parameters["@p10"].Value = gps.Longitude;
                   cmd.Parameters["@p11"].Value = gps.PositionDilutionOfPrecision;
                   cmd.Parameters["@p12"].Value = gps.HorizontalDilutionOfPrecision;
                   cmd.Parameters["@p13"].Value = gps.VerticalDilutionOfPrecision;
                   // Fix quality, type and selection are stored as bytes to match the TINYINT NOT
                   // NULL columns.
                   cmd.Parameters["@p14"].Value = (byte)gps.FixQuality;
                   cmd.Parameters["@p15"].Value = (byte)gps.FixType;
                   cmd.Parameters["@p16"].Value = (byte)gps.FixSelection;
               }
               else
               {
                   cmd.Parameters["@p1"].Value = DateTime.Now;
                   cmd.Parameters["@p2"].Value = countReal++;
                   cmd.Parameters["@p3"].Value = Delta;
                   cmd.Parameters["@p4"].Value = null;
                   cmd.Parameters["@p5"].Value = null;
                   cmd.Parameters["@p6"].Value = null;
                   cmd.Parameters["@p7"].Value = null;
                   cmd.Parameters["@p8"].Value = null;
                   cmd.Parameters["@p9"].Value = data.Latitude;
                   cmd.Parameters["@p10"].Value = data.Longitude;
                   cmd.Parameters["@p11"].Value = null;
                   cmd.Parameters["@p12"].Value = null;
                   cmd.Parameters["@p13"].Value = null;
                   cmd.Parameters["@p14"].Value = (byte)0;
                   cmd.Parameters["@p15"].Value = (byte)0;
                   cmd.Parameters["@p16"].Value = (byte)0;
               }

               cmd.ExecuteNonQuery();

               // Checked after the insert, so the row that crosses the threshold is part of the
               // committed batch. With LastFlush at 10:00:00, a row at 10:00:59 is held and a row
               // at 10:01:00 triggers the commit.
               if (DateTime.Now - LastFlush >= FlushDelay)
               {
                   TryCommitData();
               }
           }
           catch (Exception ex)
           {
               Debug.WriteLine("AddToLog: " + ex.ToString());
               ret = false;
           }

           return ret;
       }
       #endregion AddToLogCurrentInfo

        #region TryCommitData
        /// <summary>
        /// Commits the open batch, if there is one, and records LastFlush. It then clears
        /// cmd.Transaction so the next row begins a new batch. With no open transaction it does
        /// nothing. LastFlush changes only on success, so after a failed commit the very next row
        /// commits again at once.
        /// </summary>
        void TryCommitData()
       {
           try
           {
               if (cmd.Transaction != null)
               {
                   // The using disposes the same transaction object that Commit runs on, whether
                   // the commit succeeds or throws.
                   using (DbTransaction tran = cmd.Transaction)
                   {
                       cmd.Transaction.Commit();
                       LastFlush = DateTime.Now;
                   }
                   cmd.Transaction = null;

                   Debug.WriteLine("TryCommitData: OK " + LastFlush.ToLongTimeString());
               }
           }
           catch (Exception ex)
           {
               // The using has disposed the failed transaction; its rows are lost, and the next
               // AddToLogCurrentInfo opens a new one.
               cmd.Transaction = null;
               Debug.WriteLine("TryCommitData: " + ex.ToString());
           }
       }
       #endregion TryCommitData

        #region CheckLogDb
        /// <summary>
        /// Creates the log folder if needed and opens the file; FailIfMissing=False lets SQLite
        /// create it. Inside one transaction it creates the table and index if missing, then builds
        /// and prepares the reusable INSERT. On success it records file in LogDb and returns true.
        /// On any failure it disposes cn and cmd, sets LogDb to null, and returns false.
        /// </summary>
        public bool CheckLogDb(string file)
       {
           bool ok = true;

           try
           {
               // be sure about right structure
               string dir = Path.GetDirectoryName(file);
               if (!Directory.Exists(dir))
               {
                   Directory.CreateDirectory(dir);
               }

               cn = new SQLiteConnection();
               cn.ConnectionString = string.Format("Data Source=\"{0}\";FailIfMissing=False;", file);
               cn.Open();

               using (var tran = cn.BeginTransaction())
               {
                   try
                   {
                       // This using-local cmd hides the field of the same name. Only the CREATE
                       // statements run through it, and it is disposed at the end of the block.
                       using (var cmd = cn.CreateCommand())
                       {
                           cmd.Transaction = tran;
                           // id is an INTEGER PRIMARY KEY, so SQLite fills it. The other sixteen
                           // columns match @p1 to @p16 of the INSERT in order.
                           cmd.CommandText = "CREATE TABLE IF NOT EXISTS GPS (id INTEGER NOT NULL PRIMARY KEY,\r\n                                                TimeUTC DATETIME NOT NULL,\r\n                                                SessionCounter INTEGER NOT NULL,\r\n                                                Delta DOUBLE,\r\n                                                Speed DOUBLE,\r\n                                                SeaLevelAltitude DOUBLE,\r\n                                                EllipsoidAltitude DOUBLE,\r\n                                                SatellitesInView TINYINT,\r\n                                                SatelliteCount TINYINT,\r\n                                                Lat DOUBLE NOT NULL,\r\n                                                Lng DOUBLE NOT NULL,\r\n                                                PositionDilutionOfPrecision DOUBLE,\r\n                                                HorizontalDilutionOfPrecision DOUBLE,\r\n                                                VerticalDilutionOfPrecision DOUBLE,\r\n                                                FixQuality TINYINT NOT NULL,\r\n                                                FixType TINYINT NOT NULL,\r\n                                                FixSelection TINYINT NOT NULL); \r\n                                               CREATE INDEX IF NOT EXISTS IndexOfGPS ON GPS (TimeUTC, PositionDilutionOfPrecision);";
                           cmd.ExecuteNonQuery();
                       }

                       // Assigns the field, which outlives this transaction and is reused for
                       // every logged row.
                       cmd = cn.CreateCommand();
                       cmd.CommandText = "INSERT INTO GPS\r\n                                         (TimeUTC,\r\n                                          SessionCounter,\r\n                                          Delta,\r\n                                          Speed,\r\n                                          SeaLevelAltitude,\r\n                                          EllipsoidAltitude,\r\n                                          SatellitesInView,\r\n                                          SatelliteCount,\r\n                                          Lat,\r\n                                          Lng,\r\n                                          PositionDilutionOfPrecision,\r\n                                          HorizontalDilutionOfPrecision,\r\n                                          VerticalDilutionOfPrecision,\r\n                                          FixQuality,\r\n                                          FixType,\r\n                                          FixSelection) VALUES(@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16);";
                       cmd.Parameters.Add(new SQLiteParameter("@p1"));
                       cmd.Parameters.Add(new SQLiteParameter("@p2"));
                       cmd.Parameters.Add(new SQLiteParameter("@p3"));
                       cmd.Parameters.Add(new SQLiteParameter("@p4"));
                       cmd.Parameters.Add(new SQLiteParameter("@p5"));
                       cmd.Parameters.Add(new SQLiteParameter("@p6"));
                       cmd.Parameters.Add(new SQLiteParameter("@p7"));
                       cmd.Parameters.Add(new SQLiteParameter("@p8"));
                       cmd.Parameters.Add(new SQLiteParameter("@p9"));
                       cmd.Parameters.Add(new SQLiteParameter("@p10"));
                       cmd.Parameters.Add(new SQLiteParameter("@p11"));
                       cmd.Parameters.Add(new SQLiteParameter("@p12"));
                       cmd.Parameters.Add(new SQLiteParameter("@p13"));
                       cmd.Parameters.Add(new SQLiteParameter("@p14"));
                       cmd.Parameters.Add(new SQLiteParameter("@p15"));
                       cmd.Parameters.Add(new SQLiteParameter("@p16"));
                       // Prepared after all sixteen parameters exist, so each later execution only
                       // rebinds values.
                       cmd.Prepare();

                       tran.Commit();
                   }
                   catch
                   {
                       // Undoes the table creation before the error travels to the outer handler.
                       tran.Rollback();
                       ok = false;
                       // The outer catch disposes the connection and the command.
                       throw;
                   }
               }
           }
           catch (Exception ex)
           {
               if (cn != null)
               {
                   cn.Dispose();
                   cn = null;
               }

               if (cmd != null)
               {
                   cmd.Dispose();
                   cmd = null;
               }

               Debug.WriteLine("CreateEmptyDB: " + ex.ToString());
               ok = false;
           }

           // LogDb is set only when every step above succeeded; AddToLogCurrentInfo tests it
           // before using cn or cmd.
           if (ok)
           {
               LogDb = file;
           }
           else
           {
               LogDb = null;
           }

           return ok;
       }
       #endregion CheckLogDb

        #region ShortestTimeoutInterval
        /// <summary>
        /// Returns 90 percent of the shortest positive power-off timeout found among three registry
        /// values. The starting value is 1000. For example, BattPowerOff 180, ExtPowerOff 0 and
        /// ScreenPowerOff 60 give min(1000, 180, 60) = 60, then 60 * 9 / 10 = 54. Non-integer
        /// values and zero are ignored. If the key is missing, OpenSubKey returns null, the first
        /// GetValue throws, and the result is 1000 * 9 / 10 = 900.
        /// </summary>
        int ShortestTimeoutInterval()
       {
           int ret = 1000;

           try
           {
               var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("\\SYSTEM\\CurrentControlSet\\Control\\Power");
               var BattPowerOff = key.GetValue("BattPowerOff");
               var ExtPowerOff = key.GetValue("ExtPowerOff");
               var ScreenPowerOff = key.GetValue("ScreenPowerOff");
               key.Close();

               int interval;
               if (BattPowerOff is int)
               {
                   interval = (int)BattPowerOff;
                   if (interval > 0)
                       ret = Math.Min(ret, interval);
               }

               if (ExtPowerOff is int)
               {
                   interval = (int)ExtPowerOff;
                   if (interval > 0)
                       ret = Math.Min(ret, interval);
               }

               if (ScreenPowerOff is int)
               {
                   interval = (int)ScreenPowerOff;
                   if (interval > 0)
                       ret = Math.Min(ret, interval);
               }
           }
           catch (Exception ex)
           {
               Debug.WriteLine("ShortestTimeoutInterval: " + ex.ToString());
           }

           // Multiplies before dividing, so integer division loses little: 7 gives 63 / 10 = 6.
           return ret * 9 / 10;
       }
       #endregion ShortestTimeoutInterval

        #region timerKeeperOfLife_Tick
       /// <summary>
       /// Resets the system idle timer on every tick while enabled, so the device does not go idle;
       /// Hide disables the timer.
       /// </summary>
       private void timerKeeperOfLife_Tick(object sender, EventArgs e)
       {
           try
           {
               GMap.NET.Internals.Native.SystemIdleTimerReset();
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
       }
        #endregion

        #region Form Events
        /// <summary>
        /// Marks the form visible again whenever it is brought to the front, undoing the flag Hide
        /// clears.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
       {
            try
            {
                IsVisible = true;
            }
            catch (Exception ex)
            {
                TextFileLogger log = new TextFileLogger();
                log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
            }
       }
        /// <summary>
        /// KeyPreview is set in the designer, so the form receives these keys before the focused
        /// control.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
            }
            if (e.KeyCode == Keys.Down)
            {
            }
            if (e.KeyCode == Keys.Left)
            {
            }
            if (e.KeyCode == Keys.Right)
            {
            }
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

       #endregion

        #region MainMap_OnOvrlayClick

        /// <summary>
        /// A branch or ATM marker with tooltip text gets a detail overlay at the same position,
        /// size and screen location, added to the Detail layer. The map then centres on that
        /// marker. A marker with empty tooltip text returns at once, which also skips the later
        /// checks. A person marker opens the nearest-branches and nearest-ATMs menu at its screen
        /// position. Each click adds a new detail overlay.
        /// </summary>
        private void MainMap_OnOvrlayClick(GMapOverlay item, MouseEventArgs e)
        {
           try
           {
               if (item is GmapBranchMarker)
               {
                   if (((GmapBranchMarker)item).ToolTipText == String.Empty)
                       return;
                   GmapForDetail itemForDetail = new GmapForDetail(((GmapBranchMarker)item).Position,
                                                                   ((GmapBranchMarker)item).ToolTipText,
                                                                   ((GmapBranchMarker)item).Size);
                   // LocalPosition is copied so the detail appears where the clicked marker was
                   // drawn, before the view moves.
                   itemForDetail.LocalPosition = ((GmapBranchMarker)item).LocalPosition;
                   MainMap.AddOverlay(itemForDetail, OverlayLayers.Detail);

                   MainMap.CurrentPosition = new PointLatLng(itemForDetail.Position.Lat, itemForDetail.Position.Lng);
               }
               if (item is GmapAtmMarker)
               {
                   if (((GmapAtmMarker)item).ToolTipText == String.Empty)
                       return;
                   GmapForDetail itemForDetail = new GmapForDetail(((GmapAtmMarker)item).Position,
                                                                   ((GmapAtmMarker)item).ToolTipText,
                                                                   ((GmapAtmMarker)item).Size);
                   itemForDetail.LocalPosition = ((GmapAtmMarker)item).LocalPosition;
                   MainMap.AddOverlay(itemForDetail, OverlayLayers.Detail);

                   MainMap.CurrentPosition = new PointLatLng(itemForDetail.Position.Lat, itemForDetail.Position.Lng);
               }
               if (item is GmapPerson)
               {

                   contextMenuCurrent.Show(this, ((GmapPerson)item).LocalPosition);
               }
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }
        #endregion MainMap_OnOvrlayClick

       #region CalculateTiles
       /// <summary>
       /// Adds up, for each zoom from MinZoom to MaxZoom (10 to 18 in the designer, nine levels),
       /// the tiles covering the rectangle between the minimum and maximum corners in Details. For
       /// example, corner tiles (10, 20) and (12, 18) give x = 3 and y = 3, so 9 tiles. Abs makes
       /// the count independent of which corner has the larger tile number.
       /// </summary>
       void CalculateTiles()
       {
           for (int i = MainMap.MinZoom; i <= MainMap.MaxZoom; i++)
           {
               GMap.NET.Point p = MainMap.Projection.FromLatLngToPixel(new PointLatLng(Details.MinLatitude, Details.MinLongitude), i);
               GMap.NET.Point a1 = MainMap.Projection.FromPixelToTileXY(p);

               GMap.NET.Point i2 = MainMap.Projection.FromLatLngToPixel(new PointLatLng(Details.MaxLatitude, Details.MaxLongitude), i);
               GMap.NET.Point a2 = MainMap.Projection.FromPixelToTileXY(i2);

               int x = (int)(Math.Abs(a2.X - a1.X) + 1);
               int y = (int)Math.Abs(a2.Y - a1.Y) + 1;
               totalTiles += (x * y);
           }
       }
       #endregion CalculateTiles

        #region events

        /// <summary>
        /// Shaped as an EventHandler so it can be attached to any event. It turns both top menus
        /// and the map back on in one step; ChangeDisable is its counterpart.
        /// </summary>
        private void ChangeEnable(object sender, EventArgs args)
        {
            pageMenuItem.Enabled = true;
            fileMenuItem.Enabled = true;
            MainMap.Enabled = true;
        }

        private void ChangeDisable(object sender, EventArgs args)
        {
            pageMenuItem.Enabled = false;
            fileMenuItem.Enabled = false;
            MainMap.Enabled = false;
        }

        /// <summary>
        /// Steps up by one only while below MaxZoom. The cast truncates fractions, so 17.6 becomes
        /// (int)18.6 = 18.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
           try
           {
               if (this.MainMap.Zoom < this.MainMap.MaxZoom)
               {
                   this.MainMap.Zoom = (int)(this.MainMap.Zoom + 1);
               }
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }

        /// <summary>
        /// Steps down by one only while above MinZoom. For example, 10.4 becomes (int)9.4 = 9.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
           try
           {
               if (this.MainMap.Zoom > this.MainMap.MinZoom)
               {
                   this.MainMap.Zoom = (int)(this.MainMap.Zoom - 1);
               }
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }

        /// <summary>
        /// Wired in the designer to the lower-left zoom-in picture box. It uses the same bounded,
        /// truncating step as btnZoomIn_Click.
        /// </summary>
        private void pictureBoxZoomIn_Click(object sender, EventArgs e)
        {
           try
           {
               if (this.MainMap.Zoom < this.MainMap.MaxZoom)
               {
                   this.MainMap.Zoom = (int)(this.MainMap.Zoom + 1);
               }
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }

        /// <summary>
        /// Wired in the designer to the zoom-out picture box; the step stops at MinZoom.
        /// </summary>
        private void pictureBoxZoomOut_Click(object sender, EventArgs e)
        {
           try
           {
               if (this.MainMap.Zoom > this.MainMap.MinZoom)
               {
                   this.MainMap.Zoom = (int)(this.MainMap.Zoom - 1);
               }
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }
        #endregion

        #region mainMenu Events
        /// <summary>
        /// Calls this form's own Hide, which minimizes the window and stops the keep-alive timer.
        /// </summary>
        private void hideMenuItem_Click(object sender, EventArgs e)
        {
           try
           {
               this.Hide();
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }
        /// <summary>
        /// Sets an OK result, closes and then disposes the form. Dispose releases the designer
        /// components.
        /// </summary>
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
           try
           {
               this.DialogResult = DialogResult.OK;
               this.Close();
               this.Dispose();
           }
           catch (Exception ex)
           {
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }
       #endregion mainMenu Events

        #region buttonBranchesAndAtmsSearch_Click
        /// <summary>
        /// Opens the results dialog seeded with the search box text. On OK with a selection, it
        /// adds a branch or ATM marker unless that id is already drawn. Either way it then moves to
        /// the record at zoom 16. specificFeild fills the phone line for a branch and the terminal
        /// line for an ATM.
        /// </summary>
        private void buttonBranchesAndAtmsSearch_Click(object sender, EventArgs e)
       {
           try
           {
               Cursor.Current = Cursors.WaitCursor;
               FormBranchesAndAtms formBranchesAndAtms = new FormBranchesAndAtms(textBoxBranchesAndAtmsSearch.Text);
               DialogResult res = formBranchesAndAtms.ShowDialog();
               if (res == DialogResult.OK)
               {
                   General selectGeneral = formBranchesAndAtms.SelectedGeneral;
                   if (selectGeneral != null)
                   {
                       PointLatLng px = new PointLatLng(selectGeneral.lat, selectGeneral.lng);

                       // Only type 1 is handled as a branch; every other type value takes the ATM
                       // path.
                       if (selectGeneral.type == 1) //Branch
                       {
                           if (!listBranches.Contains(selectGeneral.id))
                           {
                               GmapBranchMarker GmapBranchMarker = new GmapBranchMarker(px);
                               GmapBranchMarker.branchId = selectGeneral.id;
                               GmapBranchMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                               string tooltipText = StandardString("نام: " + selectGeneral.name + "\n\r" +
                                                 "کد: " + selectGeneral.code + "\n\r" +
                                                 "آدرس: " + selectGeneral.address + "\n\r" +
                                                 "تلفن: " + selectGeneral.specificFeild + "\n\r"
                                                );
                               GmapBranchMarker.ToolTipText = tooltipText;
                               listBranches.Add(selectGeneral.id);
                               this.MainMap.AddOverlay(GmapBranchMarker, OverlayLayers.Markers);
                           }
                           // Zoom and centring happen even when the marker already existed, so a
                           // repeat search still jumps to the record.
                           MainMap.Zoom = 16;
                           MainMap.CurrentPosition = px;
                       }
                       else
                       {
                           if (!listAtms.Contains(selectGeneral.id))
                           {
                               GmapAtmMarker GmapAtmMarker = new GmapAtmMarker(px);
                               GmapAtmMarker.atmId = selectGeneral.id;
                               GmapAtmMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                               string tooltipText = StandardString("نام: " + selectGeneral.name + "\n\r" +
                                                 "کد: " + selectGeneral.code + "\n\r" +
                                                 "آدرس: " + selectGeneral.address + "\n\r" +
                                                 "ترمینال: " + selectGeneral.specificFeild + "\n\r"
                                                );
                               GmapAtmMarker.ToolTipText = tooltipText;
                               listAtms.Add(selectGeneral.id);
                               this.MainMap.AddOverlay(GmapAtmMarker, OverlayLayers.Markers);
                           }
                           MainMap.Zoom = 16;
                           MainMap.CurrentPosition = px;
                       }
                   }
               }
               formBranchesAndAtms.Dispose();
           }
           catch (Exception ex)
           {
               // The search may have failed before the results form reset the cursor.
               Cursor.Current = Cursors.Default;
               TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }
        #endregion

        #region mnuCurrentPos_Click
        /// <summary>
        /// Removes the previous person marker, forgets the last fix, and starts polling for a new
        /// one. A failure shows a message box as well as being logged.
        /// </summary>
        private void mnuCurrentPos_Click(object sender, EventArgs e)
        {
           try
           {
               MainMap.ClearOverlaysByKey(OverlayLayers.Personal);
               position = null;
               UpdateGpsPosition();
           }
           catch (Exception ex)
           {
                MessageBox.Show("مکان فعلا نامشخص استwwwwwww");
                TextFileLogger log = new TextFileLogger();
               log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
           }
        }

        /// <summary>
        /// Removes each handler before adding it, so repeated menu clicks leave exactly one
        /// subscription on the timer and on the GPS event. It needs the timer object that
        /// MainForm_Load creates.
        /// </summary>
        private void UpdateGpsPosition()
        {
            this.savePositionTime.Tick -= new EventHandler(savePositionTime_Tick);
            this.savePositionTime.Tick += new EventHandler(savePositionTime_Tick);
            this.savePositionTime.Interval = 1000;
            this.savePositionTime.Enabled = true;

            tempGps.LocationChanged -= new LocationChangedEventHandler(tempGps_LocationChanged);
            tempGps.LocationChanged += new LocationChangedEventHandler(tempGps_LocationChanged);
        }

        #endregion

        #region MainForm_Load
        /// <summary>
        /// Loads the icons and creates savePositionTime. That timer must exist before the
        /// current-position menu can arm it.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetImageList();
            savePositionTime = new Timer();
        }
        #endregion MainForm_Load

        #region SetImageList
        /// <summary>
        /// Add order fixes the indexes: the branch icon is 0 and the ATM icon is 1.
        /// </summary>
        private void SetImageList()
        {
            this.imageListBranchAndAtm.Images.Add(Properties.Resources.branch_icon);
            this.imageListBranchAndAtm.Images.Add(Properties.Resources.atm_small);
        }
        #endregion SetImageList

        #region StartGpsLog
        /// <summary>
        /// Opens the GPS only when it is closed, so each poll tick can call this without reopening
        /// it.
        /// </summary>
        private void StartGpsLog()
        {
            if (!tempGps.Opened)
            {
                tempGps.Open();
            }
        }
        #endregion

        #region savePositionTime_Tick
        /// <summary>
        /// One poll step. It disables the timer, opens the GPS, and copies the last fix into
        /// Details. If either coordinate reads as -1, meaning no fix, it re-arms the timer and the
        /// next attempt comes a second later. Otherwise it closes the GPS, centres the map and adds
        /// a person marker. A coordinate that really equals -1 is also read as no fix.
        /// </summary>
        private void savePositionTime_Tick(object sender, EventArgs e)
        {
            try
            {
                savePositionTime.Enabled = false;
                StartGpsLog();
                // UpdateData writes Details only while the GPS is open, which is why StartGpsLog
                // runs first.
                UpdateData(sender, e);
                if ((Convert.ToDouble(Details.current_latitude) == -1) || (Convert.ToDouble(Details.current_longitude) == -1))
                {
                    savePositionTime.Enabled = true;
                    return;
                }

                StopGps();

                PointLatLng pa = new PointLatLng(Convert.ToDouble(Details.current_latitude), Convert.ToDouble(Details.current_longitude));

                MainMap.CurrentPosition = pa; 
                GmapPerson makerPerson = new GmapPerson(pa);

                makerPerson.ToolTipMode = MarkerTooltipMode.OnMouseOver;

                MainMap.AddOverlay(makerPerson, OverlayLayers.Personal);
            }
            catch (Exception ex)
            {
                TextFileLogger log = new TextFileLogger();
                log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
            }
        }
        #endregion savePositionTime_Tick

        #region tempGps_LocationChanged
        /// <summary>
        /// Stores the latest fix from the GPS. UpdateData and the nearest-branch and nearest-ATM
        /// handlers read it later.
        /// </summary>
        void tempGps_LocationChanged(object sender, TempLocationChangedEventArgs args)
        {
            try
            {
                position = args.Position;
            }
            catch (Exception ex)
            {
                TextFileLogger log = new TextFileLogger();
                log.LogError("Stack Trace:" + ex.StackTrace + "\r\n" + "Message:" + ex.Message + "\r\n");
            }
        }
        #endregion

        #region Stop Method
        /// <summary>
        /// Closes the GPS only when it is open, so calling it twice is harmless.
        /// </summary>
        private void StopGps()
        {
            if (tempGps.Opened)
            {
                tempGps.Close();
            }
        }

        /// <summary>
        /// Stops the poll timer and releases the field. UpdateGpsPosition needs that timer, so it
        /// must not run after this.
        /// </summary>
        private void StopSendPosition()
        {
            savePositionTime.Enabled = false;
            savePositionTime = null;
        }
        #endregion Stop Method

        #region UpdateData
        /// <summary>
        /// Copies the last fix into Details as strings. A missing fix, or one with an invalid
        /// latitude or longitude, becomes "-1" for both, which savePositionTime_Tick treats as no
        /// fix. With the GPS closed, Details is left as it was.
        /// </summary>
        private void UpdateData(object sender, EventArgs args)
        {
            if (tempGps.Opened)
            {
                if (position != null)
                {
                    if (position.LatitudeValid && position.LongitudeValid)
                    {
                        Details.current_latitude = position.Latitude.ToString();
                        Details.current_longitude = position.Longitude.ToString();
                    }
                    else
                    {
                        Details.current_latitude = (-1).ToString();
                        Details.current_longitude = (-1).ToString();
                    }
                }
                else
                {
                    Details.current_latitude = (-1).ToString();
                    Details.current_longitude = (-1).ToString();
                }
            }
        }
        #endregion UpdateData

        #region advancedBranchMenuItem_Click
        /// <summary>
        /// Clears the quick-search box and opens the branch search dialog. A chosen branch goes
        /// through the same once-per-id marker path and then to zoom 16 on its position. The dialog
        /// is disposed after use.
        /// </summary>
        private void advancedBranchMenuItem_Click(object sender, EventArgs e)
        {
            textBoxBranchesAndAtmsSearch.Text = "";
            FormAdvancedBranchesSearch formAdvancedBranchSearch = new FormAdvancedBranchesSearch();

            if (formAdvancedBranchSearch.ShowDialog() == DialogResult.OK)
            {
                Branch selectBranch = formAdvancedBranchSearch.SelectedBranch;
                if (selectBranch != null)
                {
                    PointLatLng px = new PointLatLng(selectBranch.lat, selectBranch.lng);

                    if (!listBranches.Contains(selectBranch.id))
                    {
                        GmapBranchMarker GmapBranchMarker = new GmapBranchMarker(px);
                        GmapBranchMarker.branchId = selectBranch.id;
                        GmapBranchMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                        string tooltipText = StandardString( "نام: " + selectBranch.name + "\n\r" +
                                          "کد: " + selectBranch.code + "\n\r" +
                                          "آدرس: " + selectBranch.address + "\n\r" +
                                          "تلفن: " + selectBranch.tel + "\n\r"
                        );
                        GmapBranchMarker.ToolTipText = tooltipText;
                        listBranches.Add(selectBranch.id);
                        this.MainMap.AddOverlay(GmapBranchMarker, OverlayLayers.Markers);
                    }
                    MainMap.Zoom = 16;
                    MainMap.CurrentPosition = px;
                }
            }
            formAdvancedBranchSearch.Dispose();
        }
        #endregion

        #region advancedAtmMenuItem_Click
        /// <summary>
        /// Same flow for ATMs; the tooltip shows the terminal instead of a phone number.
        /// </summary>
        private void advancedAtmMenuItem_Click(object sender, EventArgs e)
        {
            textBoxBranchesAndAtmsSearch.Text = "";
            FormAdvancedAtmsSearch formAdvancedAtmSearch = new FormAdvancedAtmsSearch();

            if (formAdvancedAtmSearch.ShowDialog() == DialogResult.OK)
            {
                Atm selectAtm = formAdvancedAtmSearch.SelectedAtm;
                if (selectAtm != null)
                {
                    PointLatLng px = new PointLatLng(selectAtm.lat, selectAtm.lng);

                    if (!listAtms.Contains(selectAtm.id))
                    {
                        GmapAtmMarker GmapAtmMarker = new GmapAtmMarker(px);
                        GmapAtmMarker.atmId = selectAtm.id;
                        GmapAtmMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                        string tooltipText = StandardString("نام: " + selectAtm.name + "\n\r" +
                                          "کد: " + selectAtm.code + "\n\r" +
                                          "آدرس: " + selectAtm.address + "\n\r" +
                                          "ترمینال: " + selectAtm.terminal + "\n\r"
                        );
                        GmapAtmMarker.ToolTipText = tooltipText;
                        listAtms.Add(selectAtm.id);
                        this.MainMap.AddOverlay(GmapAtmMarker, OverlayLayers.Markers);
                    }
                    MainMap.Zoom = 16;
                    MainMap.CurrentPosition = px;
                }
            }
            formAdvancedAtmSearch.Dispose();
        }
        #endregion

        #region positionsBranchsMenuItem_Click
        /// <summary>
        /// Adds a marker for every non-null branch whose id is not yet drawn. It then returns to
        /// the start point at zoom 10, the designer's MinZoom.
        /// </summary>
        private void positionsBranchsMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<Branch> allBranchesPositions = Tortatra.Tortatra.ServiceCall.AllBranches();
            foreach (Branch branch in allBranchesPositions)
            {
                if (branch != null)
                {
                    PointLatLng px = new PointLatLng(branch.lat, branch.lng);
                    
                    if (!listBranches.Contains(branch.id))
                    {
                        GmapBranchMarker makerBranch = new GmapBranchMarker(px);
                        makerBranch.branchId = branch.id;
                        makerBranch.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                        string tooltipText = StandardString("نام: " + branch.name + "\n\r" +
                                          "کد: " + branch.code + "\n\r" +
                                          "آدرس: " + branch.address + "\n\r" +
                                          "تلفن: " + branch.tel + "\n\r"
                        );
                        makerBranch.ToolTipText = tooltipText;
                        listBranches.Add(branch.id);
                        this.MainMap.AddOverlay(makerBranch, OverlayLayers.Markers);
                    }
                }
            }
            MainMap.CurrentPosition = start;
            MainMap.Zoom = 10;
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region positionsAtmsMenuItem_Click
        /// <summary>
        /// Same flow as the branch list, using AllAtms and the ATM marker type.
        /// </summary>
        private void positionsAtmsMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<Atm> allAtmsPositions = Tortatra.Tortatra.ServiceCall.AllAtms();
            foreach (Atm atm in allAtmsPositions)
            {
                if (atm != null)
                {
                    PointLatLng px = new PointLatLng(atm.lat, atm.lng);

                    if (!listAtms.Contains(atm.id))
                    {
                        GmapAtmMarker makerAtm = new GmapAtmMarker(px);
                        makerAtm.atmId = atm.id;
                        makerAtm.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                        string tooltipText = StandardString("نام: " + atm.name + "\n\r" +
                                          "کد: " + atm.code + "\n\r" +
                                          "آدرس: " + atm.address + "\n\r" +
                                          "ترمینال: " + atm.terminal + "\n\r"
                        );
                        makerAtm.ToolTipText = tooltipText;
                        listAtms.Add(atm.id);
                        this.MainMap.AddOverlay(makerAtm, OverlayLayers.Markers);
                    }
                }
            }
            MainMap.CurrentPosition = start;
            MainMap.Zoom = 10;
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region clearMapMenuItem_Click
        /// <summary>
        /// New empty id lists let every record be drawn again. ClearOverlays is not limited to one
        /// layer, unlike ClearOverlaysByKey in mnuCurrentPos_Click.
        /// </summary>
        private void clearMapMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            listAtms = new List<int>();
            listBranches = new List<int>();
            this.MainMap.ClearOverlays();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region menuItemNearestBranches_Click
        /// <summary>
        /// Only acts when a fix exists. It asks for the branches nearest that fix and reads exactly
        /// indexes 0 to 4, so it relies on the array having at least five entries. Null entries and
        /// ids already drawn are skipped. The map then centres on the fix at zoom 14.
        /// </summary>
        private void menuItemNearestBranches_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (position != null)
            {
                Branch[] allBranchesPositions = Tortatra.Tortatra.ServiceCall.GetNearestBranches(new PointLatLng(position.Latitude, position.Longitude));
                for (int i = 0; i < 5; i++)
                {
                    if (allBranchesPositions[i]!=null)
                    {
                        PointLatLng px = new PointLatLng(allBranchesPositions[i].lat, allBranchesPositions[i].lng);

                        if (!listBranches.Contains(allBranchesPositions[i].id))
                        {
                            GmapBranchMarker makerBranch = new GmapBranchMarker(px);
                            makerBranch.branchId = allBranchesPositions[i].id;
                            makerBranch.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                            string tooltipText = StandardString("نام: " + allBranchesPositions[i].name + "\n\r" +
                                              "کد: " + allBranchesPositions[i].code + "\n\r" +
                                              "آدرس: " + allBranchesPositions[i].address + "\n\r" +
                                              "تلفن: " + allBranchesPositions[i].tel + "\n\r"
                            );
                            makerBranch.ToolTipText = tooltipText;
                            listBranches.Add(allBranchesPositions[i].id);
                            this.MainMap.AddOverlay(makerBranch, OverlayLayers.Markers);
                        }
                    }
                }
                MainMap.CurrentPosition = new PointLatLng(position.Latitude,position.Longitude);
                MainMap.Zoom = 14;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region menuItemNearestAtms_Click
        /// <summary>
        /// Same flow as menuItemNearestBranches_Click, using GetNearestAtms and ATM markers.
        /// </summary>
        private void menuItemNearestAtms_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (position != null)
            {
                Atm[] allAtmsPositions = Tortatra.Tortatra.ServiceCall.GetNearestAtms(new PointLatLng(position.Latitude, position.Longitude));
                for (int i = 0; i < 5; i++)
                {
                    if (allAtmsPositions[i]!=null)
                    {
                        PointLatLng px = new PointLatLng(allAtmsPositions[i].lat, allAtmsPositions[i].lng);

                        if (!listAtms.Contains(allAtmsPositions[i].id))
                        {
                            GmapAtmMarker makerAtm = new GmapAtmMarker(px);
                            makerAtm.atmId = allAtmsPositions[i].id;
                            makerAtm.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                            string tooltipText = StandardString("نام: " + allAtmsPositions[i].name + "\n\r" +
                                              "کد: " + allAtmsPositions[i].code + "\n\r" +
                                              "آدرس: " + allAtmsPositions[i].address + "\n\r" +
                                              "ترمینال: " + allAtmsPositions[i].terminal + "\n\r"
                            );
                            makerAtm.ToolTipText = tooltipText;
                            listAtms.Add(allAtmsPositions[i].id);
                            this.MainMap.AddOverlay(makerAtm, OverlayLayers.Markers);
                        }
                    }
                }
                MainMap.CurrentPosition = new PointLatLng(position.Latitude, position.Longitude);
                MainMap.Zoom = 14;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
   }
}
