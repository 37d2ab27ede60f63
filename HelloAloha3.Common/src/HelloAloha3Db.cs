/*
 * Application-level access to a phone book table (phone_numbers) and an incoming-call history
 * table (incoming_numbers) in SQLite. CreateInstance reads the database path from the ini file,
 * opens a connection and hands it to the base helper, and every query here runs through the base
 * Select, SelectColumn1, Update, ExecuteNoQuery and transaction methods. Lookups convert a
 * DataTable into typed rows and return the first one, and the existence checks reuse those
 * lookups. RegulateIncomingNumbersTrans trims the history down to a limit inside a single
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace HelloAloha3.Common
{
    public class HelloAloha3Db : SQLiteDbHelper
    {
        #region [ private parameter ]

        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region [ public method ]
        public static string GetSettingDbFileNameFullPath()
        {
            // 設定ファイル名取得
            IniFile ini = new IniFile("HelloAloha3.ini");
            // Reads section "Settings.Db", key "DbPath", using "HelloAloha3.db3" when the key is
            // absent, and hands the result to Util.GetFullPath.
            string dbFileName = ini.ReadString("Settings.Db", "DbPath", "HelloAloha3.db3");
            return Util.GetFullPath(dbFileName);
        }

        /// <summary>
        /// インスタンスを作成する
        /// </summary>
        /// <returns></returns>
        public static HelloAloha3Db CreateInstance() {
            // データベースに接続する
            string dbFilePath = GetSettingDbFileNameFullPath();
            // The connection is opened here and owned by the returned instance, whose Dispose
            // closes it, so callers should dispose the instance.
            SQLiteConnection con = new SQLiteConnection(string.Format("Data Source={0}", dbFilePath));
            con.Open();
            return new HelloAloha3Db(con);
        }

        public HelloAloha3Db(SQLiteConnection con)
            : base(con)
        {
        }

        public int GetPhoneNumberTotalRowCount()
        {
            object val;
            // count(*) always returns exactly one row, so val holds the count and the bool result
            // is not needed.
            SelectColumn1("SELECT count(*) FROM phone_numbers", out val);
            return Convert.ToInt32(val);
        }

        public int GetIncomingNumberTotalRowCount()
        {
            object val;
            SelectColumn1("SELECT count(*) FROM incoming_numbers", out val);
            return Convert.ToInt32(val);
        }

        /// <summary>
        /// 電話帳テーブルから"電話帳番号"をキーに検索し、該当するデータがある場合はTrue、
        /// 該当するデータがない場合はFalse。
        /// </summary>
        /// <param name="phoneNumber">電話帳番号</param>
        /// <returns></returns>
        public bool IsPhoneNumberExists(string phoneNumber)
        {
            PhoneNumberRow row = FindPhoneNumberByNumber(phoneNumber);
            if (row == null) return false;
            return true;
        }

        /// <summary>
        /// 電話帳テーブルから"電話帳番号"をキーに検索し、該当するデータがある場合はその行、
        /// 該当するデータがない場合はnull。
        /// </summary>
        /// <param name="phoneNumber">電話帳番号</param>
        /// <returns></returns>
        public PhoneNumberRow FindPhoneNumberByNumber(string phoneNumber)
        {
            string sql = "SELECT * FROM phone_numbers WHERE phone_number = @phone_number";
            Dictionary<string, object> clParams = new Dictionary<string, object>();
            clParams["phone_number"] = phoneNumber;
            // Offset 0 with limit -1 appends no LIMIT; if several rows share the number, only the
            // first one the query returns is used.
            DataTable dt = Select(sql, clParams, 0, -1);
            List<PhoneNumberRow> rows = (List<PhoneNumberRow>)DataTableConverter.FromDataTable(dt, typeof(PhoneNumberRow));
            if (rows.Count == 0) return null;
            return rows[0];  
        }

        /// <summary>
        /// 着信履歴に採番している着信順の次番を返す
        /// </summary>
        /// <returns></returns>
        public int GetNextIncomingOrder()
        {
            string sql = "SELECT max(incoming_order) FROM incoming_numbers";
            object val;
            int next;
            // max() over an empty table still returns one row with a NULL value, so SelectColumn1
            // returns true with null, Convert.ToInt32(null) gives 0, and next becomes 1. When the
            // maximum is 41, next is 42.
            if (SelectColumn1(sql, out val))
                next = Convert.ToInt32(val) + 1;
            else
                next = 1;
            return next;
        }

        /// <summary>
        /// 着信履歴に既にある着信順＋着信日時の組であるか確認する
        /// </summary>
        /// <param name="incomingOrder">着信順</param>
        /// <param name="incomingDate">着信日時</param>
        /// <returns></returns>
        public bool IsIncomingNumberExists(int incomingOrder, string incomingDate)
        {
            IncomingNumberRow row = FindIncomingPhoneNumber(incomingOrder, incomingDate);
            if (row == null) return false;
            return true;
        }

        /// <summary>
        /// 着信履歴から着信順＋着信日時の組で検索し、該当する行を返す。
        /// 該当するデータがない場合はnull。
        /// </summary>
        /// <param name="incomingOrder">着信順</param>
        /// <param name="incomingDate">着信日時</param>
        /// <returns></returns>
        public IncomingNumberRow FindIncomingPhoneNumber(int incomingOrder, string incomingDate)
        {
            // The LEFT OUTER JOIN keeps calls from numbers that are not in the phone book;
            // owner_name is null for those calls.
            string sql = "SELECT i.*, p.owner_name " +
                "FROM incoming_numbers i LEFT OUTER JOIN phone_numbers p ON i.phone_number = p.phone_number " +
                "WHERE i.incoming_order = @incoming_order AND i.incoming_date = @incoming_date";
            Dictionary<string, object> clParams = new Dictionary<string, object>();
            clParams["incoming_order"] = incomingOrder;
            clParams["incoming_date"] = incomingDate;
            DataTable dt = Select(sql, clParams, 0, -1);
            List<IncomingNumberRow> rows = (List<IncomingNumberRow>)DataTableConverter.FromDataTable(dt, typeof(IncomingNumberRow));
            if (rows.Count == 0) return null;
            return rows[0];
        }

        /// <summary>
        /// 着信履歴保存上限超え分を削除しその件数を戻す。
        /// limitは上限値、戻りは削除件数。もし上限以下ならば0を戻す。
        /// </summary>
        /// <param name="limit">保存上限値</param>
        /// <returns></returns>
        public int RegulateIncomingNumbersTrans(int limit) {
            // When the count is at or below the limit, 0 is returned without opening a
            // transaction. Because BeginTrans throws when this instance already has an open
            // transaction, calling this inside a caller's transaction fails once trimming is
            // needed.
            if (GetIncomingNumberTotalRowCount() <= limit) return 0;
            this.BeginTrans();
            try
            {
                // The rows are trimmed by marking: every row is reset to 0, the limit rows with
                // the highest incoming_order are set to 1, and unmarked rows are deleted. Example:
                // 105 rows with distinct keys and a limit of 100 keep the newest 100 and return 5.
                ExecuteNoQuery("UPDATE incoming_numbers SET marked = 0", null);

                string sql =
                    "SELECT                   \r\n" +
                    "  incoming_order,        \r\n" +
                    "  incoming_date          \r\n" +
                    "FROM                     \r\n" +
                    "    incoming_numbers     \r\n" +
                    "ORDER BY                 \r\n" +
                    "    incoming_order DESC  \r\n";
                DataTable dt = Select(sql, 0, limit);
                Dictionary<string, object> updateCols = new Dictionary<string, object>();
                updateCols["marked"] = 1;
                Dictionary<string, object> keyCols = new Dictionary<string, object>();
                foreach (DataRow row in dt.Rows)
                {
                    // keyCols is reused; both keys are overwritten on each pass, so every Update
                    // matches only that order and date pair.
                    keyCols["incoming_order"] = Convert.ToInt32(row[0]);
                    keyCols["incoming_date"] = Convert.ToString(row[1]);
                    Update("incoming_numbers", updateCols, keyCols);
                }
                int delRet = ExecuteNoQuery("DELETE FROM incoming_numbers WHERE marked = 0", null);
                this.CommitTrans();
                return delRet;
            }
            catch
            {
                // Any failure undoes every step, including the reset of marked, and the original
                // exception is rethrown.
                this.RollbackTrans();
                throw;
            }
        }

        #endregion
    }
}
