/*
 * Loads and saves the user settings as key/value pairs in an INI file whose path comes from
 * Util.GetFullPath, and stores each window's position and maximized state in a second INI file.
 * Load reads every property from the Settings section, passing a fallback for each key, and
 * SaveSettings writes them back, with booleans kept as "1" or "0". The static constructor creates
 * a shared Default instance without loading it, so Load must run before its values mean anything.
 * WindowsPosSize keeps no cache: each property get or set opens the bounds file and reads or
 * writes one key.
 */
using System;
using System.IO;
using System.Drawing;

using HelloAloha3.Common;


namespace HelloAloha3
{
    [Serializable()]
    public class AppSettings
    {
        #region variables

        private const string INI_FILENAME = "HelloAloha3.ini";
        private string m_iniFileName;

        #endregion

        #region default instance

        static AppSettings s_default;

        /// <summary>
        /// Runs once, before Default is first used. The instance it creates has only its file path
        /// set, because the constructor does not call Load.
        /// </summary>
        static AppSettings()
        {
            Default = new AppSettings();
        }

        public static AppSettings Default
        {
            get { return s_default; }
            set { s_default = value; }
        }

        #endregion


        #region properties

        public bool IsDebugMode { get; set; }       // Debugモードで起動する(1=Debugモード, default=0) : 本プログラムからデバッグ用ログ出力を行う
        public string AlohaND6Port { get; set; }      // 最後に接続したシリアルポートのCOM番号
        public bool IsNumberDisplaySupported { get; set; }   // ディスプレイ表示に対応した型名のアロハND6の場合は、Error時番号表情示を行う(1=有効 default:0)
        public bool IsNumberBlockMode { get; set; }       // 着信表示機能を有効にする (BlocNumbをON)
        public bool IsShowIncomingSimple { get; set; }  // 着信時のメッセージを簡易表示する (default:1)
        public bool IsIncomingBlockNoDisp { get; set; }    // ブロックされる着信をパソコンに知らせないようにする (default:0)
        public bool IsPlayIncomingSound { get; set; }   // 着信時に効果音を鳴らす機能を使用するかどうか (1:ON default:1)
        public int PlayIncomingSoundMode { get; set; }  // 0 : 規定の通知音を再生   1 : 以下の指定ファイルの音を再生する
        public string IncomingSoundFileName { get; set; } // 着信時に鳴らす音のファイル名
        public bool IsAutoSetAlohaTime { get; set; }    // 指定時間に本体に正確な時刻をset動作をする (default:0)
        public int ExecSetAlohaTimeHour { get; set; }    // ほんたいsetを実行する時刻(時) (default:10)
        public int ExecSetAlohaTimeMinute { get; set; }    // ほんたいsetを実行する時刻(分) (default:0)
        public bool IsIncomingCommandExecuting { get; set; }    // メールコマンド受け渡し機能を有効にする(IncomingComandをON)
        public int FontSize { get; set; } // 着信ウインドウフォントサイズ (0:極小 1:小 2:中 3:大 default:1)
        public string Memo1Name { get; set; } // メモ１ウインドウのタブ名
        public string Memo2Name { get; set; } // メモ２ウインドウのタブ名
        public string Memo3Name { get; set; } // メモ３ウインドウのタブ名
        public string Memo4Name { get; set; } // メモ４ウインドウのタブ名
        public string Memo5Name { get; set; }// メモ５ウインドウのタブ名
        public bool IsAutoRun { get; set; } // Windows起動時に本アプリを自動起動する (default:0)
        public string SimHost { get; set; }         // 既定の接続先
        public int SimPort { get; set; }            // 既定の接続ポート番号

        #endregion

        #region ctor

        public AppSettings()
        {
            // The path is resolved once here, so a later Clone carries the same path and saves to
            // the same file.
            m_iniFileName = Util.GetFullPath(INI_FILENAME);
        }

        #endregion

        #region singleton methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy, and every field is a bool, int or string. Changing
        /// a property on the copy therefore leaves the original unchanged, so a caller can edit a
        /// clone and then keep it or drop it.
        /// </summary>
        public AppSettings Clone()
        {
            return (AppSettings)this.MemberwiseClone();
        }

