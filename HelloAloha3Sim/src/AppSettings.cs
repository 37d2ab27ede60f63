/*
 * Keeps one simulator port's settings in an INI file, under a section named after the bound port
 * name. The constructor builds fixed-size lists of 30 call-memory slots and 30 BLOC and NUMB
 * numbers, then calls Load, which fills them by index from that section. SaveMemoryList and
 * SaveBlocNumb each write back only their own keys, and both create an empty file first if none
 * exists. Default lazily builds one shared instance bound to AttachPortName, or "TEST" if that is
 * null, so AttachPortName must be set before Default is first read. Clone makes a deep copy
 * through a BinaryFormatter round trip, which is why both classes are marked Serializable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using HelloAloha3.Common;

namespace HelloAloha3Sim
{
    /// <summary>
    /// Holds one received-call record: when the call came in, the calling number, a second time,
    /// and a 0/1 flag. The times are "yyyy/MM/dd HH:mm" text, "" for an empty slot.
    /// </summary>
    [Serializable()]
    public class ND6MemoryData
    {
        private string m_incomingTime = "";
        private string m_number = "";
        private string m_time = "";
        /// <summary>
        /// Load accepts only 0 or 1 here, and resets the slot to 0 along with the other fields when
        /// the value is invalid.
        /// </summary>
        private int m_ofUr;

        public string IncomingTime
        {
            get {
                return m_incomingTime;
            }
            set {
                m_incomingTime = value;
            }
        }
        public string Number
        {
            get {
                return m_number;
            }
            set {
                m_number = value;
            }
        }
        public string Time
        {
            get {
                return m_time;
            }
            set {
                m_time = value;
            }
        }
        public int OfUr
        {
            get {
                return m_ofUr;
            }
            set {
                m_ofUr = value;
            }
        }
    }
    
    // シリアライズ可能なすべてのオブジェクトで SerializableAttribute 属性が設定されます
    [Serializable()]
    public class AppSettings 
    {
        private const string INI_FILENAME = "simulator3.ini";
        /// <summary>
        /// These counts fix the list sizes that Load and the Save methods index from 0 to count-1,
        /// with INI keys from 1 to count. A list replaced through a setter must keep at least this
        /// many entries.
        /// </summary>
        public const int ND6_MEMORY_COUNT = 30;
        public const int ND6_BLOC_NUMB_NUMBERS_MAX_COUNT = 30;

        // 設定項目
        private string m_iniFileName;
        private string m_bindPortName;

        // 起動時に指定されたポート名
        private static string m_attachPortName;
        private string m_listenAddr;
        private int m_listenPort;
        private List<ND6MemoryData> m_memoryList;

        private bool m_isTypeOn = false;
        private bool m_isBloc = false;
        private List<string> m_blocNumberList;
        private List<string> m_numbNumberList;

        public static string AttachPortName
        {
            get { return m_attachPortName; }
            set { m_attachPortName = value; }
        }

        // シングルトンインスタンス
        public static AppSettings Default {
            // The port name is captured only on first access, so changing AttachPortName
            // afterwards does not affect the existing instance.
            get {
                if (_defaultInstance == null) {
                    _defaultInstance = new AppSettings(AttachPortName != null ? AttachPortName : "TEST");
                }
                return _defaultInstance;
            }
        }

        public string ListenAddr
        {
            get { return m_listenAddr; }
            set { m_listenAddr = value; }
        }
        public int ListenPort
        {
            get { return m_listenPort; }
            set { m_listenPort = value; }
        }
        public List<ND6MemoryData> MemoryList
        {
            get { return m_memoryList; }
            set { m_memoryList = value; }
        }
        public bool IsTypeOn
        {
            get { return m_isTypeOn; }
            set { m_isTypeOn = value; }
        }
        public bool IsBloc
        {
            get { return m_isBloc; }
            set { m_isBloc = value; }
        }

        public List<string> BlocNumberList
        {
            get { return m_blocNumberList; }
            set { m_blocNumberList = value; }
        }
        public List<string> NumbNumberList
        {
            get { return m_numbNumberList; }
            set { m_numbNumberList = value; }
        }

        /// <summary>
        /// The lists are pre-filled so that Load can assign by index, and the Load call means
        /// constructing an instance reads the file.
        /// </summary>
        public AppSettings(string bindPortName)
        {
            m_bindPortName = bindPortName;

            m_iniFileName = Util.GetFullPath(INI_FILENAME);
            m_memoryList = new List<ND6MemoryData>();
            for (int i = 0; i < ND6_MEMORY_COUNT; ++i) {
                m_memoryList.Add(new ND6MemoryData());
            }
            m_blocNumberList = new List<string>();
            m_numbNumberList = new List<string>();
            for (int i = 0; i < ND6_BLOC_NUMB_NUMBERS_MAX_COUNT; ++i) {
                m_blocNumberList.Add("");
                m_numbNumberList.Add("");
            }

            Load();
        }

        // ディープ コピーを実現.
        public AppSettings Clone()
        {
            // Serializing and then deserializing gives a copy whose lists and ND6MemoryData
            // objects are separate from this instance, so editing the clone leaves this one
            // unchanged.
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, this);

            //逆シリアル化して新しいオブジェクトに復元する
            byte[] bs = stream.ToArray();
            stream = new MemoryStream(bs);

            return (AppSettings)formatter.Deserialize(stream);
        }

        public void Load()
        {
            var inifile = new IniFile(m_iniFileName);

            string bindInfo = inifile.ReadString(m_bindPortName, "Listen", "");
            string[] bindInfos = bindInfo.Split(',');
            if (bindInfos.Length >= 2) {
                ListenAddr = bindInfos[0].Trim();
                int listenPort;
                if (int.TryParse(bindInfos[1], out listenPort)) ListenPort = listenPort;
                else ListenPort = 9501;
            }
            else
            {
                ListenAddr = "localhost";
                ListenPort = 9501;
            }

            for (int i = 0; i < ND6_MEMORY_COUNT; ++i) {
                // Slot i is stored under key "i+1", so the keys run from "1" to "30".
                string key = (i+1).ToString();
                string keyValue = inifile.ReadString(m_bindPortName, key, "");
                string[] init = keyValue.Split(',');
                ND6MemoryData memory = MemoryList[i];

                // Fields past the fourth are ignored. The two times are stored as read, without
                // trimming or reformatting, once DateTime.TryParse accepts them.
                if(init.Length >= 4) {
                    bool isErr = false;
                    DateTime time;
                    if(DateTime.TryParse(init[0], out time)) memory.IncomingTime = init[0];
                    else isErr = true;

                    memory.Number = init[1].Trim();

                    if (DateTime.TryParse(init[2], out time)) memory.Time = init[2];
                    else isErr = true;

                    int ofUr;
                    if (int.TryParse(init[3], out ofUr) && ((ofUr == 0) || (ofUr == 1))) memory.OfUr = ofUr;
                    else isErr = true;

                    // One bad field clears the whole slot rather than keeping the fields that
                    // parsed, so a slot is either complete or empty.
                    if (isErr) {
                        memory.IncomingTime = "";
                        memory.Number = "";
                        memory.Time = "";
                        memory.OfUr = 0;
                    }
                }
                else {
                    memory.IncomingTime = "";
                    memory.Number = "";
                    memory.Time = "";
                    memory.OfUr = 0;
                }
            }

            // A mode of "0" or a missing key means BLOC. Any other value, not only "1", selects
            // NUMB. SaveBlocNumb writes the same mapping in reverse.
            IsBloc = (inifile.ReadString(m_bindPortName, "BLOC_NUMB_Mode", "0") == "0");
            // Only the exact text "1" turns TYPE on. Missing or other values leave it off.
            IsTypeOn = (inifile.ReadString(m_bindPortName, "TYPE", "0") == "1");
            for (int i = 0; i < ND6_BLOC_NUMB_NUMBERS_MAX_COUNT; i++) {
                string key = (i + 1).ToString();
                BlocNumberList[i] = inifile.ReadString(m_bindPortName, "BLOC_"+key, "");
                NumbNumberList[i] = inifile.ReadString(m_bindPortName, "NUMB_" + key, "");
            }
        }

        public void SaveMemoryList()
        {
            // This makes sure the file exists before IniFile is opened on it. The same step
            // appears in SaveBlocNumb.
            if (!File.Exists(m_iniFileName)) File.WriteAllText(m_iniFileName, "");
            var inifile = new IniFile(m_iniFileName);

            for (int i = 0; i < ND6_MEMORY_COUNT; ++i ) {
                int key = i + 1;
                var memory = MemoryList[i];

                // An empty IncomingTime marks an unused slot, which is written as an empty value
                // so that Load clears it on the next read. A filled slot is written in the same
                // four-field order that Load parses.
                if (memory.IncomingTime != "") {
                    string writeVal = memory.IncomingTime + "," + memory.Number + "," + memory.Time + "," + memory.OfUr.ToString();
                    inifile.WriteString(m_bindPortName, key.ToString(), writeVal);
                }
                else inifile.WriteString(m_bindPortName, key.ToString(), "");
            }
        }

        public void SaveBlocNumb()
        {
            if (!File.Exists(m_iniFileName)) File.WriteAllText(m_iniFileName, "");
            var inifile = new IniFile(m_iniFileName);
            // true is written as "0" and false as "1", matching the comparison in Load.
            inifile.WriteString(m_bindPortName, "BLOC_NUMB_Mode", IsBloc ? "0" : "1");
            inifile.WriteString(m_bindPortName, "TYPE", IsTypeOn ? "1" : "0");

            // All 30 BLOC_n and NUMB_n keys are rewritten, including empty ones, so entries
            // cleared in memory are also cleared in the file.
            for (int i = 0; i < ND6_BLOC_NUMB_NUMBERS_MAX_COUNT; i++) {
                int key = i + 1;
                inifile.WriteString(m_bindPortName, "BLOC_" + key.ToString(), BlocNumberList[i]);
                inifile.WriteString(m_bindPortName, "NUMB_" + key.ToString(), NumbNumberList[i]);
            }
        }

        /// <summary>
        /// This is the backing field for Default. It stays null until the first read of Default.
        /// </summary>
        static AppSettings _defaultInstance = null;
    }
}
