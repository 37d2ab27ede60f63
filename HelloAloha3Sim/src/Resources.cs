namespace HelloAloha3Sim
{
    /// <summary>
    /// シミュレータの文字列リソース
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// メインウィンドウの名前（2重起動の確認にも使う）
        /// </summary>
        public static string AppMainWindowName
        {
            get { return "アロハND6シミュレータ"; }
        }
    }
}
