/*
 * Holds a string that ToSqlLiteral returns unchanged, with no quoting or escaping, for text to be
 * placed in SQL as written.
 */
namespace HelloAloha3.Common
{
    /// <summary>
    /// SQL文にそのまま埋め込むパラメータ値（例：CURRENT_TIMESTAMP などの式）
    /// </summary>
    public class FormatParamValue
    {
        private string m_literal;

        public FormatParamValue(string literal)
        {
            m_literal = literal;
        }

        /// <summary>
        /// SQL文に埋め込むリテラル文字列を取得する
        /// </summary>
        public string ToSqlLiteral()
        {
            return m_literal;
        }
    }
}
