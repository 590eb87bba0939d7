/*
 * Drives MainForm from start to finish as a user would: start-up, the quick and advanced searches,
 * the show-all menus, the GPS position, and clicks, drags and hovering on the map. It also covers
 * the zoom controls, hot keys, hide and exit. Each test gets a fresh database and a form opened by
 * Ui.OpenMainForm with no GPS position set, and disposes the form afterwards. Results are read
 * from the map's overlay layers, its zoom and its centre. Dialogs are answered through
 * Ui.WithDialogs from inside their own message loops. Mouse input goes straight to the map's
 * protected handlers, and hot keys go through a subclass of the form's message window, because the
 * stub window receives no messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Demo.WindowsMobile.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsMobile;
using Tortatra.Tortatra;
using Tortatra.Tortatra.Overlay;
using Xunit;

namespace Demo.WindowsMobile.Tests
{
    /// <summary>
    /// Runs apart from other collections because all these tests share the same database file and
    /// the open forms.
    /// </summary>
    [Collection("WinForms")]
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Each test has its own form, shown in the constructor and disposed in Dispose.
        /// </summary>
        readonly MainForm form;

        public MainFormTests()
        {
            // With GPS_POSITION cleared, the stub receiver reports no position unless a test sets
            // one.
            Environment.SetEnvironmentVariable("GPS_POSITION", null);
            Ui.FreshDatabase();
            form = Ui.OpenMainForm();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        GMapControl Map
        {
            get { return form.MainMap; }
        }

        [Fact]
        public void StartOpensTheDataAndCentresTheMap()
        {
            Assert.Equal(10, ServiceCall.AllBranches().Count);
            // Zoom 10 at this centre is the starting view; the show-all tests expect the map to
            // return to it.
            Assert.Equal(10, Map.Zoom);
            Assert.Equal(35.72036, Map.CurrentPosition.Lat, 6);
            Assert.Equal(51.40016, Map.CurrentPosition.Lng, 6);
            // coredll.dll is not here: the constructor's catch logs it and the window still opens.
            Assert.Contains("coredll", File.ReadAllText(Details.exceptionPath));
            // The window opens even though the native call failed during construction.
            Assert.True(form.Visible);
        }

        [Fact]
        public void StartReportsADatabaseErrorAndStaleData()
        {
            // An unreadable database file at start-up brings up the database error message.
            File.WriteAllText(ServiceCall.DbPath, "not a database");
            Assert.Contains("خطایی در پایگاه داده", MessageOnStart());

            Ui.FreshDatabase();
            // Data loaded 61 days ago brings up the update message instead.
            DataTests.SetLoadedTime(DateTime.Now.AddDays(-61));
            Assert.Contains("به روزرسانی", MessageOnStart());
        }

        /// <summary>
        /// The text of the message box a new MainForm shows; Mono's message box is a dialog form
        /// that keeps its text in msgbox_text.
        /// </summary>
        static string MessageOnStart()
        {
            string shown = null;
            // Constructing the form is enough: the box blocks until the handler closes it, and
            // then the form is disposed without being shown.
            Ui.WithDialogs(() => new MainForm().Dispose(), dialog =>
            {
                shown = Ui.Get<string>(dialog, "msgbox_text");
                dialog.Close();
            });
            return shown;
        }

        /// <summary>
        /// The tooltip without the line breaks that MainForm.StandardString puts in.
        /// </summary>
        static string Unwrapped(GMapOverlay marker)
        {
            return marker.ToolTipText.Replace("\n\r", "");
        }

        [Fact]
        public void QuickSearchAddsThePickedPlace()
        {
            Exception deselect = null;
            // This text matches one branch and one ATM, and the list shows the branch first.
            Ui.Get<TextBox>(form, "textBoxBranchesAndAtmsSearch").Text = "ونک";
            string[] rows = null;
            Ui.WithDialogs(() => Ui.Get<Button>(form, "buttonBranchesAndAtmsSearch").PerformClick(), dialog =>
            {
                ListView list = Ui.Get<ListView>(dialog, "listViewBranchesAndAtms");
                rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
                // Row 1 is the ATM. Clearing the selection again afterwards must not throw, as the
                // assertion below checks.
                Ui.Choose(list, 1);
                deselect = Record.Exception(() => list.Items[1].Selected = false);
            });
            Assert.Null(deselect);
            Assert.Equal(new[] { "شعبه شعبه میدان ونک", "خودپرداز خودپرداز ونک" }, rows);
            // Exactly one marker is added, for ATM 1; its tooltip has the terminal, and the map
            // zooms to 16 centred on it.
            GmapAtmMarker marker = Assert.IsType<GmapAtmMarker>(Assert.Single(Ui.Overlays(Map, OverlayLayers.Markers)));
            Assert.Equal(1, marker.atmId);
            Assert.Contains("ترمینال: 10110001", Unwrapped(marker));
            Assert.Equal(16, Map.Zoom);
            Assert.Equal(marker.Position, Map.CurrentPosition);
        }

        [Fact]
        public void QuickSearchBackAddsNothing()
        {
            // Back closes the list with nothing picked, so the map keeps its starting markers and
            // zoom.
            Ui.WithDialogs(() => Ui.Get<Button>(form, "buttonBranchesAndAtmsSearch").PerformClick(),
                           dialog => Ui.Get<MenuItem>(dialog, "menuItemBack").PerformClick());
            Assert.Empty(Ui.Overlays(Map, OverlayLayers.Markers));
            Assert.Equal(10, Map.Zoom);
        }

        [Fact]
        public void AdvancedBranchSearchAddsThePickedBranch()
        {
            Exception deselect = null;
            // Two dialogs open in turn, the search form and then the result list, and the handler
            // tells them apart by type.
            Ui.WithDialogs(() => Ui.Click(form, "advancedBranchMenuItem"), dialog =>
            {
                if (dialog is FormAdvancedBranchesSearch)
                {
                    Ui.Get<TextBox>(dialog, "textBoxBranchAddress").Text = "تجریش";
                    Ui.Get<Button>(dialog, "buttonBranchesSearch").PerformClick();
                }
                else
                {
                    ListView list = Ui.Get<ListView>(dialog, "listViewBranches");
                    // Only one branch matches this address text.
                    Assert.Single(list.Items);
                    Ui.Choose(list, 0);
                    deselect = Record.Exception(() => list.Items[0].Selected = false);
                }
            });
            Assert.Null(deselect);
            GmapBranchMarker marker = Assert.IsType<GmapBranchMarker>(Assert.Single(Ui.Overlays(Map, OverlayLayers.Markers)));
            Assert.Equal(2, marker.branchId);
            Assert.Contains("تلفن: 021-22712345", Unwrapped(marker));
            Assert.Equal(16, Map.Zoom);
            Assert.Equal(marker.Position, Map.CurrentPosition);
        }

        [Fact]
        public void AdvancedAtmSearchAddsThePickedAtm()
        {
            Exception deselect = null;
            Ui.WithDialogs(() => Ui.Click(form, "advancedAtmMenuItem"), dialog =>
            {
                if (dialog is FormAdvancedAtmsSearch)
                {
                    // Searching for ATM code 2042 finds only ATM 8.
                    Ui.Get<TextBox>(dialog, "textBoxAtmCode").Text = "2042";
                    Ui.Get<Button>(dialog, "buttonAtmsSearch").PerformClick();
                }
                else
                {
                    ListView list = Ui.Get<ListView>(dialog, "listViewAtms");
                    Ui.Choose(list, 0);
                    deselect = Record.Exception(() => list.Items[0].Selected = false);
                }
            });
            Assert.Null(deselect);
            GmapAtmMarker marker = Assert.IsType<GmapAtmMarker>(Assert.Single(Ui.Overlays(Map, OverlayLayers.Markers)));
            Assert.Equal(8, marker.atmId);
            Assert.Contains("ترمینال: 10420001", Unwrapped(marker));
            Assert.Equal(16, Map.Zoom);
            Assert.Equal(marker.Position, Map.CurrentPosition);
        }

        [Fact]
        public void ShowAllBranchesMarksEachOnce()
        {
            // Starting at zoom 15 shows that the menu sets the zoom back to 10 and the centre back
            // to the starting point.
            Map.Zoom = 15;
            Ui.Click(form, "positionsBranchsMenuItem");
            // The second click must not add duplicates: each id from 1 to 10 appears once.
            Ui.Click(form, "positionsBranchsMenuItem");
            var markers = Ui.Overlays(Map, OverlayLayers.Markers).Cast<GmapBranchMarker>();
            Assert.Equal(Enumerable.Range(1, 10), markers.Select(m => m.branchId).OrderBy(i => i));
            Assert.Equal(10, Map.Zoom);
            Assert.Equal(new PointLatLng(35.72036, 51.40016), Map.CurrentPosition);
        }

        [Fact]
        public void ShowAllAtmsMarksEachOnce()
        {
            Ui.Click(form, "positionsAtmsMenuItem");
            Ui.Click(form, "positionsAtmsMenuItem");
            var markers = Ui.Overlays(Map, OverlayLayers.Markers).Cast<GmapAtmMarker>();
            Assert.Equal(Enumerable.Range(1, 10), markers.Select(m => m.atmId).OrderBy(i => i));
            Assert.Equal(10, Map.Zoom);
        }

        /// <summary>
        /// Sets a position for the stub receiver to report and asks for the current position. It
        /// then pumps messages for up to ten seconds until the person marker appears, because the
        /// marker is placed later from the message loop and not during the click.
        /// </summary>
        GmapPerson FixPosition()
        {
            Environment.SetEnvironmentVariable("GPS_POSITION", "35.7575 51.4095");
            Ui.Click(form, "mnuCurrentPos");
            Ui.PumpUntil(() => Ui.Overlays(Map, OverlayLayers.Personal).Count > 0, 10000);
            return Assert.IsType<GmapPerson>(Assert.Single(Ui.Overlays(Map, OverlayLayers.Personal)));
        }

        /// <summary>
        /// A point inside the marker's icon, which ends at its LocalPosition.
        /// </summary>
        static System.Drawing.Point OnIcon(GMapOverlay marker)
        {
            return new System.Drawing.Point(marker.LocalPosition.X - 4, marker.LocalPosition.Y - 4);
        }

        [Fact]
        public void CurrentPositionMarksTheFix()
        {
            GmapPerson person = FixPosition();
            Assert.Equal(new PointLatLng(35.7575, 51.4095), person.Position);
            Assert.Equal(person.Position, Map.CurrentPosition);
        }

        [Fact]
        public void ClickingThePersonOffersTheNearestPlaces()
        {
            GmapPerson person = FixPosition();
            // The pick is armed before the click on the person opens the context menu, so it runs
            // once the menu shows.
            Ui.ClickWhenOpen(Ui.Get<ContextMenu>(form, "contextMenuCurrent"), Ui.Get<MenuItem>(form, "menuItemNearestBranches"));
            Ui.Drag(Map, OnIcon(person));
            var branches = Ui.Overlays(Map, OverlayLayers.Markers).Cast<GmapBranchMarker>().Select(m => m.branchId);
            // These are the five branches nearest this position, the same as in the data tests,
            // and the map zooms to 14 on the person.
            Assert.Equal(new[] { 1, 2, 3, 9, 10 }, branches.OrderBy(i => i));
            Assert.Equal(14, Map.Zoom);
            Assert.Equal(person.Position, Map.CurrentPosition);
        }

        GmapBranchMarker ShowBranch(int id)
        {
            // Shows every branch, then picks out one marker by its id.
            Ui.Click(form, "positionsBranchsMenuItem");
            return Ui.Overlays(Map, OverlayLayers.Markers).Cast<GmapBranchMarker>().Single(m => m.branchId == id);
        }

        [Fact]
        public void ClickingAMarkerAddsItsDetailsAndCentresIt()
        {
            GmapBranchMarker tajrish = ShowBranch(2);
            // A press and release on the same spot counts as a click on the marker.
            Ui.Drag(Map, OnIcon(tajrish));
            Assert.IsType<GmapForDetail>(Assert.Single(Ui.Overlays(Map, OverlayLayers.Detail)));
            Assert.Equal(tajrish.Position, Map.CurrentPosition);
        }

        [Fact]
        public void HoveringAMarkerShowsItsTooltip()
        {
            GmapBranchMarker vanak = ShowBranch(1);
            foreach (string part in new[] { "نام: شعبه میدان ونک", "کد: 1011", "آدرس: میدان ونک", "تلفن: 021-88771234" })
            {
                Assert.Contains(part, Unwrapped(vanak));
            }
            // The tooltip box is drawn here, 3 pixels right of and below the marker's
            // LocalPosition, so before hovering this pixel is the background colour.
            System.Drawing.Point inBox = new System.Drawing.Point(vanak.LocalPosition.X + 3, vanak.LocalPosition.Y + 3);
            Assert.Equal(Map.BackColor.ToArgb(), Pixel(inBox));
            // Hovering over the icon draws the tooltip in the Info colour, and moving 40 pixels
            // away removes it again.
            Ui.Mouse(Map, "OnMouseMove", MouseButtons.None, OnIcon(vanak));
            Assert.Equal(System.Drawing.SystemColors.Info.ToArgb(), Pixel(inBox));
            Ui.Mouse(Map, "OnMouseMove", MouseButtons.None, new System.Drawing.Point(vanak.LocalPosition.X + 40, vanak.LocalPosition.Y + 40));
            Assert.Equal(Map.BackColor.ToArgb(), Pixel(inBox));
        }

        /// <summary>
        /// Renders the whole map to a bitmap and reads one pixel, so the test checks what is
        /// actually drawn.
        /// </summary>
        int Pixel(System.Drawing.Point p)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Map.Width, Map.Height))
            {
                Map.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, Map.Width, Map.Height));
                return bitmap.GetPixel(p.X, p.Y).ToArgb();
            }
        }

        [Fact]
        public void DraggingPansTheMapAndIsNoClick()
        {
            GmapBranchMarker vanak = ShowBranch(1);
            System.Drawing.Point before = vanak.LocalPosition;
            System.Drawing.Point start = OnIcon(vanak);
            // The pointer moves by (10, 5) and then (40, 30) from its start point. The marker
            // moves by the full (40, 30), so the map pans with the pointer and the release is not
            // taken as a click.
            Ui.Drag(Map, start, new System.Drawing.Point(start.X + 10, start.Y + 5), new System.Drawing.Point(start.X + 40, start.Y + 30));
            Assert.Equal(new System.Drawing.Point(before.X + 40, before.Y + 30), vanak.LocalPosition);
            Assert.Empty(Ui.Overlays(Map, OverlayLayers.Detail));
            // Dragging down and to the right brings ground from the north-west into view, so
            // latitude rises and longitude falls.
            Assert.True(Map.CurrentPosition.Lat > 35.72036 && Map.CurrentPosition.Lng < 51.40016);

            // A press that began elsewhere, as on a list dialog that closes on the button going
            // down: its release and its moves on the map neither click nor pan.
            PointLatLng centre = Map.CurrentPosition;
            Ui.Mouse(Map, "OnMouseUp", MouseButtons.Left, OnIcon(vanak));
            Ui.Mouse(Map, "OnMouseMove", MouseButtons.Left, new System.Drawing.Point(5, 5));
            Assert.Equal(centre, Map.CurrentPosition);
            Assert.Empty(Ui.Overlays(Map, OverlayLayers.Detail));
        }

        [Fact]
        public void CurrentPositionKeepsPollingWithoutAFix()
        {
            Ui.Click(form, "mnuCurrentPos");
            // done is never true, so this pumps for the full 2500 ms.
            Ui.PumpUntil(() => false, 2500);
            Assert.Empty(Ui.Overlays(Map, OverlayLayers.Personal));
            // With no position, the polling timer is still running and no person marker is placed.
            Assert.True(Ui.Get<Timer>(form, "savePositionTime").Enabled);
        }

        [Fact]
        public void ClearMapRemovesEveryOverlayAndLetsThemBack()
        {
            Ui.Click(form, "positionsBranchsMenuItem");
            // Clearing empties the marker layer, and showing branches afterwards adds all 10
            // again.
            Ui.Click(form, "clearMapMenuItem");
            Assert.Empty(Ui.Overlays(Map, OverlayLayers.Markers));
            Ui.Click(form, "positionsBranchsMenuItem");
            Assert.Equal(10, Ui.Overlays(Map, OverlayLayers.Markers).Count);
        }

        [Fact]
        public void HideMinimisesAndActivatingShowsAgain()
        {
            Timer keeper = Ui.Get<Timer>(form, "timerKeeperOfLife");
            // The keep-alive timer is switched on here so that hiding can be seen to switch it
            // off.
            keeper.Enabled = true;
            // Minimising is the window manager's work, and Xvfb has none: the window's state
            // stays as it was here.
            Ui.Click(form, "hideMenuItem");
            Assert.False(keeper.Enabled);
            Assert.False(form.IsVisible);
            // OnActivated is called directly because nothing here activates the window.
            Ui.Call(form, typeof(Form), "OnActivated", EventArgs.Empty);
            Assert.True(form.IsVisible);
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            bool closed = false;
            form.FormClosed += delegate { closed = true; };
            Ui.Click(form, "exitMenuItem");
            // FormClosed fires and the form ends up disposed.
            Assert.True(closed);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ZoomButtonsStayWithin10And18()
        {
            PictureBox zoomIn = Ui.Get<PictureBox>(form, "pictureBoxZoomIn");
            PictureBox zoomOut = Ui.Get<PictureBox>(form, "pictureBoxZoomOut");
            // The zoom-in button must lie inside the form's client area.
            Assert.True(form.ClientRectangle.Contains(zoomIn.Bounds));
            // At zoom 10, zooming out has no effect; ten clicks in stop at 18, and one click out
            // gives 17.
            Ui.Call(zoomOut, typeof(Control), "OnClick", EventArgs.Empty);
            Assert.Equal(10, Map.Zoom);
            for (int i = 0; i < 10; i++)
            {
                Ui.Call(zoomIn, typeof(Control), "OnClick", EventArgs.Empty);
            }
            Assert.Equal(18, Map.Zoom);
            Ui.Call(zoomOut, typeof(Control), "OnClick", EventArgs.Empty);
            Assert.Equal(17, Map.Zoom);
        }

        /// <summary>
        /// Subclasses the form's message window to reach its protected WndProc; Send puts the key
        /// id in WParam the way a device message would.
        /// </summary>
        class HotKeys : MainForm.MsgWindow
        {
            public HotKeys(MainForm f) : base(f)
            {
            }

            public void Send(int id)
            {
                Microsoft.WindowsCE.Forms.Message msg = new Microsoft.WindowsCE.Forms.Message();
                msg.WParam = new IntPtr(id);
                WndProc(ref msg);
            }
        }

        [Fact]
        public void HotKeysF6AndF7Zoom()
        {
            HotKeys keys = new HotKeys(form);
            // Ids 3 and 4 zoom in and out by one level.
            keys.Send(3);
            Assert.Equal(11, Map.Zoom);
            keys.Send(4);
            Assert.Equal(10, Map.Zoom);
        }
    }
}
