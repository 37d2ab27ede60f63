/*
 * SQLite implementation of DbHelper over one connection supplied by the caller, holding at most
 * one open transaction in m_trans and attaching it to every command. Parameters are not bound
 * through SQLite: DecodeSqlText writes each value into the SQL text as a literal, and both Select
 * (through the base overload) and ExecuteNoQuery run the resulting text. Select copies the reader
 * into a new DataTable whose column names and types come from the reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace HelloAloha3.Common
{
    public class SQLiteDbHelper : DbHelper
    {
        #region [ private parameter ]

        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected SQLiteConnection m_con;
        /// <summary>
        /// Null whenever no transaction is open. BeginTrans sets it, CommitTrans and RollbackTrans
        /// clear it, and Select and ExecuteNoQuery assign it to each command so their work joins
        /// the open transaction.
        /// </summary>
        protected SQLiteTransaction m_trans = null;
        #endregion

        #region [ public method ]
        public SQLiteDbHelper(SQLiteConnection con)
        {
            m_con = con;
        }

        /// <summary>
        /// SELECT文を実行しDataTableを取得する
        /// </summary>
        /// <param name="sqlText">SELECT文</param>
        /// <param name="fetchOffset">（オプション）結果の取得位置</param>
        /// <param name="fetchLimit">（オプション）結果の取得件数（-1で無限）</param>
        /// <returns>取得したSELECTのDataTable</returns>
        public override DataTable Select(string sqlText, int fetchOffset = 0, int fetchLimit = -1)
        {
            // Paging is appended to the end of the given text, so that text must be a statement
            // that can end with LIMIT and OFFSET. SQLite accepts OFFSET only after LIMIT, so an
            // offset with no limit uses int.MaxValue: offset 10 with limit -1 gives "LIMIT
            // 2147483647 OFFSET 10".
            if (fetchOffset != 0 || fetchLimit != -1)
            {
                if (fetchLimit == -1) fetchLimit = int.MaxValue;
                sqlText += "\r\nLIMIT " + fetchLimit + " OFFSET " + fetchOffset + "\r\n";
            }

            // SQLiteのコマンドを作るーー
            using (SQLiteCommand cmd = new SQLiteCommand(sqlText, m_con))
            {
                cmd.Transaction = m_trans;
                // SQLを実行ーー
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    // A result with no rows returns a DataTable with no columns at all, so callers
                    // must test Rows.Count rather than rely on a column layout.
                    if (!reader.Read()) return dt;
                    for (int col = 0; col < reader.FieldCount; col++)
                    {
                        string colName = reader.GetName(col);
                        // An empty column name becomes a single space, and duplicate names get
                        // suffixes starting at (2), so two "id" columns from a join become "id"
                        // and "id(2)".
                        if (colName == "") colName = " ";
                        string colNameNext = colName;
                        int suffix = 2;
                        while (dt.Columns.Contains(colNameNext))
                        {
                            colNameNext = colName + "(" + suffix + ")";
                            suffix++;
                        }
                        // Column types come from the reader's field types, read while it is
                        // positioned on the first row.
                        Type colType = reader.GetFieldType(col);
                        dt.Columns.Add(colNameNext, colType);
                    }
                    do
                    {
                        DataRow row = dt.NewRow();
                        for (int col = 0; col < reader.FieldCount; col++)
                        {
                            if (reader.IsDBNull(col)) row[col] = DBNull.Value;
                            else row[col] = reader[col];
                        }
                        dt.Rows.Add(row);
                    } while (reader.Read());
                    return dt;
                }
            }
        }

        /// <summary>
        /// オブジェクトタイプ=にSQLと同一のパラメータ指定を行う場合の
        /// SQL文の組み立て(SQLインジェクション対応を含む)処理。
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="sqlParams"></param>
        /// <returns></returns>
        protected override string DecodeSqlText(string sqlText, Dictionary<string, object> sqlParams)
        {
            if (sqlParams != null)
            {
                // パラメータ名にプレフィックスとして挙げられているものを
                // ちゃんとその通りに置き換えていく

                List<string> keys = new List<string>(sqlParams.Keys);
                // Keys are sorted in descending order, so a longer key is tried before any key
                // that is its prefix. At a given position the first key found wins, because later
                // keys at the same index fail the i2 >= keyIdx test. Example: with keys "id" and
                // "id_0", "@id_0" receives id_0's value rather than id's value followed by "_0".
                keys.Sort(delegate(string item1, string item2)
                {
                    return string.Compare(item2, item1);
                });

                StringBuilder buf = new StringBuilder();
                int idx = 0;
                // Each pass finds the earliest placeholder of any key at or after idx, appends the
                // text before it and then its literal, and resumes after the placeholder in the
                // original text, so substituted values are never scanned again. Matching ignores
                // case.
                while (idx < sqlText.Length)
                {
                    int keyIdx = sqlText.Length;
                    string decodeString = null;
                    string decodeKey = null;
                    foreach (string key in keys)
                    {
                        string key2 = "@" + key;
                        int i2 = sqlText.IndexOf(key2, idx, StringComparison.CurrentCultureIgnoreCase);
                        if (i2 == -1 || i2 >= keyIdx) continue;
                        object obj = sqlParams[key];
                        // インジェクション等危ないので可能なものはすべて置換する
                        keyIdx = i2;
                        decodeKey = key2;
                        // Literals are chosen as follows: null or DBNull becomes NULL; int, long,
                        // decimal and double use ToString(); a DateTime is quoted in "yyyy/MM/dd
                        // HH:mm:ss"; a FormatParamValue supplies its own text; anything else is
                        // ToString() in single quotes with quotes doubled, so it's becomes
                        // 'it''s'.
                        if (obj == null || obj == DBNull.Value) decodeString = "NULL";
                        else if (obj is int) decodeString = ((int)obj).ToString();
                        else if (obj is long) decodeString = ((long)obj).ToString();
                        else if (obj is decimal) decodeString = ((decimal)obj).ToString();
                        else if (obj is double) decodeString = ((double)obj).ToString();
                        else if (obj is DateTime) decodeString = "'" + ((DateTime)obj).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                        else if (obj is FormatParamValue) decodeString = ((FormatParamValue)obj).ToSqlLiteral();
                        else decodeString = "'" + obj.ToString().Replace("'", "''") + "'";
                    }
                    // keyIdx still equals the text length only when no placeholder remains after
                    // idx.
                    if (keyIdx != sqlText.Length)
                    {
                        if (keyIdx > idx) buf.Append(sqlText.Substring(idx, keyIdx - idx));
                        buf.Append(decodeString);
                        idx = keyIdx + decodeKey.Length;
                    }
                    else
                    {
                        buf.Append(sqlText.Substring(idx));
                        break;
                    }
                }
                sqlText = buf.ToString();
            }

            return sqlText;
        }

        public override int ExecuteNoQuery(string sqlText, Dictionary<string, object> sqlParams = null)
        {
            if (sqlParams != null) sqlText = DecodeSqlText(sqlText, sqlParams);
            using (SQLiteCommand cmd = new SQLiteCommand(sqlText, m_con))
            {
                cmd.Transaction = m_trans;
                return cmd.ExecuteNonQuery();
            }
        }

        public override void BeginTrans()
        {
            // Nested transactions are rejected; the current one must be committed or rolled back
            // first.
            if (m_trans != null) throw new Exception("既にトランザクションは開始されています。");
            // The transaction runs at ReadCommitted isolation.
            m_trans = m_con.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public override void CommitTrans()
        {
            if (m_trans == null) throw new Exception("対象のトランザクションがありません。");
            m_trans.Commit();
            m_trans = null;
        }

        public override void RollbackTrans()
        {
            if (m_trans == null) throw new Exception("対象のトランザクションがありません。");
            try
            {
                m_trans.Rollback();
            }
            finally
            {
                // m_trans is cleared even if Rollback throws, so a new BeginTrans can follow.
                m_trans = null;
            }
        }

        public override void Dispose()
        {
            // Closes and disposes the connection that was handed to the constructor, so it must
            // not be used afterward.
            m_con.Close();
            m_con.Dispose();
        }
        #endregion
    }
}
