namespace HelloAloha3.Common
{
    /// <summary>
    /// テーブル関連の定数を定義する
    /// </summary>
    public class TableConsts
    {
        /// <summary>
        /// int型のnull値
        /// </summary>
        public const int IntNullValue = -1;

        /// <summary>
        /// double型のnull値
        /// </summary>
        public const double DoubleNullValue = -1.0;
    }
}