        public void Load()
        {
            var ini = new IniFile(m_iniFileName);

            // A boolean is true only when the returned text is exactly "1"; "0", "true", an empty
            // value or any other text gives false. The third argument is the fallback, so
            // IsShowIncomingSimple, IsPlayIncomingSound and IsIncomingCommandExecuting come out
            // true when their keys are absent.
            IsDebugMode = ini.ReadString("Settings", "IsDebugMode", "0") == "1";
            AlohaND6Port = ini.ReadString("Settings", "AlohaND6Port", "");
            // The key is ShowIncomingMode rather than the property name, and SaveSettings writes
            // the same key, so the two must be changed together.
            IsNumberDisplaySupported = ini.ReadString("Settings", "ShowIncomingMode", "0") == "1";
            IsNumberBlockMode = ini.ReadString("Settings", "IsNumberBlockMode", "0") == "1";
            IsShowIncomingSimple = ini.ReadString("Settings", "IsShowIncomingSimple", "1") == "1";
            IsIncomingBlockNoDisp = ini.ReadString("Settings", "IsIncomingBlockNoDisp", "0") == "1";
            IsPlayIncomingSound = ini.ReadString("Settings", "IsPlayIncomingSound", "1") == "1";
            // Integers are kept as read with no range check, so a hand-edited file can put values
            // outside 0–1 here, outside 0–3 in FontSize, or outside clock ranges in the hour and
            // minute.
            PlayIncomingSoundMode = ini.ReadInteger("Settings", "PlayIncomingSoundMode", 0);
            IncomingSoundFileName = ini.ReadString("Settings", "IncomingSoundFileName", "");
            IsAutoSetAlohaTime = ini.ReadString("Settings", "IsAutoSetAlohaTime", "0") == "1";
            ExecSetAlohaTimeHour = ini.ReadInteger("Settings", "ExecSetAlohaTimeHour", 10);
            ExecSetAlohaTimeMinute = ini.ReadInteger("Settings", "ExecSetAlohaTimeMinute", 0);
            IsIncomingCommandExecuting = ini.ReadString("Settings", "IsIncomingCommandExecuting", "1") == "1";
            FontSize = ini.ReadInteger("Settings", "FontSize", 1);
            Memo1Name = ini.ReadString("Settings", "Memo1Name", "メモ１");
            Memo2Name = ini.ReadString("Settings", "Memo2Name", "メモ２");
            Memo3Name = ini.ReadString("Settings", "Memo3Name", "メモ３");
            Memo4Name = ini.ReadString("Settings", "Memo4Name", "メモ４");
            Memo5Name = ini.ReadString("Settings", "Memo5Name", "メモ５");
            IsAutoRun = ini.ReadString("Settings", "IsAutoRun", "0") == "1";

            // The simulator entry is one "host,port" string. "localhost,9501" gives SimHost
            // "localhost" and SimPort 9501, and "myhost, 9600" gives "myhost" and 9600 because
            // int.TryParse accepts the space. A value with no comma splits into one part and falls
            // back to localhost and 9501. "myhost,abc" keeps "myhost" but falls back to port 9501,
            // and any parts after the second are ignored.
            var sim = ini.ReadString("Settings.Simulators", "TEST", "localhost,9501");
            var sims = sim.Split(',');
            if (sims.Length < 2)
            {
                SimHost = "localhost";
                SimPort = 9501;
            }
            else
            {
                SimHost = sims[0].Trim();
                int port;
                if (int.TryParse(sims[1], out port))
                    SimPort = port;
                else
                {
                    SimPort = 9501;
                }
            }

        }

        /// <summary>
        /// Writes only the Settings section. IsDebugMode and the Settings.Simulators entry are read
        /// by Load but not written here, so changes to IsDebugMode, SimHost or SimPort on an
        /// instance last only for the running process.
        /// </summary>
        public void SaveSettings()
        {
            var ini = new IniFile(m_iniFileName);
            ini.WriteString("Settings", "AlohaND6Port", this.AlohaND6Port);
            ini.WriteString("Settings", "ShowIncomingMode", IsNumberDisplaySupported ? "1" : "0");
            ini.WriteString("Settings", "IsNumberBlockMode", IsNumberBlockMode ? "1" : "0");
            ini.WriteString("Settings", "IsShowIncomingSimple", IsShowIncomingSimple ? "1" : "0");
            ini.WriteString("Settings", "IsIncomingBlockNoDisp", IsIncomingBlockNoDisp ? "1" : "0");
            ini.WriteString("Settings", "IsPlayIncomingSound", IsPlayIncomingSound ? "1" : "0");
            ini.WriteInteger("Settings", "PlayIncomingSoundMode", PlayIncomingSoundMode);
            ini.WriteString("Settings", "IncomingSoundFileName", IncomingSoundFileName);
            ini.WriteString("Settings", "IsAutoSetAlohaTime", IsAutoSetAlohaTime ? "1" : "0");
            ini.WriteInteger("Settings", "ExecSetAlohaTimeHour", ExecSetAlohaTimeHour);
            ini.WriteInteger("Settings", "ExecSetAlohaTimeMinute", ExecSetAlohaTimeMinute);
            ini.WriteString("Settings", "IsIncomingCommandExecuting", IsIncomingCommandExecuting ? "1" : "0");
            ini.WriteInteger("Settings", "FontSize", FontSize);
            ini.WriteString("Settings", "Memo1Name", Memo1Name);
            ini.WriteString("Settings", "Memo2Name", Memo2Name);
            ini.WriteString("Settings", "Memo3Name", Memo3Name);
            ini.WriteString("Settings", "Memo4Name", Memo4Name);
            ini.WriteString("Settings", "Memo5Name", Memo5Name);
            ini.WriteString("Settings", "IsAutoRun", IsAutoRun ? "1" : "0");
        }
        #endregion


    }

