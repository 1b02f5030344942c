/*
 * Reads lookup lists from the shipped Access database through DataAccess, using the same SQL text
 * the screens send, and asserts that the rows those screens depend on are present. GetComboData
 * with column index 1 returns a flat object array for a combo box, and GetData returns a whole
 * DataTable when named columns are needed. The tests only read, so nothing is cleaned up
 * afterwards.
 */
using System.Data;
using System.Linq;
using BrivaTor.Database;
using Xunit;

namespace BrivaTor.Tests
{
    /// <summary>随程序发布的 FLDB.mdb：各画面用自己的 SQL 经 DataAccess 读到所需的行</summary>
    public class DatabaseTests
    {
        private readonly DataAccess da;

        public DatabaseTests()
        {
            // xUnit builds a new instance for every Fact, so this reset of the static
            // DataAccess.dtRef runs before each test and nothing left there by another test class
            // carries over.
            DataAccess.dtRef = null;
            da = new DataAccess();
        }

        /// <summary>注册画面（fmAboutBox）：城市 -> 城区 -> 片区，每个城区都有片区可选</summary>
        [Fact]
        public void RegistrationListsCityDistrictArea()
        {
            object[] cities = da.GetComboData("SELECT        CityName   FROM 城市  WHERE FlagDeleted = 0  order by CityNo", 1);
            Assert.Contains("上海", cities);

            object[] districts = da.GetComboData("SELECT        DistrictName   FROM 城区 WHERE rtrim(CityName)='上海' AND FlagDeleted = 0         order by DistrictNo ASC", 1);
            Assert.Equal("黄浦区", districts[0]);
            Assert.Contains("浦东新区", districts);
            // Every district returned for the city is walked, not just the first, so a single
            // district without any area fails the test.
            foreach (string district in districts)
            {
                object[] areas = da.GetComboData("SELECT        AreaName   FROM 区域表  WHERE CityName = '上海'  AND DistrictName = '" + district + "'  ORDER BY AreaNo ASC", 1);
                Assert.NotEmpty(areas);
            }
        }

        /// <summary>房源编辑（fmHZFangYuanEditData.InitComboData）：方向至少 3 项、付款方式至少 4 项，配套含默认的水、电、煤气</summary>
        [Fact]
        public void EditorDictionaryLists()
        {
            object[] directions = da.GetComboData("SELECT        rtrim(ItemValue)   FROM 数据字典  WHERE RefName = 'PropertyDirection'  ORDER BY ItemNo", 1);
            Assert.True(directions.Length >= 3);
            object[] buy = da.GetComboData("SELECT        rtrim(ItemValue)   FROM 数据字典  WHERE RefName = 'PropertyBuy'  ORDER BY ItemNo", 1);
            Assert.True(buy.Length >= 4);
            Assert.NotEmpty(da.GetComboData("SELECT        rtrim(ItemValue)   FROM 数据字典  WHERE RefName = 'PropertyType'  ORDER BY ItemNo", 1));
            Assert.NotEmpty(da.GetComboData("SELECT        rtrim(ItemValue)   FROM 数据字典  WHERE RefName = 'PropertyDecoration'  ORDER BY ItemNo", 1));

            // GetData is used here instead of GetComboData because the Name and ID aliases are
            // read as named columns; the names are then flattened into a string array for
            // Contains.
            DataTable floor = da.GetData("SELECT        trim(ItemValue) as Name,        trim(ItemValue) as ID   FROM 数据字典  WHERE RefName = 'PropertyFloor'  ORDER BY ItemNo");
            string[] names = floor.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).ToArray();
            Assert.Contains("水", names);
            Assert.Contains("电", names);
            Assert.Contains("煤气", names);
            Assert.NotEqual(0, da.GetData("SELECT        trim(ItemValue) as Name,        trim(ItemValue) as ID   FROM 数据字典  WHERE RefName = 'PropertyElectric'  ORDER BY ItemNo").Rows.Count);
            Assert.NotEqual(0, da.GetData("SELECT        trim(ItemValue) as Name,        trim(ItemValue) as ID   FROM 数据字典  WHERE RefName = 'RoomFurniture'  ORDER BY ItemNo").Rows.Count);
        }

        /// <summary>GetSpell（fmEstateEdit、fmMainForm）：逐字查 拼音字典 得拼音首字母</summary>
        [Fact]
        public void SpellLookup()
        {
            string spell = string.Empty;
            // One character at a time, the first cell of the first row is appended. A character
            // missing from the dictionary throws on Rows[0] instead of adding nothing. Trace: 静
            // gives j, 安 gives a, 花 gives h, 园 gives y, so the result is "jahy".
            foreach (char c in "静安花园")
            {
                DataTable dt = da.GetData("SELECT        PYFirst   FROM 拼音字典  WHERE Word = '" + c + "'");
                spell += dt.Rows[0][0].ToString();
            }
            Assert.Equal("jahy", spell);
        }
    }
}
