/*
 * Tests the HelloAloha3.Common helpers against a fresh SQLite file for each test. The constructor
 * opens a uniquely named temp database, builds its tables by running the HelloAloha3.sql script,
 * and hands the connection to HelloAloha3Db. Dispose closes it and deletes the file, so no rows
 * carry over between tests. The tests cover IniFile storage and layout, the Select, Insert and
 * Update helpers with parameters, transactions, the phone-book and history queries,
 * attribute-driven row mapping, and corner-colour transparency in ImageUtil. AddPhone is the
 * shared way to seed phone_numbers rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HelloAloha3.Common;
using Xunit;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// HelloAloha3.Common: INI files, the SQLite helpers on a real file with the shipped schema, row mapping, images.
    /// </summary>
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// A GUID file name keeps each test's database separate, even when test classes run side by
        /// side.
        /// </summary>
        readonly string m_dbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");
        readonly HelloAloha3Db m_db;

        public CommonTests()
        {
            // The connection is opened here and then owned by m_db, which Dispose releases.
            var con = new SQLiteConnection("Data Source=" + m_dbPath);
            con.Open();
            m_db = new HelloAloha3Db(con);
            // The schema script path goes through Util.GetFullPath, which resolves a bare name
            // against the application base directory (see the IniFile test).
            m_db.ExecuteNoQuery(File.ReadAllText(Util.GetFullPath("HelloAloha3.sql")));
        }

        public void Dispose()
        {
            // The database is disposed before the delete, so the file is no longer held open when
            // it is removed.
            m_db.Dispose();
            File.Delete(m_dbPath);
        }

        void AddPhone(string number, string name, string last = null)
        {
            // last_incoming_date is inserted as null unless given, and memo1 is never set, so the
            // lookup tests can expect nulls.
            var row = new Dictionary<string, object> { ["phone_number"] = number, ["owner_name"] = name, ["last_incoming_date"] = last };
            // Insert returns the affected row count, so every seeded row is checked to have gone
            // in.
            Assert.Equal(1, m_db.Insert("phone_numbers", row));
        }

        [Fact]
        public void IniFileReadsAndWritesSectionsAndKeys()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            var ini = new IniFile(path);
            // Before any write the file does not exist, so the given default comes back.
            Assert.Equal("def", ini.ReadString("A", "Name", "def"));
            ini.WriteString("A", "Name", "メモ１");
            ini.WriteInteger("B", "Count", 7);
            ini.WriteString("A", "Other", "x");
            // Writing "a"/"name" replaces the value of "A"/"Name": section and key matching
            // ignores case. The stored key takes the spelling of the latest write, as the file
            // check below shows.
            ini.WriteString("a", "name", "二");
            ini.WriteString("B", "Bad", "12x");
            Assert.Equal("二", ini.ReadString("A", "Name", ""));
            Assert.Equal(7, ini.ReadInteger("B", "Count", 0));
            // "12x" is not an integer, so ReadInteger falls back to its default of 3.
            Assert.Equal(3, ini.ReadInteger("B", "Bad", 3));
            // A second IniFile on the same path sees the value, so each write has reached the
            // disk.
            Assert.Equal("x", new IniFile(path).ReadString("A", "Other", ""));
            // Sections are kept in first-write order, keys in insertion order within their
            // section, with no blank lines between sections.
            Assert.Equal(new[] { "[A]", "name=二", "Other=x", "[B]", "Count=7", "Bad=12x" }, File.ReadAllLines(path));
            Assert.Equal(Util.GetFullPath("x.ini"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x.ini"));
            // An absolute path is returned unchanged.
            Assert.Equal(path, Util.GetFullPath(path));
        }

        [Fact]
        public void SelectWithParametersLimitAndOffset()
        {
            AddPhone("01", "a");
            AddPhone("02", "b");
            AddPhone("03", "c");
            var p = new Dictionary<string, object> { ["min"] = "01" };
            // Rows above "01" are 02 and 03. With one skipped and one taken, only 03 remains.
            DataTable dt = m_db.Select("SELECT phone_number FROM phone_numbers WHERE phone_number > @min ORDER BY phone_number", p, 1, 1);
            Assert.Single(dt.Rows);
            Assert.Equal("03", dt.Rows[0][0]);
            // Three rows with an offset of 1 leave 2.
            Assert.Equal(2, m_db.Select("SELECT * FROM phone_numbers", 1).Rows.Count);
            // An empty result also has no columns, so callers cannot read column names from an
            // empty table.
            Assert.Equal(0, m_db.Select("SELECT * FROM phone_numbers WHERE 0").Columns.Count);

            Assert.Equal("a", m_db.SelectRow1("SELECT owner_name FROM phone_numbers ORDER BY phone_number")[0]);
            // SelectRow1 gives null, not an exception, when no row matches.
            Assert.Null(m_db.SelectRow1("SELECT * FROM phone_numbers WHERE phone_number = @n", new Dictionary<string, object> { ["n"] = "99" }));
            object val;
            Assert.True(m_db.SelectColumn1("SELECT owner_name FROM phone_numbers WHERE phone_number = @n", new Dictionary<string, object> { ["n"] = "02" }, out val));
            Assert.Equal("b", val);
            // A row exists but memo1 is NULL: the result is true with a null value. False is kept
            // for the no-row case checked next.
            Assert.True(m_db.SelectColumn1("SELECT memo1 FROM phone_numbers", out val));
            Assert.Null(val);
            Assert.False(m_db.SelectColumn1("SELECT memo1 FROM phone_numbers WHERE 0", out val));
        }

        [Fact]
        public void DecodeSqlTextWritesEachLiteral()
        {
            var p = new Dictionary<string, object>
            {
                ["s"] = "O'Brien", ["i"] = 5, ["l"] = 6L, ["m"] = 1.5m, ["n"] = null, ["db"] = DBNull.Value,
                ["d"] = new DateTime(2024, 3, 15, 10, 20, 30), ["f"] = new FormatParamValue("1 + 1"),
                ["id"] = "short", ["id_x"] = "long",
            };
            // @id_x comes before @id in the query to check that the short name never replaces the
            // start of the longer one.
            DataRow row = m_db.SelectRow1("SELECT @s, @i, @l, @m, @n IS NULL, @db IS NULL, @d, @f, @id_x, @id", p);
            // Expected values as SQLite returns them: the apostrophe in the string survives, int
            // comes back as long, and decimal comes back as double. Both null and DBNull test as
            // NULL. The DateTime comes back as yyyy/MM/dd HH:mm:ss text, and FormatParamValue goes
            // in as an expression, so "1 + 1" gives 2.
            Assert.Equal(new object[] { "O'Brien", 5L, 6L, 1.5, 1L, 1L, "2024/03/15 10:20:30", 2L, "long", "short" }, row.ItemArray);
        }

        [Fact]
        public void InsertFromDataTableAndUpdateByKeys()
        {
            // The DataTable's TableName picks the target table, and its column names pick the
            // columns.
            var table = new DataTable("incoming_numbers");
            table.Columns.Add("incoming_order", typeof(int));
            table.Columns.Add("incoming_date", typeof(string));
            table.Columns.Add("phone_number", typeof(string));
            table.Rows.Add(1, "2024/01/01 10:00:00", "01");
            table.Rows.Add(2, "2024/01/02 10:00:00", DBNull.Value);
            Assert.Equal(2, m_db.Insert(table));
            Assert.Equal(2, m_db.GetIncomingNumberTotalRowCount());

            var set = new Dictionary<string, object> { ["phone_number"] = "09", ["incoming_order"] = 5 };
            // A null key value matches the row whose phone_number is NULL (row 2). Both the number
            // and the key column incoming_order change in one statement.
            Assert.Equal(1, m_db.Update("incoming_numbers", set, new Dictionary<string, object> { ["incoming_order"] = 2, ["phone_number"] = null }));
            // The row is now found under its new order 5.
            Assert.True(m_db.IsIncomingNumberExists(5, "2024/01/02 10:00:00"));
            Assert.Equal("09", m_db.FindIncomingPhoneNumber(5, "2024/01/02 10:00:00").PhoneNumber);

            // Update refuses an empty or a null key dictionary by throwing.
            Assert.Throws<Exception>(() => m_db.Update("incoming_numbers", set, new Dictionary<string, object>()));
            Assert.Throws<Exception>(() => m_db.Update("incoming_numbers", set, null));
        }

        [Fact]
        public void TransactionsCommitAndRollBack()
        {
            m_db.BeginTrans();
            // Transactions do not nest: a second BeginTrans throws while one is open.
            Assert.Throws<Exception>(() => m_db.BeginTrans());
            AddPhone("01", "a");
            m_db.RollbackTrans();
            // The rollback discarded the insert made inside the transaction.
            Assert.Equal(0, m_db.GetPhoneNumberTotalRowCount());

            m_db.BeginTrans();
            AddPhone("01", "a");
            m_db.CommitTrans();
            Assert.Equal(1, m_db.GetPhoneNumberTotalRowCount());
            // Once committed, neither CommitTrans nor RollbackTrans has a transaction to act on,
            // and both throw.
            Assert.Throws<Exception>(() => m_db.CommitTrans());
            Assert.Throws<Exception>(() => m_db.RollbackTrans());
        }

        [Fact]
        public void PhoneBookAndHistoryQueries()
        {
            AddPhone("0312345678", "山田", "2024/01/01 10:00:00");
            Assert.True(m_db.IsPhoneNumberExists("0312345678"));
            Assert.False(m_db.IsPhoneNumberExists("0399999999"));
            PhoneNumberRow row = m_db.FindPhoneNumberByNumber("0312345678");
            Assert.Equal("山田", row.OwnerName);
            Assert.Equal("2024/01/01 10:00:00", row.LastIncomingDate);
            Assert.Null(row.Memo1);

            // On an empty history the next order is 1. It is max(order)+1, as the loop shows.
            Assert.Equal(1, m_db.GetNextIncomingOrder());
            for (int i = 1; i <= 5; i++)
                m_db.Insert("incoming_numbers", new Dictionary<string, object> { ["incoming_order"] = m_db.GetNextIncomingOrder(), ["incoming_date"] = "2024/01/0" + i, ["phone_number"] = i == 5 ? "0312345678" : "0" + i });
            Assert.Equal(6, m_db.GetNextIncomingOrder());
            IncomingNumberRow hist = m_db.FindIncomingPhoneNumber(5, "2024/01/05");
            // The history lookup joins phone_numbers, so a known number brings its owner name and
            // an unknown one gives null.
            Assert.Equal("山田", hist.OwnerName);
            Assert.Null(m_db.FindIncomingPhoneNumber(1, "2024/01/01").OwnerName);

            // RegulateIncomingNumbersTrans(n) trims the history to n rows and returns how many it
            // deleted. With 5 rows and a limit of 5 nothing goes; with a limit of 3, orders 1 and
            // 2 are deleted, so 2 is returned and 3 to 5 remain.
            Assert.Equal(0, m_db.RegulateIncomingNumbersTrans(5));
            Assert.Equal(2, m_db.RegulateIncomingNumbersTrans(3));
            Assert.Equal(3, m_db.GetIncomingNumberTotalRowCount());
            Assert.False(m_db.IsIncomingNumberExists(2, "2024/01/02"));
            Assert.True(m_db.IsIncomingNumberExists(3, "2024/01/03"));
        }

        /// <summary>
        /// Mapping targets both fields and properties. NotMapped has no attribute, so the mapping
        /// helpers skip it.
        /// </summary>
        public class Mapped
        {
            /// <summary>
            /// NullValue is what a DBNull cell becomes, and what IsNull compares against. The tests
            /// below show -1 for the int and -1.0 for the double.
            /// </summary>
            [DataTableMappingColumn("no", typeof(int), NullValue = TableConsts.IntNullValue)]
            public int No;
            [DataTableMappingColumn("rate", typeof(double), NullValue = TableConsts.DoubleNullValue)]
            public double Rate { get; set; }
            [DataTableMappingColumn("name", typeof(string))]
            public string Name { get; set; }
            public string NotMapped;
        }

        /// <summary>
        /// Uses the same column names as Mapped on differently named members, so copying goes by
        /// column, not by member name.
        /// </summary>
        public class Other
        {
            [DataTableMappingColumn("name", typeof(string))]
            public string Title;
            [DataTableMappingColumn("no", typeof(int))]
            public int Number { get; set; }
        }

        [Fact]
        public void RowMappingConvertsNullsAndCopiesByColumn()
        {
            var dt = new DataTable();
            // The column holds long while the field is int, so FromDataTable converts the type.
            dt.Columns.Add("no", typeof(long));
            dt.Columns.Add("rate", typeof(double));
            dt.Columns.Add("name", typeof(string));
            dt.Rows.Add(3L, 0.5, "a");
            dt.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);
            var rows = (List<Mapped>)DataTableConverter.FromDataTable(dt, typeof(Mapped));
            Assert.Equal(3, rows[0].No);
            Assert.Equal(0.5, rows[0].Rate);
            Assert.Equal(-1, rows[1].No);
            Assert.Equal(-1.0, rows[1].Rate);
            Assert.Null(rows[1].Name);

            // IsNull takes a member name and compares its value with that member's NullValue. A
            // null string counts as null.
            Assert.True(DataTableMappingUtil.IsNull(rows[1], "No"));
            Assert.True(DataTableMappingUtil.IsNull(rows[1], "Name"));
            Assert.False(DataTableMappingUtil.IsNull(rows[0], "Rate"));
            // An unmapped member never reports null.
            Assert.False(DataTableMappingUtil.IsNull(rows[0], "NotMapped"));
            Assert.Equal(-1, DataTableMappingUtil.GetNullValue(typeof(Mapped), "No"));
            // An unknown member name yields null instead of throwing.
            Assert.Null(DataTableMappingUtil.GetNullValue(rows[0], "Missing"));

            var others = (List<Other>)DataTableMappingUtil.ConvertMappedObjectList(rows, typeof(Other));
            Assert.Equal("a", others[0].Title);
            Assert.Equal(3, others[0].Number);
            // An empty source list gives an empty target list.
            Assert.Empty((List<Other>)DataTableMappingUtil.ConvertMappedObjectList(new List<Mapped>(), typeof(Other)));

            // ClearMappedObject resets every mapped member to its NullValue (strings to null).
            DataTableMappingUtil.ClearMappedObject(rows[0]);
            Assert.Equal(-1, rows[0].No);
            Assert.Null(rows[0].Name);

            // Only attributed members appear, keyed by column name with the declared type.
            Assert.Equal(new Dictionary<string, Type> { ["no"] = typeof(int), ["rate"] = typeof(double), ["name"] = typeof(string) },
                DataTableMappingUtil.GetMappingColumnTypeList(typeof(Mapped)));
        }

        [Fact]
        public void ImageUtilMakesTheCornerColourTransparent()
        {
            // A red 4x4 image with one blue pixel: the corner colour is red, so red becomes
            // transparent and the blue pixel keeps its value.
            var bmp = new Bitmap(4, 4);
            using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
            bmp.SetPixel(1, 1, Color.Blue);
            var lbl = new Label { Image = bmp };
            ImageUtil.SetTransparentForLabelImage(lbl);
            var btn = new Button { Image = bmp };
            ImageUtil.SetTransparentForButtonImage(btn);
            foreach (Bitmap result in new[] { (Bitmap)lbl.Image, (Bitmap)btn.Image })
            {
                // The control gets a new bitmap rather than the one it had.
                Assert.NotSame(bmp, result);
                Assert.Equal(0, result.GetPixel(0, 0).A);
                Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(1, 1).ToArgb());
            }
            // A control without an image is left with none.
            var empty = new Label();
            ImageUtil.SetTransparentForLabelImage(empty);
            Assert.Null(empty.Image);
        }
    }
}
