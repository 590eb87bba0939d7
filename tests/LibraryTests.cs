/*
 * Tests parts of the program outside its data layer: MainForm's GPS track log, the text error log
 * and the shop marker. CountRows reads the GPS table through a separate connection, so it sees
 * only the rows the form has committed. That is how the track test observes commits happening at
 * most once a minute. The track test fakes elapsed time and a locked file by setting the form's
 * private LastFlush and cn fields through Ui.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using GMap.NET;
using GMap.NET.WindowsMobile;
using GMap.NET.WindowsMobile.Tortatra;
using Tortatra.Overlay;
using Xunit;

namespace Demo.WindowsMobile.Tests
{
    [Collection("WinForms")]
    public class LibraryTests
    {
        /// <summary>
        /// Uses its own connection, so rows the form has not yet committed are not counted.
        /// </summary>
        static long CountRows(string file)
        {
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + file))
            {
                cn.Open();
                return CountRows(cn);
            }
        }

        static long CountRows(SQLiteConnection cn)
        {
            SQLiteCommand cmd = cn.CreateCommand();
            cmd.CommandText = "SELECT count(*) FROM GPS";
            return (long)cmd.ExecuteScalar();
        }

        [Fact]
        public void GpsTrackLogCommitsAtMostOnceAMinute()
        {
            // A new GUID folder under the temp path means no rows from earlier runs are in the
            // file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "track.db");
            using (MainForm form = new MainForm())
            {
                Position plain = new Position();
                plain.Latitude = 35.71;
                plain.Longitude = 51.41;
                // Until CheckLogDb has opened a log file, nothing is written and the call returns
                // false.
                Assert.False(form.AddToLogCurrentInfo(plain));

                Assert.True(form.CheckLogDb(file));
                TempGpsPosition fix = new TempGpsPosition();
                fix.Latitude = 35.7;
                fix.Longitude = 51.4;
                fix.Time = DateTime.UtcNow;
                fix.Speed = 3.5;
                // Setting LastFlush two minutes back makes the next row due for a commit straight
                // away.
                Ui.Set(form, "LastFlush", DateTime.Now.AddMinutes(-2));
                Assert.True(form.AddToLogCurrentInfo(fix));
                // Committed with the first row; the next waits for the next minute.
                Assert.True(form.AddToLogCurrentInfo(plain));
                // The second row returned true but waits for the next minute, so only one row is
                // in the file.
                Assert.Equal(1, CountRows(file));

                // A commit that fails while another program reads the file loses that batch
                // only; the next row opens a new batch, committed at once, and the row after it
                // waits for the next minute again.
                using (SQLiteConnection reader = new SQLiteConnection("Data Source=" + file))
                {
                    reader.Open();
                    // The reader's transaction, once it has read, keeps the file locked.
                    // DefaultTimeout of 1 makes the form's commit give up after a second instead
                    // of waiting.
                    using (reader.BeginTransaction(System.Data.IsolationLevel.ReadCommitted))
                    {
                        // This read takes the lock that the form's commit then runs into.
                        CountRows(reader);
                        Ui.Get<SQLiteConnection>(form, "cn").DefaultTimeout = 1;
                        Ui.Set(form, "LastFlush", DateTime.Now.AddMinutes(-2));
                        form.AddToLogCurrentInfo(plain);
                    }
                }
                Assert.True(form.AddToLogCurrentInfo(plain));
                Assert.True(form.AddToLogCurrentInfo(plain));
                // Two rows: the first one, and the row committed at once after the failed batch.
                // The last row waits.
                Assert.Equal(2, CountRows(file));
            }
        }

        [Fact]
        public void ErrorLogKeepsTheLast500LinesAndTheNewError()
        {
            // 510 old lines go in; the logger keeps the newest 500 and appends the new message.
            File.WriteAllLines(Details.exceptionPath, Enumerable.Range(1, 510).Select(i => "line " + i));
            new TextFileLogger().LogError("Message:new\r\n");
            string[] lines = File.ReadAllLines(Details.exceptionPath);
            Assert.Equal(501, lines.Length);
            Assert.Equal("line 11", lines[0]);
            Assert.Equal("Message:new", lines[500]);
        }

        [Fact]
        public void ShopMarkerFollowsTheShopType()
        {
            PointLatLng point = new PointLatLng(35.7, 51.4);
            Shop shop = new Shop();
            // The type id is text and is read as a number to choose the type name, so "x" further
            // down throws FormatException.
            shop.shop_types_id = "9";
            GmapShopMarker marker = new GmapShopMarker(point, shop);
            Assert.Equal("رستوران", marker.type);
            // The marker takes its size from its icon.
            Assert.Equal(marker.icn.Size, marker.Size);
            shop.shop_types_id = "32";
            Assert.Equal("تعمیرگاه", new GmapShopMarker(point, shop).type);
            shop.shop_types_id = "x";
            Assert.Throws<FormatException>(() => new GmapShopMarker(point, shop));
        }
    }
}
