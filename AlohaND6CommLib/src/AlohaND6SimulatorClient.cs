/*
 * Connects to the Aloha ND6 simulator over TCP and offers the same request calls as the serial
 * link, through IAlohaND6Link. Open connects and starts a background receive thread. Each request
 * method goes through Request, which writes one UTF-8 text line and then polls m_lastResponses
 * until the receive thread stores a reply of the expected type or the timeout passes. The receive
 * thread reads length-prefixed BinaryFormatter objects, raises AlohaGroupEvent for group events
 * and stores everything else by its runtime type. Close or a failed read ends the thread and
 * raises Closed, and m_terminated tells the two cases apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;

namespace AlohaND6CommLib
{
    /// <summary>
    /// アロハND6シミュレータ(TCP)への接続。AlohaND6Comm と同じ名前・待ち時間で要求を送る。
    /// 要求は1行のテキスト、応答とイベントは 4バイト(リトルエンディアン)の長さ＋BinaryFormatter のオブジェクト。
    /// </summary>
    public class AlohaND6SimulatorClient : IAlohaND6Link
    {
        #region [ private parameter ]
        private string m_host;
        private int m_port;
        private TcpClient m_client = null;
        private NetworkStream m_stream = null;
        private Thread m_thread = null;
        /// <summary>
        /// True only between a successful Open and either Close or a lost connection; CheckActive
        /// gates every request on it.
        /// </summary>
        private bool m_active = false;
        /// <summary>
        /// Set by Close before the socket is closed, so the receive thread's resulting read error
        /// is treated as a requested stop and does not raise an error Closed.
        /// </summary>
        private bool m_terminated = false;

        /// <summary>
        /// 種類ごとの最新の応答
        /// </summary>
        private Dictionary<Type, object> m_lastResponses = new Dictionary<Type, object>();
        #endregion

        #region [ event ]
        public event AlohaND6Comm.ClosedEventHandler Closed;
        public event AlohaND6Comm.GroupEventHandler AlohaGroupEvent;
        #endregion

        public AlohaND6SimulatorClient(string host, int port)
        {
            m_host = host;
            m_port = port;
        }

        public bool Active
        {
            get { return m_active; }
        }

        #region [ open / close ]
        public void Open()
        {
            if (m_active) return;
            try
            {
                // The TcpClient constructor connects synchronously, so Open blocks until the
                // connection succeeds or fails; a failure is wrapped as CannouOpen with the host
                // and port in the message.
                m_client = new TcpClient(m_host, m_port);
                m_stream = m_client.GetStream();
            }
            catch (Exception ex)
            {
                m_client = null;
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.CannouOpen,
                    string.Format("シミュレータ {0}:{1} に接続できません。", m_host, m_port), ex);
            }
            // Replies left over from a previous connection are dropped before the new receive
            // thread can add any.
            lock (m_lastResponses) m_lastResponses.Clear();
            m_active = true;
            m_terminated = false;
            m_thread = new Thread(this.DoThreadProc);
            // A background thread does not keep the process alive if Close is never called.
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void Close()
        {
            if (!m_active) return;
            // The flag is set before the socket is closed so the receive thread, woken by the
            // closing socket, skips its error-close path.
            m_terminated = true;
            m_active = false;
            m_client.Close();
            // Close may run on the receive thread itself, for example from an AlohaGroupEvent
            // handler, and joining it there would wait on itself; otherwise it waits up to 3000
            // ms.
            if (m_thread != Thread.CurrentThread) m_thread.Join(3000);
            m_thread = null;

            ClosedEventArgs e = new ClosedEventArgs();
            e.IsErrorClosed = false;
            if (Closed != null) Closed(this, e);
        }
        #endregion

        #region [ requests ]
        public string CheckCon(int timeout = 150)
        {
            // The simulator's check_con reply is returned as its Code string, not as the packet.
            return Request<AlohaND6CheckConPacket>("check_con", timeout, "接続状況確認タイムアウト").Code;
        }

        public AlohaND6GetTypeAndBlocNumbModePacket GetTypeAndBlocNumbMode(int timeout = 500)
        {
            return Request<AlohaND6GetTypeAndBlocNumbModePacket>("setup", timeout, "アロハ設定状況取得タイムアウト");
        }

        public bool SetType(bool isTypeOn, int timeout = 500)
        {
            return Request<AlohaND6OkNgResPacket>("set_type " + (isTypeOn ? 1 : 0), timeout, "タイプ設定タイムアウト").IsOk;
        }

        public bool SetBlocNumbMode(bool isBloc, int timeout = 500)
        {
            return Request<AlohaND6OkNgResPacket>("set_bloc_numb_mode " + (isBloc ? 1 : 0), timeout, "着信拒否/許可設定タイムアウト").IsOk;
        }

        public bool SetBlocNumbNumbers(bool isBloc, string numbers, int timeout = 1000)
        {
            // The numbers string is sent as given after the mode digit and a comma, for example
            // "set_bloc_numb_numbers 1,123/456".
            return Request<AlohaND6OkNgResPacket>("set_bloc_numb_numbers " + (isBloc ? 1 : 0) + "," + numbers, timeout, "番号群設定タイムアウト").IsOk;
        }

        public bool SetBlocNumbNumbers2(bool isBloc, List<string> numberList, int timeout = 1000)
        {
            // The copy leaves the caller's list unchanged while it is padded to exactly 30 entries
            // with empty strings; GetRange then keeps only the first 30 if more were given.
            List<string> numberList2 = new List<string>(numberList);
            for (int i = numberList2.Count; i < 30; i++)
                numberList2.Add("");
            // Each entry is trimmed and joined with "/": ["123 ", "456"] becomes "123/456"
            // followed by 28 more "/" separators for the empty slots.
            return SetBlocNumbNumbers(isBloc, string.Join("/", numberList2.GetRange(0, 30).ConvertAll(s => s.Trim())), timeout);
        }

        public List<string> GetBlocNumbNumbers2(bool isBloc, int timeout = 2000 * 6)
        {
            // The long default of 12000 ms matches the interface default for this call; the
            // packet's Parse turns the reply into the number list.
            return Request<AlohaND6BlocNumbNumbersPacket>("get_bloc_numb_numbers " + (isBloc ? 1 : 0), timeout, "番号群取得タイムアウト").Parse();
        }

        public AlohaND6ReadMemoryExtPacket ReadMemoryExt(int addr, int timeout = 500)
        {
            return Request<AlohaND6ReadMemoryExtPacket>("read " + addr, timeout, "メモリ読み込みタイムアウト");
        }

        /// <summary>
        /// シミュレータには時計がないので送らない
        /// </summary>
        public void SetAlohaTime(DateTime time, int timeout = 500)
        {
            // Nothing is sent, but the call still throws NotYetOpen when the link is not open,
            // like the other requests.
            CheckActive();
        }

        /// <summary>
        /// 発着信トランザクションはシミュレータが終わらせるので、ここで消すものはない
        /// </summary>
        public void ClearIncomingTransaction()
        {
        }
        #endregion

        #region [ private method ]
        private void CheckActive()
        {
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen,
                    "ポートがオープンしていません。");
        }

        /// <summary>
        /// 前回の応答を消して要求を送り、同じ種類の応答を待つ
        /// </summary>
        private T Request<T>(string request, int timeout, string timeoutMessage) where T : class
        {
            CheckActive();
            // Removing any stored reply of this type first means the loop below only returns a
            // reply that arrived after this request was written.
            lock (m_lastResponses) m_lastResponses.Remove(typeof(T));
            try
            {
                // Requests are newline-terminated UTF-8 text, one command per line.
                byte[] buf = Encoding.UTF8.GetBytes(request + "\n");
                m_stream.Write(buf, 0, buf.Length);
            }
            catch (Exception ex)
            {
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError, request + " 送信エラー", ex);
            }

            // The deadline is computed on TickCount and compared by subtraction, which stays
            // correct when TickCount wraps past int.MaxValue; with timeout 500 and TickCount 1000,
            // replies are polled every 10 ms until TickCount reaches 1500.
            int t = Environment.TickCount + timeout;
            while (true)
            {
                lock (m_lastResponses)
                {
                    object res;
                    // The key is the reply object's exact runtime type, so the wait ends only when
                    // the receive thread has stored an object whose type equals T.
                    if (m_lastResponses.TryGetValue(typeof(T), out res)) return (T)res;
                }
                if (Environment.TickCount - t >= 0) break;
                Thread.Sleep(10);
            }
            // The timeout message passed by the caller becomes the exception text, so each request
            // reports its own timeout.
            throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, timeoutMessage);
        }

        private static void ReadExactly(Stream stream, byte[] buf)
        {
            int offset = 0;
            while (offset < buf.Length)
            {
                // Stream.Read may return fewer bytes than asked, so reading continues from the
                // current offset until the buffer is full.
                int n = stream.Read(buf, offset, buf.Length - offset);
                // A read of zero bytes means the peer closed the connection; the exception ends
                // the receive loop.
                if (n <= 0) throw new EndOfStreamException();
                offset += n;
            }
        }

        /// <summary>
        /// 受信スレッド：応答は種類ごとに保持し、GroupEventArgs は AlohaGroupEvent で通知する
        /// </summary>
        private void DoThreadProc()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                byte[] header = new byte[4];
                while (!m_terminated)
                {
                    ReadExactly(m_stream, header);
                    // The 4-byte header gives the body length in bytes, and the body is read in
                    // full before it is deserialized.
                    byte[] body = new byte[BitConverter.ToInt32(header, 0)];
                    ReadExactly(m_stream, body);
                    object obj = formatter.Deserialize(new MemoryStream(body));

                    if (obj is GroupEventArgs)
                    {
                        // The event is raised on this receive thread, so handlers that touch UI
                        // must marshal to their own thread.
                        if (AlohaGroupEvent != null) AlohaGroupEvent(this, (GroupEventArgs)obj);
                    }
                    else
                    {
                        // Any non-event object is stored as the latest reply of its type for a
                        // waiting Request to pick up.
                        lock (m_lastResponses) m_lastResponses[obj.GetType()] = obj;
                    }
                }
            }
            catch
            {
            }

            // 要求された終了でなければ、通信断として Closed を通知する
            if (!m_terminated)
            {
                // The link is marked inactive before Closed is raised, so a Close call from a
                // handler returns at once instead of closing twice.
                m_active = false;
                m_client.Close();
                ClosedEventArgs e = new ClosedEventArgs();
                e.IsErrorClosed = true;
                if (Closed != null) Closed(this, e);
            }
        }
        #endregion
    }
}
