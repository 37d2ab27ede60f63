using System;
using System.Windows.Forms;

namespace HelloAloha3Sim
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。（-P ポート名 で simulator3.ini のセクションを選ぶ）
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
