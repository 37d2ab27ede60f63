/*
 * Starts the app's main form unless another window with the given caption already exists, which
 * keeps it to one running copy. With "-shutdown", it instead sends that window a close message,
 * waits, and exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HelloAloha3
{
    static class Program
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        static extern IntPtr FindWindowByCaption(IntPtr ZeroOnly, string lpWindowName);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This is the standard Win32 WM_CLOSE message, so the target window closes as if the user
        /// had clicked its close box.
        /// </summary>
        const int WM_CLOSE = 0x10;
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool is_shutdown = false;
            foreach (string opt in args)
            {
                // The match is exact and case-sensitive, and any other arguments are ignored.
                if (opt == "-shutdown")
                {
                    is_shutdown = true;
                    break;
                }
            }

            // 起動中のクライアント情報を取得する
            IntPtr hWnd = FindWindowByCaption(IntPtr.Zero, "$HelloAloha3_FormMain_01");
            if (hWnd != IntPtr.Zero)
            {
                if (is_shutdown)
                {
                    // 起動中の場合は終了させて終わる
                    SendMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    // The wait is a fixed three seconds, and the code never checks whether the
                    // window actually closed.
                    System.Threading.Thread.Sleep(3000);
                }

                // 起動中クライアントがある場合は何もしない
                return;
            }
            else
            {
                // A shutdown request with no running copy exits without showing any window.
                if (is_shutdown) return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            Application.Run(new FormMain());
        }
    }
}
