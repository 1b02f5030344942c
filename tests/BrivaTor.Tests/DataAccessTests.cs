/*
 * Builds a small throwaway FLDB.mdb and runs Access-style SQL through DataAccess against it.
 * TestDatabase is a class fixture. It moves any real database aside, creates the file and tables
 * with seed rows, and on disposal deletes it and puts the original back. DataAccessTests then
 * checks query translation, typed columns, the combo helpers, date and yes/no round trips, file
 * replacement on image upload, and reopening an OleFactory.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BrivaTor.Database;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>
    /// 在程序旁建一个测试用的 FLDB.mdb；已有的 FLDB.mdb 先移开，测试后放回。
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        /// <summary>
        /// The same path DataAccess opens, so the fixture file replaces the application database
        /// for the whole test class.
        /// </summary>
        private readonly string path = Path.Combine(Application.StartupPath, "FLDB.mdb");
        private readonly string saved;

        public TestDatabase()
        {
            saved = path + ".saved-by-tests";
            if (File.Exists(path))
            {
                // Moves a real database aside instead of overwriting it; Dispose moves it back.
                File.Move(path, saved);
            }
            // The connection refuses to open a missing file, so an empty file is written. SQLite
            // treats a zero-length file as an empty database.
            File.WriteAllBytes(path, new byte[0]);
            // DataAccess.dtRef is a static cache that GetComboData fills. Clearing it makes the
            // cache load from this database and not from one used earlier.
            DataAccess.dtRef = null;
            DataAccess da = new DataAccess();
            da.ExecuteSQL("CREATE TABLE 数据字典 (RefName TEXT, ItemValue TEXT, ItemNo INTEGER)");
            da.ExecuteSQL("INSERT INTO 数据字典 VALUES ('PropertyBuy', '押一付三 ', 1), ('PropertyBuy', '押二付一', 2), ('PropertyType', '公寓', 1)");
            da.ExecuteSQL("CREATE TABLE 业主挂牌房源表 (PropertyID TEXT, DistrictName TEXT, Address TEXT, [Floor] INTEGER, FloorAll INTEGER,"
                + " CountF INTEGER, CountT INTEGER, CountW INTEGER, CountY INTEGER, Square NUMERIC, ModPersonal TEXT, NetShared BOOLEAN, ModDate DATETIME, FlagDeleted INTEGER)");
            da.ExecuteSQL("CREATE TABLE 业主挂牌单间表 (RoomID TEXT, PropertyID TEXT, RoomName TEXT, PropertyOccupy TEXT, RentPrice NUMERIC, ImageCount INTEGER,"
                + " NetShared BOOLEAN, CheckOutDate DATETIME, CollectRentsEnd DATETIME, ModDate DATETIME, FlagDeleted INTEGER)");
            // 房源 P1；单间：R1 空房，R2 十天后退租，R3 半年后退租，R4 未发布，R5 已删除
            da.ExecuteSQL("INSERT INTO 业主挂牌房源表 VALUES ('P1', '浦东', '张杨路100号', 5, 12, '2', '1', '1', '0', 86.5, '王先生', true, now(), 0)");
            // Check-out dates relative to now, 10 and 180 days ahead, so the one-month filter
            // below splits R2 from R3.
            string in10 = DateTime.Now.AddDays(10).ToString("yyyy/MM/dd HH:mm:ss");
            string in180 = DateTime.Now.AddDays(180).ToString("yyyy/MM/dd HH:mm:ss");
            da.ExecuteSQL("INSERT INTO 业主挂牌单间表 VALUES ('R1', 'P1', 'A', '空房', 1499.6, 2, true, null, '2030/1/5', now(), 0),"
                + " ('R2', 'P1', 'B', '已租', 1200, 0, true, '" + in10 + "', '2030/01/06 00:00:00', now(), 0),"
                + " ('R3', 'P1', 'C', '已租', 1300, 0, true, '" + in180 + "', null, now(), 0),"
                + " ('R4', 'P1', 'D', '空房', 900, 0, false, null, null, now(), 0),"
                + " ('R5', 'P1', 'E', '空房', 900, 0, true, null, null, now(), 1)");
        }

        /// <summary>
        /// Clears the static cache again so later code does not see this database's rows.
        /// </summary>
        public void Dispose()
        {
            DataAccess.dtRef = null;
            File.Delete(path);
            if (File.Exists(saved))
            {
                File.Move(saved, path);
            }
        }
    }

    /// <summary>
    /// xUnit creates one TestDatabase for all tests in this class, so changes made by one test are
    /// visible to the others.
    /// </summary>
    public class DataAccessTests : IClassFixture<TestDatabase>
    {
        private readonly DataAccess da = new DataAccess();

        [Fact]
        public void SearchQueryOfTheRoomGridReturnsTypedRows()
        {
            // fmHZFangYuanSearchManage.GetStrSQLZennoDor 的形式（勾选“可发布”）
            string strSql = "select tb1.PropertyID AS PropertyID1,iif(PropertyOccupy='空房' OR now() > TB3.CheckOutDate,'随时入住',format(TB3.CheckOutDate,'yyyy年MM月dd日')) AS CheckOutDate1,";
            strSql = strSql + "        TB1.* ,TB3.*,TB3.NetShared AS NetShared1,";
            strSql = strSql + "        cstr(TB1.[Floor]) + '/' + cstr(TB1.FloorAll) as [FloorDGV],";
            strSql = strSql + "        cstr(TB1.CountF) + '-' + cstr(TB1.CountT) + '-' + cstr(TB1.CountW) + '-' + cstr(TB1.CountY) AS [Count],";
            strSql = strSql + "        Clng(TB3.RentPrice) AS RentPrice";
            strSql = strSql + "   FROM 业主挂牌房源表 AS TB1";
            strSql = strSql + "          INNER JOIN 业主挂牌单间表 AS TB3";
            strSql = strSql + "            ON TB1.PropertyID = TB3.PropertyID";
            strSql = strSql + " WHERE TB1.FlagDeleted = 0 AND TB3.FlagDeleted = 0  AND TB1.DistrictName ='浦东'";
            // Only R1, which is vacant, and R2, which leaves in 10 days, pass. R3 leaves after a
            // month, R4 is not shared and R5 is deleted, so two rows result.
            strSql = strSql + "    AND TB3.NetShared = true and (TB3.PropertyOccupy = '空房' OR TB3.CheckOutDate <= dateadd('m' , 1 , now())) ";
            strSql += " ORDER BY TB3.PropertyOccupy,TB3.CheckOutDate ASC, TB3.RoomName";

            DataTable dt = da.GetData(strSql);

            Assert.Equal(2, dt.Rows.Count);
            DataRow r2 = dt.Rows[0], r1 = dt.Rows[1];
            Assert.Equal("B", r2["RoomName"]);
            // R2's check-out date is formatted with format(); vacant R1 gets 随时入住 from the iif.
            Assert.Equal(DateTime.Now.AddDays(10).ToString("yyyy年MM月dd日"), r2["CheckOutDate1"]);
            Assert.Equal("随时入住", r1["CheckOutDate1"]);
            Assert.Equal("P1", r1["PropertyID1"]);
            Assert.Equal("5/12", r1["FloorDGV"]);
            Assert.Equal("2-1-1-0", r1["Count"]);
            // Clng rounds 1499.6 to 1500, which comes back as a long.
            Assert.Equal(1500L, r1["RentPrice"]);
            Assert.Equal(true, r1["NetShared1"]);
            Assert.Equal("TRUE", r1["NetShared1"].ToString().ToUpper());
            Assert.IsType<DateTime>(r2["CheckOutDate"]);
            Assert.IsType<decimal>(r1["Square"]);
            Assert.Equal(2L, r1["ImageCount"]);
        }

        [Fact]
        public void GetComboDataReadsTheDictionaryCacheAndPlainQueries()
        {
            object[] buy = da.GetComboData("SELECT ItemValue FROM 数据字典 WHERE RefName='PropertyBuy' ORDER BY ItemNo", 1);
            // The stored value '押一付三 ' has a trailing space that GetComboData removes.
            Assert.Equal(new object[] { "押一付三", "押二付一" }, buy);
            Assert.NotNull(DataAccess.dtRef);

            object[] rooms = da.GetComboData("SELECT RoomName, RoomID FROM 业主挂牌单间表 WHERE PropertyOccupy = '空房' AND FlagDeleted = 0 ORDER BY RoomID", 2);
            // With two columns, each item is the name, fifty spaces, ':' and the ID. Only R1 and
            // R4 are undeleted vacant rooms.
            Assert.Equal(new object[] { "A" + new string(' ', 50) + ":R1", "D" + new string(' ', 50) + ":R4" }, rooms);
        }

        [Fact]
        public void ExecuteSQLStoresDatesAndYesNoThatReadBack()
        {
            Assert.True(da.ExecuteSQL("UPDATE 业主挂牌单间表 SET NetShared = false, ModDate = '2024/05/08 13:01:02' WHERE RoomID = 'R3'"));

            DataTable dt = da.GetData("SELECT NetShared, ModDate FROM 业主挂牌单间表 WHERE RoomID = 'R3'");
            Assert.Equal(false, dt.Rows[0]["NetShared"]);
            Assert.Equal(new DateTime(2024, 5, 8, 13, 1, 2), dt.Rows[0]["ModDate"]);
            // The stored 2024 date compares as earlier than now(), and the false yes/no value no
            // longer matches true.
            Assert.True(da.DataExists("SELECT COUNT(*) FROM 业主挂牌单间表 WHERE ModDate < now() AND RoomID = 'R3'"));
            Assert.False(da.DataExists("SELECT COUNT(*) FROM 业主挂牌单间表 WHERE NetShared = true AND RoomID = 'R3'"));
            // Puts R3 back as it was, since the database is shared by this class's tests.
            da.ExecuteSQL("UPDATE 业主挂牌单间表 SET NetShared = true, ModDate = now() WHERE RoomID = 'R3'");
        }

        [Fact]
        public void GetSystemDateIsTheLocalClock()
        {
            Assert.InRange(da.GetSystemDate(), DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(5));
        }

        [Fact]
        public void TopDateLiteralsAndNumbersStillAdding()
        {
            // TOP is honoured and deleted rows are not filtered, so the two highest IDs, R5 and
            // R4, come back.
            DataTable top = da.GetData(" SELECT TOP 2 RoomID FROM 业主挂牌单间表 ORDER BY RoomID DESC");
            Assert.Equal(new[] { "R5", "R4" }, new[] { top.Rows[0][0], top.Rows[1][0] });

            // #2030/01/06# 是当天零点：等于它的 R2 也算在内
            DataTable due = da.GetData("SELECT RoomID FROM 业主挂牌单间表 WHERE CollectRentsEnd is not null AND CollectRentsEnd <= #2030/01/06# ORDER BY CollectRentsEnd DESC");
            Assert.Equal(new[] { "R2", "R1" }, new[] { due.Rows[0][0], due.Rows[1][0] });

            // The highest ItemNo is 2, so the sum is 3, returned as a long.
            Assert.Equal(3L, da.GetData("SELECT MAX(ItemNo) + 1 FROM 数据字典").Rows[0][0]);
        }

        [Fact]
        public void ImageUploadReplacesFromTheStoredFileItself()
        {
            // Relative paths start with a backslash and are appended to the startup path.
            string oldPath = "\\Images\\DataAccessTest-old.jpg", newPath = "\\Images\\DataAccessTest-new.jpg";
            Directory.CreateDirectory(Application.StartupPath + "/Images");
            File.WriteAllBytes(Application.StartupPath + oldPath, new byte[] { 1, 2, 3 });
            try
            {
                // The source file is the stored old image itself. The new file must receive its
                // bytes and the old one must be gone.
                da.ImageUpload("U", oldPath, newPath, Application.StartupPath + oldPath);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Application.StartupPath + newPath));
                Assert.False(File.Exists(Application.StartupPath + oldPath));
            }
            finally
            {
                File.Delete(Application.StartupPath + oldPath);
                File.Delete(Application.StartupPath + newPath);
            }
        }

        [Fact]
        public void OleFactoryRunsCommandsAgainAfterReopening()
        {
            // Opens, runs, closes and reopens the same factory. The command must still run after
            // reopening and report one affected row, even though ImageCount is already 2.
            OleFactory factory = new OleFactory();
            factory.ConnectString = da.ConnectString;
            factory.Open();
            factory.Command = "UPDATE 业主挂牌单间表 SET ImageCount = 2 WHERE RoomID = 'R1'";
            factory.Execute();
            factory.Close();
            factory.Open();
            factory.Command = "UPDATE 业主挂牌单间表 SET ImageCount = 2 WHERE RoomID = 'R1'";
            Assert.Equal(1, factory.Execute());
            factory.Close();
        }
    }
}
