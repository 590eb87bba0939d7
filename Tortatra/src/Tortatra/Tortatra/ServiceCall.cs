using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using GMap.NET;

namespace Tortatra.Tortatra
{
    /// <summary>
    /// The bank's branches and cash machines, in an SQLite database in the program's folder. A new
    /// database is filled from the data file that ships beside the program.
    /// </summary>
    public static class ServiceCall
    {
        internal static readonly string DbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank.db");
        internal static readonly string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank.csv");

        /// <summary>
        /// Days since the data was loaded; set by CreatDbAndData.
        /// </summary>
        public static double updated_time;

        /// <summary>
        /// Opens the database, creating and filling it when it has no data yet. Returns false on a
        /// database error.
        /// </summary>
        public static bool CreatDbAndData()
        {
            try
            {
                using (SQLiteConnection cn = Open())
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'DataInfo'";
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        LoadData(cn);
                    }
                    cmd.CommandText = "SELECT LoadedTime FROM DataInfo";
                    DateTime loaded = Convert.ToDateTime(cmd.ExecuteScalar());
                    updated_time = (DateTime.Now - loaded).TotalDays;
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("CreatDbAndData: " + ex.ToString());
                return false;
            }
        }

        static SQLiteConnection Open()
        {
            SQLiteConnection cn = new SQLiteConnection(string.Format("Data Source=\"{0}\";FailIfMissing=False;", DbPath));
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Creates the tables and loads the data file in one transaction. Each line of the file
        /// after the header is kind (1 branch, 2 cash machine), id, section or branch id, icon,
        /// name, code, address, phone or terminal, latitude, longitude.
        /// </summary>
        static void LoadData(SQLiteConnection cn)
        {
            using (SQLiteTransaction tran = cn.BeginTransaction())
            using (SQLiteCommand cmd = cn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = "CREATE TABLE Branch (id INTEGER PRIMARY KEY, sectionId INTEGER, icon INTEGER, name TEXT, code TEXT, address TEXT, tel TEXT, lat DOUBLE, lng DOUBLE);" +
                                  "CREATE TABLE Atm (id INTEGER PRIMARY KEY, branchId INTEGER, icon INTEGER, name TEXT, code TEXT, terminal TEXT, address TEXT, lat DOUBLE, lng DOUBLE);" +
                                  "CREATE TABLE DataInfo (LoadedTime DATETIME NOT NULL);";
                cmd.ExecuteNonQuery();

                string[] lines = File.ReadAllLines(DataPath);
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] f = lines[i].Split(',');
                    bool branch = f[0] == "1";
                    cmd.CommandText = branch
                        ? "INSERT INTO Branch (id, sectionId, icon, name, code, address, tel, lat, lng) VALUES (@id, @parent, @icon, @name, @code, @address, @specific, @lat, @lng)"
                        : "INSERT INTO Atm (id, branchId, icon, name, code, address, terminal, lat, lng) VALUES (@id, @parent, @icon, @name, @code, @address, @specific, @lat, @lng)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@id", int.Parse(f[1]));
                    cmd.Parameters.AddWithValue("@parent", int.Parse(f[2]));
                    cmd.Parameters.AddWithValue("@icon", int.Parse(f[3]));
                    cmd.Parameters.AddWithValue("@name", f[4]);
                    cmd.Parameters.AddWithValue("@code", f[5]);
                    cmd.Parameters.AddWithValue("@address", f[6]);
                    cmd.Parameters.AddWithValue("@specific", f[7]);
                    cmd.Parameters.AddWithValue("@lat", double.Parse(f[8], CultureInfo.InvariantCulture));
                    cmd.Parameters.AddWithValue("@lng", double.Parse(f[9], CultureInfo.InvariantCulture));
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "INSERT INTO DataInfo (LoadedTime) VALUES (@time)";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@time", DateTime.Now);
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
        }

        public static List<Branch> AllBranches()
        {
            return SearchBranches("", "", "", "");
        }

        public static List<Atm> AllAtms()
        {
            return SearchAtms("", "", "", "");
        }