    /// <summary>
    /// Each form has one key under the Bounds section. Every form except FormBlocNumbNumberListEdit
    /// also has a second key, ending in Maximized, under the Maximized section.
    /// </summary>
    public class WindowsPosSize
    {
        private const string INI_FILENAME = "HelloAloha3-bounds.ini";
        /// <summary>
        /// Bounds are saved as "x,y,width,height", so "100,50,800,600" becomes Rectangle(100, 50,
        /// 800, 600). The "" fallback, or any value without exactly four integer parts such as
        /// "100,50,800", returns an all-zero Rectangle. Rectangle.IsEmpty reports that as true, so
        /// callers can tell that no bounds were saved.
        /// </summary>
        static Rectangle LoadWindowBounds(string key)
        {
            var fileName = Util.GetFullPath(INI_FILENAME);

            var ini = new IniFile(fileName);
            var sBounds = ini.ReadString("Bounds", key, "");
            var s = sBounds.Split(',');
            int x, y, w, h;
            if (s.Length == 4
                && int.TryParse(s[0], out x)
                && int.TryParse(s[1], out y)
                && int.TryParse(s[2], out w)
                && int.TryParse(s[3], out h))
                return new Rectangle(x, y, w, h);
            else
                return new Rectangle(0, 0, 0, 0);
        }
        /// <summary>
        /// The "0" fallback means a form with no stored entry is not maximized; only exactly "1"
        /// returns true.
        /// </summary>
        static bool LoadWindowMaximized(string key)
        {
            var fileName = Util.GetFullPath(INI_FILENAME);

            var ini = new IniFile(fileName);
            var s = ini.ReadString("Maximized", key, "0");
            return s == "1";
        }

        static void SaveWindowBounds(string key, Rectangle bounds)
        {
            var fileName = Util.GetFullPath(INI_FILENAME);

            // Creates an empty file when none exists, before IniFile writes to it. Any error from
            // this step is swallowed, and the write below still runs.
            try { if (!System.IO.File.Exists(fileName)) System.IO.File.WriteAllText(fileName, ""); }
            catch { }

            var ini = new IniFile(fileName);
            // The order X, Y, Width, Height must match the parsing in LoadWindowBounds.
            var sBounds = string.Format("{0},{1},{2},{3}", bounds.X, bounds.Y, bounds.Width, bounds.Height);
            ini.WriteString("Bounds", key, sBounds);
        }
        static void SaveWindowMaximized(string key, bool isMax)
        {
            var fileName = Util.GetFullPath(INI_FILENAME);

            try { if (!System.IO.File.Exists(fileName)) System.IO.File.WriteAllText(fileName, ""); }
            catch { }

            var ini = new IniFile(fileName);
            ini.WriteString("Maximized", key, isMax ? "1" : "0");
        }

        /// <summary>
        /// Each get reads the file and each set writes it. A caller that reads a property twice
        /// touches the disk twice and sees any edits made in between.
        /// </summary>
        public static Rectangle FormAlohaMemory
        {
            get
            {
                return LoadWindowBounds("FormAlohaMemory");
            }
            set
            {
                SaveWindowBounds("FormAlohaMemory", value);
            }
        }
        public static bool FormAlohaMemoryMaximized
        {
            get
            {
                return LoadWindowMaximized("FormAlohaMemoryMaximized");
            }
            set
            {
                SaveWindowMaximized("FormAlohaMemoryMaximized", value);
            }
        }
        public static Rectangle FormBlocNumbNumberListEdit
        {
            get
            {
                return LoadWindowBounds("FormBlocNumbNumberListEdit");
            }
            set
            {
                SaveWindowBounds("FormBlocNumbNumberListEdit", value);
            }
        }
        public static Rectangle FormHistory
        {
            get
            {
                return LoadWindowBounds("FormHistory");
            }
            set
            {
                SaveWindowBounds("FormHistory", value);
            }
        }

        public static bool FormHistoryMaximized
        {
            get
            {
                return LoadWindowMaximized("FormHistoryMaximized");
            }
            set
            {
                SaveWindowMaximized("FormHistoryMaximized", value);
            }
        }

        public static Rectangle FormPhoneNumberEdit
        {
            get
            {
                return LoadWindowBounds("FormPhoneNumberEdit");
            }
            set
            {
                SaveWindowBounds("FormPhoneNumberEdit", value);
            }
        }
        public static bool FormPhoneNumberEditMaximized
        {
            get
            {
                return LoadWindowMaximized("FormPhoneNumberEditMaximized");
            }
            set
            {
                SaveWindowMaximized("FormPhoneNumberEditMaximized", value);
            }
        }
        public static Rectangle FormPhoneNumberList
        {
            get
            {
                return LoadWindowBounds("FormPhoneNumberList");
            }
            set
            {
                SaveWindowBounds("FormPhoneNumberList", value);
            }
        }
        public static bool FormPhoneNumberListMaximized
        {
            get
            {
                return LoadWindowMaximized("FormPhoneNumberListMaximized");
            }
            set
            {
                SaveWindowMaximized("FormPhoneNumberListMaximized", value);
            }
        }
    }

}
