/*
 * Checks the data layer in ServiceCall against the shipped data file. It covers building the
 * SQLite database from that file, counting the days since the data was loaded, the text searches
 * and the five-nearest lookups. Every test starts and ends on a database rebuilt by
 * Ui.FreshDatabase, so a test that deletes rows or overwrites the file leaves nothing behind for
 * the next one. Execute opens its own connection on ServiceCall.DbPath to change rows without
 * going through the program. SetLoadedTime is shared with the main-form tests so they can make the
 * data look stale.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using GMap.NET;
using Tortatra.Tortatra;
using Xunit;

namespace Demo.WindowsMobile.Tests
{
    /// <summary>
    /// Joins the WinForms collection, whose definition turns off parallel runs, because these tests
    /// rebuild the same database file the form tests use.
    /// </summary>
    [Collection("WinForms")]
    public class DataTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this rebuild runs before every test.
        /// </summary>
        public DataTests()
        {
            Ui.FreshDatabase();
        }

        /// <summary>
        /// Rebuilding again afterwards restores rows a test deleted and a file it overwrote.
        /// </summary>
        public void Dispose()
        {
            Ui.FreshDatabase();
        }

        static void Execute(string sql, params object[] values)
        {
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + ServiceCall.DbPath))
            {
                cn.Open();
                SQLiteCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        internal static void SetLoadedTime(DateTime time)
        {
            Execute("UPDATE DataInfo SET LoadedTime = @p0", time);
        }

        [Fact]
        public void CreatDbAndDataCountsTheDaysSinceLoading()
        {
            // Straight after a rebuild the load time is now, so the day count is close to zero.
            Assert.InRange(ServiceCall.updated_time, 0, 0.01);
            // Backdating LoadedTime by 61 days makes the next CreatDbAndData count about 61 days,
            // which the next assertion checks to within 0.1.
            SetLoadedTime(DateTime.Now.AddDays(-61));
            Assert.True(ServiceCall.CreatDbAndData());
            Assert.InRange(ServiceCall.updated_time, 60.9, 61.1);
            Assert.Equal(10, ServiceCall.AllAtms().Count);
        }

        [Fact]
        public void CreatDbAndDataFailsOnADatabaseError()
        {
            // A file that is not a SQLite database makes CreatDbAndData return false instead of
            // throwing.
            File.WriteAllText(ServiceCall.DbPath, "not a database");
            Assert.False(ServiceCall.CreatDbAndData());

            // A data file that can't be read leaves no half-made database behind.
            File.Delete(ServiceCall.DbPath);
            // The data file is moved aside so it can't be read, and moved back in finally so a
            // failed assertion does not leave later tests without data.
            File.Move(ServiceCall.DataPath, ServiceCall.DataPath + ".away");
            try
            {
                Assert.False(ServiceCall.CreatDbAndData());
            }
            finally
            {
                File.Move(ServiceCall.DataPath + ".away", ServiceCall.DataPath);
            }
            // With no database left behind, this call builds it again from the restored file.
            Assert.True(ServiceCall.CreatDbAndData());
            Assert.Equal(10, ServiceCall.AllBranches().Count);
        }

        [Fact]
        public void SearchesMatchEveryGivenTextAndEmptyMatchesAll()
        {
            // Empty texts filter nothing, so all 10 branches come back.
            Assert.Equal(10, ServiceCall.SearchBranches("", "", "", "").Count);
            // Each non-empty text narrows the result; here the third and fourth together leave
            // only branch 2.
            Assert.Equal(new[] { 2 }, ServiceCall.SearchBranches("", "", "تجریش", "021-2").Select(b => b.id));
            Assert.Empty(ServiceCall.SearchBranches("سعادت", "", "", "021-88"));
            Atm atm = Assert.Single(ServiceCall.SearchAtms("غرب", "204", "فرحزادی", "1042"));
            Assert.Equal("10420001", atm.terminal);
            // Texts are values, not patterns or SQL.
            Assert.Empty(ServiceCall.SearchBranches("%", "", "", ""));
            // A quote that reached the SQL text would break the statement; the call returns an
            // empty list instead.
            Assert.Empty(ServiceCall.SearchAtms("'", "", "", ""));
        }

        [Fact]
        public void QuickSearchGivesBranchesThenAtmsByName()
        {
            // Branches come first as type 1, then ATMs as type 2. specificFeild holds the branch
            // phone for one and the ATM terminal for the other.
            var found = ServiceCall.SearchBranchesAndAtms("تجریش");
            Assert.Equal(new[] { 1, 2 }, found.Select(g => g.type));
            Assert.Equal(new[] { "021-22712345", "10120001" }, found.Select(g => g.specificFeild));
            // The longer phrase finds nothing, even though one of its words matched above.
            Assert.Empty(ServiceCall.SearchBranchesAndAtms("میدان تجریش"));
        }

        [Fact]
        public void NearestAreFiveByDistanceWithNullsWhenFewer()
        {
            // This point lies on branch 1, so its distance is 0 to six decimal places.
            PointLatLng vanak = new PointLatLng(35.7575, 51.4095);
            Branch[] branches = ServiceCall.GetNearestBranches(vanak);
            // The order follows distance, not id.
            Assert.Equal(new[] { 1, 9, 10, 2, 3 }, branches.Select(b => b.id));
            Assert.Equal(0, branches[0].dist, 6);
            // Vanak to Tajrish, about 5.6 km on the ground.
            Assert.InRange(branches[3].dist, 5.5, 5.8);

            // With only three ATMs left, the result still has five slots and the two unfilled ones
            // are null.
            Execute("DELETE FROM Atm WHERE id > 3");
            Atm[] atms = ServiceCall.GetNearestAtms(vanak);
            Assert.Equal(5, atms.Length);
            Assert.Equal(new[] { 1, 2, 3 }, atms.Take(3).Select(a => a.id));
            Assert.Null(atms[3]);
            Assert.Null(atms[4]);
        }
    }
}