        /// <summary>
        /// The branches whose fields hold each given text; an empty text matches every row.
        /// </summary>
        public static List<Branch> SearchBranches(string name, string code, string address, string tel)
        {
            return Select("SELECT id, sectionId, icon, name, code, address, tel, lat, lng FROM Branch WHERE instr(name, @p0) > 0 AND instr(code, @p1) > 0 AND instr(address, @p2) > 0 AND instr(tel, @p3) > 0 ORDER BY id",
                          r => new Branch(r.GetInt32(0), r.GetInt32(1), r.GetInt32(2), r.GetString(3), r.GetString(4), r.GetString(5), r.GetString(6), r.GetDouble(7), r.GetDouble(8)),
                          name, code, address, tel);
        }

        /// <summary>
        /// The cash machines whose fields hold each given text; an empty text matches every row.
        /// </summary>
        public static List<Atm> SearchAtms(string name, string code, string address, string terminal)
        {
            return Select("SELECT id, branchId, icon, name, code, terminal, address, lat, lng FROM Atm WHERE instr(name, @p0) > 0 AND instr(code, @p1) > 0 AND instr(address, @p2) > 0 AND instr(terminal, @p3) > 0 ORDER BY id",
                          r => new Atm(r.GetInt32(0), r.GetInt32(1), r.GetInt32(2), r.GetString(3), r.GetString(4), r.GetString(5), r.GetString(6), r.GetDouble(7), r.GetDouble(8)),
                          name, code, address, terminal);
        }

        /// <summary>
        /// Runs the query with the values as parameters @p0, @p1, ... and reads each row.
        /// </summary>
        static List<T> Select<T>(string sql, Converter<SQLiteDataReader, T> read, params string[] values)
        {
            List<T> list = new List<T>();
            using (SQLiteConnection cn = Open())
            using (SQLiteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        list.Add(read(r));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Branches (type 1, specificFeild the phone), then cash machines (type 2, specificFeild
        /// the terminal), whose name holds the text.
        /// </summary>
        public static List<General> SearchBranchesAndAtms(string text)
        {
            List<General> list = new List<General>();
            foreach (Branch b in SearchBranches(text, "", "", ""))
            {
                list.Add(new General(b.id, 1, b.name, b.code, b.address, b.tel, b.lat, b.lng));
            }
            foreach (Atm a in SearchAtms(text, "", "", ""))
            {
                list.Add(new General(a.id, 2, a.name, a.code, a.address, a.terminal, a.lat, a.lng));
            }
            return list;
        }

        /// <summary>
        /// The five branches nearest the point, nearest first; null where there are fewer.
        /// </summary>
        public static Branch[] GetNearestBranches(PointLatLng point)
        {
            return Nearest(AllBranches().ConvertAll(b => new Branch(b.id, b.sectionId, b.icon, b.name, b.code, b.address, b.tel, b.lat, b.lng, Distance(point, b.lat, b.lng))),
                           b => b.dist);
        }

        /// <summary>
        /// The five cash machines nearest the point, nearest first; null where there are fewer.
        /// </summary>
        public static Atm[] GetNearestAtms(PointLatLng point)
        {
            return Nearest(AllAtms().ConvertAll(a => new Atm(a.id, a.branchId, a.icon, a.name, a.code, a.terminal, a.address, a.lat, a.lng, Distance(point, a.lat, a.lng))),
                           a => a.dist);
        }

        static T[] Nearest<T>(List<T> list, Func<T, double> dist)
        {
            list.Sort((x, y) => dist(x).CompareTo(dist(y)));
            T[] nearest = new T[5];
            list.CopyTo(0, nearest, 0, Math.Min(nearest.Length, list.Count));
            return nearest;
        }

        /// <summary>
        /// Great-circle distance in kilometres (haversine, earth radius 6371 km).
        /// </summary>
        static double Distance(PointLatLng p, double lat, double lng)
        {
            double dLat = (lat - p.Lat) * Math.PI / 180;
            double dLng = (lng - p.Lng) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(p.Lat * Math.PI / 180) * Math.Cos(lat * Math.PI / 180) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
