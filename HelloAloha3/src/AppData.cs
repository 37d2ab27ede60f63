/*
 * Holds the program's process-wide shared data as static members grouped into nested classes:
 * fixed limits and option codes in Const, values read from the phone unit plus the current
 * settings in State, and pending change requests in AlohaRequest. Each Is...Requested flag sits
 * beside the values it goes with. Nothing here synchronizes access, so code that reads or writes
 * these members from more than one thread must order those accesses itself. Static constructors
 * make the lists and the settings object non-null before any member is first read.
 */
using System.Collections.Generic;

using log4net;

using AlohaND6CommLib;

using HelloAloha3.Common;

namespace HelloAloha3
{
    public class AppData
    {
        public static void Init()
        {
        }

        public class Const
        {
            ////////////////////////////////////
            // Constant variables
            ////////////////////////////////////
            // リストの件数上限
            public const int MAX_PHONE_NUMBERS_COUNT = 50000;

            // 着番リストの件数上限
            public const int MAX_INCOMING_NUMBERS_COUNT = 10000;

            public class IncomingPlaySoundMode
            {
                /// <summary>
                /// These codes are the values stored in AppSettings.PlayIncomingSoundMode, where
                /// Load falls back to 0, which is DefaultSound.
                /// </summary>
                public const int DefaultSound = 0;
                public const int SpecificSound = 1;
            }
            public class DisplayFontSize
            {
                /// <summary>
                /// These codes are the values of AppSettings.FontSize, where Load falls back to 1,
                /// which is FontSizeSmall.
                /// </summary>
                public const int FontSizeTiny = 0;
                public const int FontSizeSmall = 1;
                public const int FontSizeMiddle = 2;
                public const int FontSizeLarge = 3;
            }

        }

        ////////////////////////////////////////////////////
        // Applicaiton State
        ////////////////////////////////////////////////////
        public class State
        {
            /// <summary>
            /// Starts as a new AppSettings, not AppSettings.Default, and is never loaded here, so
            /// its properties hold type defaults (false, 0, null) until Load is called on it or
            /// another instance is assigned.
            /// </summary>
            public static AppSettings CurrentSettings { get; set; }

            public static string CurrentConnectedAlohaPortName { get; set; }    // return "COMx"


            public static GroupEventArgs LastAlohaGroupEventArgs { get; set; }

            public static int LastFinishedAlohaIncomingTransId { get; set; }    // Alohaの外線着通知結果を処理したID(Alohaへの通知を未実施)

            public static List<string> CurrentAlohaBlocNumbers { get; set; } // Aloha本体から読み出した阻止電話番号DataList
            public static List<string> CurrentAlohaNumbNumbers { get; set; } // Aloha本体から読み出したい区別番号DataList

            public static bool IsCurrentAlohaBlocMode { get; set; }    // Aloha本体から読み取った区別機能の動作実行状態
            public static bool IsCurrentAlohaTypeOn { get; set; }    // Aloha本体から読み取った着信阻止機能の動作実行状態

            static State()
            {
                CurrentSettings = new AppSettings();
                LastAlohaGroupEventArgs = new GroupEventArgs();

                CurrentAlohaBlocNumbers = new List<string>();
                CurrentAlohaNumbNumbers = new List<string>();
            }
        }

        public class AlohaRequest
        {
            // 電話機切断要求
            public static bool IsDisconnectRequested { get; set; }
            public static string LastErrorMessage { get; set; }

            // 着信阻止の有効/無効を変更
            public static bool IsChangeTypeRequested { get; set; }
            public static bool IsTypeOn { get; set; }

            // 着番のOn/Offを変更
            public static bool IsChangeBlocNumbModeRequested { get; set; }
            public static bool IsBlocMode { get; set; }


            // 着信阻止テーブルを変更
            public static bool IsChangeBlocNumbersRequested { get; set; }
            public static List<string> ChangeBlocNumbers { get; set; }

            // 区別テーブルを変更
            public static bool IsChangeNumbNumbersRequested { get; set; }
            public static List<string> ChangeNumbNumbers { get; set; }

            public static bool IsChangeTimeRequested { get; set; }


            /// <summary>
            /// Assigning false only restates the defaults, and ReadMemoryAddr stays 0 until set.
            /// ReadMemoryExtPacket and LastErrorMessage likewise stay null until set.
            /// </summary>
            static AlohaRequest()
            {
                ChangeBlocNumbers = new List<string>();
                ChangeNumbNumbers = new List<string>();

                IsDisconnectRequested = false;
                IsChangeTypeRequested = false;
                IsChangeBlocNumbModeRequested = false;
                IsChangeBlocNumbersRequested = false;
                IsChangeNumbNumbersRequested = false;
                IsChangeTimeRequested = false;
                IsReadMemoryRequested = false;
            }

            // メモリ直接読出し
            public static bool IsReadMemoryRequested { get; set; }
            public static int ReadMemoryAddr { get; set; }
            public static AlohaND6ReadMemoryExtPacket ReadMemoryExtPacket { get; set; }
        }

    }
}
