// Stand-in for the ND6 call-blocking device, written from AlohaND6Comm's own senders and parser.
// It is not the device: it talks its serial frames over one end of a socat pty pair and keeps
// its own state (number display type, block or allow mode, both 30-number lists, management
// code, clock, 30-slot call memory), answering each request from that state.
// Commands on standard input: call NUMBER, offhook, onhook, unanswered, state, quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace ND6Device
{
    public class ND6Device
    {
        const byte STX = 0x02, ETX = 0x03;

        public class MemoryRecord
        {
            public DateTime IncomingTime;
            public string Number;
            public DateTime HookTime;
            public string Code; // OF 応答 / UR 未応答
        }

        #region 状態
        public bool IsTypeOn { get; private set; }
        public bool IsBloc { get; private set; } = true;
        public List<string> BlocNumbers { get; } = new List<string>(new string[30]).ConvertAll(s => "");
        public List<string> NumbNumbers { get; } = new List<string>(new string[30]).ConvertAll(s => "");
        public string KanriCode { get; private set; } = "".PadRight(16);
        /// <summary>
        /// 本体の時計（PCの時刻との差）
        /// </summary>
        private TimeSpan m_clockOffset = TimeSpan.Zero;
        /// <summary>
        /// 着信メモリ（新しいものが先頭、最大30件）
        /// </summary>
        public List<MemoryRecord> Memory { get; } = new List<MemoryRecord>();
        /// <summary>
        /// 応答しない（要求を読み捨てる）
        /// </summary>
        public bool IsSilent { get; set; }
        #endregion

        /// <summary>
        /// 読み込み用と書き込み用で別のストリーム（Mono の FileStream は読み書きで1つのバッファを共有し、
        /// 読んだ要求を応答の前に書き戻してしまうため）
        /// </summary>
        private Stream m_port;
        private Stream m_portOut;
        private MemoryRecord m_call = null;
        private Thread m_thread;
        public TextWriter Log { get; set; } = TextWriter.Null;

        public DateTime Now
        {
            get { return DateTime.Now + m_clockOffset; }
        }

        public ND6Device(string portPath)
        {
            m_port = new FileStream(portPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            m_portOut = new FileStream(portPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        }

        public void Start()
        {
            m_thread = new Thread(ReadLoop);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void Stop()
        {
            m_port.Dispose();
            m_portOut.Dispose();
        }

        #region 着信の操作
        public void Call(string number)
        {
            m_call = new MemoryRecord { IncomingTime = Now, Number = number };
            Send(FormatTime(m_call.IncomingTime) + number.PadRight(20).Substring(0, 20));
        }

        public void OffHook() { Hook("OF"); }
        public void OnHook() { Hook("ON"); }
        public void Unanswered() { Hook("UR"); }

        /// <summary>
        /// 受話器・未応答のイベントを送り、応答と未応答はメモリに記録する
        /// </summary>
        private void Hook(string code)
        {
            DateTime now = Now;
            Send(FormatTime(now) + code);
            if (m_call != null && code != "ON")
            {
                m_call.HookTime = now;
                m_call.Code = code;
                lock (Memory)
                {
                    Memory.Insert(0, m_call);
                    if (Memory.Count > 30) Memory.RemoveAt(30);
                }
            }
            if (code != "OF") m_call = null;
        }
        #endregion

        #region 電文
        private static string FormatTime(DateTime t)
        {
            return t.ToString("MMdd") + (int)t.DayOfWeek + t.ToString("HHmm");
        }

        private void Send(string body)
        {
            byte[] frame = new byte[body.Length + 2];
            frame[0] = STX;
            Encoding.ASCII.GetBytes(body, 0, body.Length, frame, 1);
            frame[frame.Length - 1] = ETX;
            lock (m_portOut)
            {
                m_portOut.Write(frame, 0, frame.Length);
                m_portOut.Flush();
            }
            Log.WriteLine("> " + body);
        }

        private void ReadLoop()
        {
            StringBuilder frame = null;
            try
            {
                int b;
                while ((b = m_port.ReadByte()) >= 0)
                {
                    if (b == STX) frame = new StringBuilder();
                    else if (b == ETX && frame != null)
                    {
                        string request = frame.ToString();
                        frame = null;
                        Log.WriteLine("< " + request);
                        if (!IsSilent) Answer(request);
                    }
                    else if (frame != null) frame.Append((char)b);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLine("port closed: " + ex.Message);
            }
        }

        /// <summary>
        /// 要求に本体の状態から答える
        /// </summary>
        private void Answer(string request)
        {
            if (request == "CON") Send("ALOHA");
            else if (request == "SETUP") Send((IsTypeOn ? "ON" : "OFF") + (IsBloc ? "BLOC" : "NUMB"));
            else if (request == "ON" || request == "OFF") { IsTypeOn = request == "ON"; Send("OK"); }
            else if (request == "BLOC" || request == "NUMB") { IsBloc = request == "BLOC"; Send("OK"); }
            else if (request.StartsWith("BLOC") || request.StartsWith("NUMB")) Send(SetNumbers(request.StartsWith("BLOC") ? BlocNumbers : NumbNumbers, request.Substring(4)) ? "OK" : "NG");
            else if (request == "BL") Send(string.Join("/", BlocNumbers));
            else if (request == "NU") Send(string.Join("/", NumbNumbers));
            else if (request.StartsWith("MT")) SendMemory(request.Substring(2));
            else if (request == "N") Send(KanriCode);
            else if (request.StartsWith("USNR") && request.Length == 20) KanriCode = request.Substring(4);
            else if (request.StartsWith("C") && request.Length == 13) SetClock(request.Substring(1));
            else Send("NG");
        }

        private static bool SetNumbers(List<string> list, string numbers)
        {
            string[] items = numbers.Split('/');
            if (items.Length != 30) return false;
            foreach (string item in items)
                if (item.Length > 20) return false;
            for (int i = 0; i < 30; i++) list[i] = items[i];
            return true;
        }

        private void SendMemory(string slot)
        {
            int n;
            if (!int.TryParse(slot, out n) || n < 1 || n > 30)
            {
                Send("NG");
                return;
            }
            MemoryRecord rec = null;
            lock (Memory) if (n <= Memory.Count) rec = Memory[n - 1];
            if (rec == null)
                Send("999999999" + "".PadRight(20) + "999999999" + "  ");
            else
                Send(FormatTime(rec.IncomingTime) + rec.Number.PadRight(20).Substring(0, 20) + FormatTime(rec.HookTime) + rec.Code);
        }

        private void SetClock(string yyyyMMddHHmm)
        {
            DateTime t;
            if (DateTime.TryParseExact(yyyyMMddHHmm, "yyyyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out t))
                m_clockOffset = t - DateTime.Now;
        }
        #endregion

        #region コマンド
        /// <summary>
        /// 引数：デバイス側のポート（socat の pty）。標準入力のコマンドで着信などを送る。
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: ND6Device.exe PORT   (commands: call NUMBER, offhook, onhook, unanswered, state, quit)");
                return 2;
            }
            ND6Device device = new ND6Device(args[0]);
            device.Log = Console.Out;
            device.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                switch (words[0])
                {
                    case "call": device.Call(words.Length > 1 ? words[1].Trim() : ""); break;
                    case "offhook": device.OffHook(); break;
                    case "onhook": device.OnHook(); break;
                    case "unanswered": device.Unanswered(); break;
                    case "state": device.PrintState(); break;
                    case "quit": return 0;
                    case "": break;
                    default: Console.WriteLine("? " + line); break;
                }
            }
            return 0;
        }

        private void PrintState()
        {
            Console.WriteLine("type {0}, mode {1}, code [{2}], clock {3:yyyy/MM/dd HH:mm}", IsTypeOn ? "ON" : "OFF", IsBloc ? "BLOC" : "NUMB", KanriCode, Now);
            Console.WriteLine("BLOC " + string.Join("/", BlocNumbers));
            Console.WriteLine("NUMB " + string.Join("/", NumbNumbers));
            lock (Memory)
                for (int i = 0; i < Memory.Count; i++)
                    Console.WriteLine("MT{0:00} {1:yyyy/MM/dd HH:mm} {2} {3:HH:mm} {4}", i + 1, Memory[i].IncomingTime, Memory[i].Number, Memory[i].HookTime, Memory[i].Code);
        }
        #endregion
    }
}
