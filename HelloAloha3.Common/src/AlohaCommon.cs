/*
 * Formats phone numbers and elapsed seconds for display and shows error message boxes.
 */
using System;
using System.Windows.Forms;

namespace HelloAloha3.Common
{
    /// <summary>
    /// 表示用の共通処理
    /// </summary>
    public class AlohaCommon
    {
        /// <summary>
        /// 電話番号を表示用に変換する（P/O/S/C の記号はその名前で表示）
        /// </summary>
        public static string ConvertDisplayPhoneNumber2(string phoneNumber)
        {
            // Single-letter codes are shown as their Japanese names (withheld, public phone, out
            // of area, service conflict); any other value, including null, is returned unchanged.
            switch (phoneNumber)
            {
                case "P": return "非通知";
                case "C": return "公衆電話";
                case "O": return "表示圏外";
                case "S": return "サービス競合";
                default: return phoneNumber;
            }
        }

        /// <summary>
        /// 経過秒数を hh:mm:ss で表示する（-1 は値なしで空欄）
        /// </summary>
        public static string ConvertDisplayPastSeconds(int seconds)
        {
            // Any negative value, not just -1, gives an empty string.
            if (seconds < 0) return "";
            // The hh specifier shows only the hours component of the TimeSpan, so whole days are
            // not shown: 90061 seconds gives 01:01:01.
            return TimeSpan.FromSeconds(seconds).ToString("hh\\:mm\\:ss");
        }

        /// <summary>
        /// エラーダイアログを表示する
        /// </summary>
        public static void ShowErrorDialog(string message)
        {
            MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
