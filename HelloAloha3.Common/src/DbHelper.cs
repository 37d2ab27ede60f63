/*
 * Provides database-independent helpers built on a few abstract operations that a subclass
 * supplies: running a SELECT into a DataTable with optional offset and limit, turning "@name"
 * placeholders plus a dictionary into final SQL text, executing non-queries, and controlling
 * transactions. The Select overload that takes parameters first rewrites the text through
 * DecodeSqlText, and SelectRow1 and SelectColumn1 narrow a result to one row or one value. Insert
 * and Update generate statement text with "@column" placeholders and pass it, together with the
 * values, to ExecuteNoQuery, so the placeholder names here must match how the subclass substitutes
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace HelloAloha3.Common
{
    /// <summary>
    /// データベース共通処理クラス
    /// </summary>
    public abstract class DbHelper : IDisposable
    {
        public DataTable Select(string sqlText, Dictionary<string, object> sqlParams, int fetchOffset = 0, int fetchLimit = -1)
        {
            // Placeholders are replaced first, so the abstract overload appends any paging to the
            // finished text.
            sqlText = DecodeSqlText(sqlText, sqlParams);
            return Select(sqlText, fetchOffset, fetchLimit);
        }

        /// <summary>
        /// 戻りのSELECTステートメントを実行して結果の先頭行だけ返す。
        /// 該当行がない場合戻りはnull。
        /// </summary>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public DataRow SelectRow1(string sqlText)
        {
            // Requesting a limit of 1 lets the subclass restrict the query itself instead of
            // reading the whole result.
            DataTable dt = Select(sqlText, 0, 1);
            if (dt.Rows.Count == 0) return null;
            return dt.Rows[0];
        }
        /// <summary>
        /// 戻りのSELECTステートメントを実行して結果の先頭行だけ返す。
        /// 該当行がない場合戻りはnull。
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="sqlParams"></param>
        /// <returns></returns>
        public DataRow SelectRow1(string sqlText, Dictionary<string, object> sqlParams)
        {
            DataTable dt = Select(sqlText, sqlParams, 0, 1);
            if (dt.Rows.Count == 0) return null;
            return dt.Rows[0];
        }

        /// <summary>
        /// 戻りのSELECTステートメントを実行して結果の先頭行の先頭列を返す。
        /// 該当行がない場合戻りはfalseで戻り値はnull。
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="columnValue"></param>
        /// <returns></returns>
        public bool SelectColumn1(string sqlText, out object columnValue)
        {
            DataRow dr = SelectRow1(sqlText);
            if (dr == null)
            {
                columnValue = null;
                return false;
            }
            // "No row" (false) is kept apart from "a row whose first column is NULL" (true with
            // null), so callers can tell an empty result from a NULL value such as max() over an
            // empty table.
            if (dr[0] == DBNull.Value) columnValue = null;
            else columnValue = dr[0];
            return true;
        }
        /// <summary>
        /// 戻りのSELECTステートメントを実行して結果の先頭行の先頭列を返す。
        /// 該当行がない場合戻りはfalseで戻り値はnull。
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="sqlParams"></param>
        /// <param name="columnValue"></param>
        /// <returns></returns>
        public bool SelectColumn1(string sqlText, Dictionary<string, Object> sqlParams, out object columnValue)
        {
            DataRow dr = SelectRow1(sqlText, sqlParams);
            if (dr == null)
            {
                columnValue = null;
                return false;
            }
            if (dr[0] == DBNull.Value) columnValue = null;
            else columnValue = dr[0];
            return true;
        }

        /// <summary>
        /// INSERT文を自動生成し実行する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="row">値</param>
        public int Insert(string tableName, Dictionary<string, object> row)
        {
            // Table and column names go into the SQL text as given; only the values go through
            // placeholders. For {"a":1,"b":"x"} on table t, the columns read "    a" then "   ,b"
            // on separate lines, and the values read "@a" and "@b" the same way. An empty
            // dictionary yields empty column and value lists.
            string cols = "";
            string vals = "";
            foreach (KeyValuePair<string, object> kv in row)
            {
                string prefix;
                if (cols == "") prefix = "    ";
                else prefix = "   ,";
                cols = cols + prefix + kv.Key + "\r\n";
                vals = vals + prefix + "@" + kv.Key + "\r\n";
            }
            string sql = string.Format("INSERT INTO {0} (\r\n{1}) VALUES (\r\n{2})\r\n", tableName, cols, vals);
            return ExecuteNoQuery(sql, row);
        }
        /// <summary>
        /// INSERT文を自動生成し実行する
        /// </summary>
        /// <param name="data"></param>
        public int Insert(DataTable data)
        {
            // One statement is built from the table's TableName and column names and run once per
            // row, and the affected counts are summed; a table with no rows executes nothing and
            // returns 0.
            int ret = 0;

            string strSQL = string.Format("INSERT INTO {0}\r\n", data.TableName);
            strSQL += "(\r\n";
            for (int col = 0; col < data.Columns.Count; col++)
            {
                if (col < data.Columns.Count - 1)
                    strSQL += "    " + data.Columns[col].ColumnName + ",\r\n";
                else
                    strSQL += "    " + data.Columns[col].ColumnName + "\r\n";
            }
            strSQL += ") VALUES (\r\n";
            for (int col = 0; col < data.Columns.Count; col++)
            {
                if (col < data.Columns.Count - 1)
                    strSQL += "    @" + data.Columns[col].ColumnName + ",\r\n";
                else
                    strSQL += "    @" + data.Columns[col].ColumnName + "\r\n";
            }
            strSQL += ")\r\n";

            // clExpr is reused for every row and each column key is overwritten per row; DBNull
            // becomes null, which the decoder writes as NULL.
            Dictionary<string, Object> clExpr = new Dictionary<string, Object>();
            foreach (DataColumn col in data.Columns)
            {
                clExpr[col.ColumnName] = null;
            }
            foreach (DataRow row in data.Rows)
            {
                foreach (DataColumn col in data.Columns)
                {
                    if (row[col] == DBNull.Value) clExpr[col.ColumnName] = null;
                    else clExpr[col.ColumnName] = row[col];
                }
                ret += ExecuteNoQuery(strSQL, clExpr);
            }
            return ret;
        }


        /// <summary>
        ///  キー指定を使用した、UPDATE構文を自動生成し実行する
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="updateCols"></param>
        /// <param name="keyCols"></param>
        public int Update(string tableName, Dictionary<string, object> updateCols, Dictionary<string, object> keyCols)
        {
            // clParams collects both the SET values and the WHERE values under placeholder names
            // that do not collide.
            Dictionary<string, object> clParams = new Dictionary<string, object>();

            string set = "";
            foreach (KeyValuePair<string, object> kv in updateCols)
            {
                string prefix;
                if (set == "") prefix = "    ";
                else prefix = "   ,";
                set = set + prefix +kv.Key + " = @" + kv.Key + "\r\n";
                clParams[kv.Key] = kv.Value;
            }

            string where = "";
            if (keyCols != null && keyCols.Count > 0)
            {
                foreach (KeyValuePair<string, object> kv in keyCols)
                {
                    if (where == "")
                    {
                        where = "WHERE\r\n    ";
                    }
                    else where += "  AND\r\n    ";
                    // A null key value becomes "IS NULL" with no parameter, because in SQL "=
                    // NULL" never matches a row.
                    if (kv.Value == null) where = where + kv.Key + " IS NULL\r\n";
                    else
                    {
                        int sfx = 0;
                        string clName = kv.Key;
                        // A key name that clashes with a SET parameter gets a suffix. Updating
                        // status to 1 where status is 0 yields "status = @status" in SET and
                        // "status = @status_0" in WHERE, and a further clash tries _1, then _2,
                        // and so on.
                        while (clParams.ContainsKey(clName))
                        {
                            clName = kv.Key + "_" + sfx;
                            sfx++;
                        }
                        where = where + kv.Key + " = @" + clName + " \r\n";
                        clParams[clName] = kv.Value;
                    }
                }
            }
            // A null or empty keyCols throws before anything runs, so this method never issues an
            // UPDATE without a WHERE clause.
            if (where == "") throw new Exception("UPDATE文にて絞り込みキー指定は必須です。");

            string sql = string.Format("UPDATE {0} SET\r\n{1}{2}", tableName, set, where);
            return ExecuteNoQuery(sql, clParams);
        }

        /// <summary>
        /// Contract for subclasses: fetchLimit -1 means no limit, and the offset/limit pair selects
        /// a slice of the result.
        /// </summary>
        public abstract DataTable Select(
            string sqlText, int fetchOffset = 0, int fetchLimit = -1);
        protected abstract string DecodeSqlText(string sqlText, Dictionary<string, object> sqlParams);

        public abstract int ExecuteNoQuery(string sqlText, Dictionary<string, object> sqlParams = null);
        public abstract void BeginTrans();
        public abstract void CommitTrans();
        public abstract void RollbackTrans();
        public abstract void Dispose();
    }
}
