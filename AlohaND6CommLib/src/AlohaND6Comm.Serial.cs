/*
 * Drives a serial-attached device. Open configures and opens the port, then starts a background
 * thread that polls it every 10 ms, splits the byte stream into STX…ETX frames and sorts each
 * frame into a typed packet by a slash or by its length. Hook and incoming-call frames are queued
 * and raised on that thread, both as AlohaEvent and as grouped call-transaction events. Reply
 * frames are stored in per-request fields. Each public request method clears its field, waits for
 * CTS, writes a frame, then polls the field until the thread fills it or the timeout passes. Close
 * stops the thread and disposes the port.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Text;

namespace AlohaND6CommLib
{
    /// <summary>
    /// アロハND6通信ライブラリ
    /// </summary>
    public partial class AlohaND6Comm : IDisposable
    {
        /// <summary>
        /// Shared log4net logger for the class. In this file it only records port-disposal failures
        /// in Close; all other diagnostics go through the Trace event.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 最新の発信通知トランザクションのID
        /// </summary>
        private static int s_lastTransIdCounter = 0;

        /// <summary>
        /// トレースイベントハンドラ
        /// </summary>
        public delegate void TraceEventHandler(object sender, TraceEventArgs e);

        /// <summary>
        /// オープン実行結果イベントハンドラ
        /// </summary>
        public delegate void OpenResultEventHandler(object sender, OpenResultEventArgs e);

        /// <summary>
        /// クローズ(COMポートオープン失敗を除く)
        /// </summary>
        public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

        /// <summary>
        /// アロハイベントハンドラ
        /// </summary>
        public delegate void AlohaEventHandler(object sender, AlohaEventArgs e);

        /// <summary>
        /// 発着信トランザクションハンドラ
        /// </summary>
        public delegate void GroupEventHandler(object sender, GroupEventArgs e);

        /// <summary>
        /// Becomes true only after the port has opened and the reader thread has been created. It
        /// is cleared by Close, and by the reader thread when it exits after an exception. Every
        /// request method checks it first and throws NotYetOpen when it is false.
        /// </summary>
        private bool m_active;
        /// <summary>
        /// アクティブ(Portを開いている状態)かどうかを取得／設定する
        /// </summary>
        public bool Active
        {
            get
            {
                return m_active;
            }
            set
            {
                // Setting true calls Open, so it can throw the same AlohaND6CommException. Setting
                // false calls Close, which does nothing when the instance is already closed.
                if (value)
                    Open();
                else
                    Close();
            }
        }

        /// <summary>
        /// Read by Open only when it builds the port, so a change made while open takes effect at
        /// the next Close and Open. It is also copied into every trace event, as an empty string
        /// when null.
        /// </summary>
        private string m_portName;
        /// <summary>
        /// Portを取得／設定する
        /// </summary>
        public string PortName
        {
            get
            {
                return m_portName;
            }
            set
            {
                m_portName = value;
            }
        }

        /// <summary>
        /// Created in Open. It is disposed and set to null in Close, or by the reader thread after
        /// a failure. Request methods and CheckReceiveData use it guarded only by the m_active
        /// check.
        /// </summary>
        private SerialPort m_serialPort = null;
        /// <summary>
        /// Reader thread running DoThreadProc; Close waits up to 3 seconds for it to finish.
        /// </summary>
        private Thread m_thread = null;
        /// <summary>
        /// Stop flag: Close sets it and the reader loop checks it on every pass. After the loop
        /// ends, a false value tells the thread that it stopped because of an exception rather than
        /// because of Close.
        /// </summary>
        private bool m_terminated = false;

        /// <summary>
        /// 受信バッファ
        /// </summary>
        private RingByteBuffer m_receiveBuffer = new RingByteBuffer(RingByteBuffer.DEFAULT_CAPACITY);

        /// <summary>
        /// イベントパケット
        /// </summary>
        private Queue<AlohaND6ReceivePacket> m_eventPackets = new Queue<AlohaND6ReceivePacket>();

        /// <summary>
        /// 最新のiメモリ読出し要求への応答パケット
        /// </summary>
        private AlohaND6ReadMemoryExtPacket m_lastReadMemoryExtPacket = null;
        /// <summary>
        /// 最新の管理コード取得要求への応答パケット
        /// </summary>
        private AlohaND6GetKanriCodePacket m_lastGetKanriCodePacket = null;
        /// <summary>
        /// 最新のOK/NG応答
        /// </summary>
        private AlohaND6OkNgResPacket m_lastOkNgResPacket = null;
        /// <summary>
        /// 最新のアロハ設定状況
        /// </summary>
        private AlohaND6GetTypeAndBlocNumbModePacket m_lastGetTypeAndBlocNumbModePacket = null;
        /// <summary>
        /// 最新の接続状況確認応答
        /// </summary>
        private AlohaND6CheckConPacket m_lastCheckConPacket = null;
        /// <summary>
        /// 最新の着信拒否／着信許可番号群応答
        /// </summary>
        private AlohaND6BlocNumbNumbersPacket m_lastGetBlocNumbNumbersPacket = null;

        /// <summary>
        /// 最新の発着信トランザクション情報
        /// </summary>
        private GroupEventArgs m_lastGroupEventArgs = new GroupEventArgs();

        void IDisposable.Dispose()
        {
            // Disposing is the same as Close: the thread is stopped, the port released, and Closed
            // raised if the instance was open.
            Close();
        }

        /// <summary>
        /// トレース
        /// </summary>
        public event TraceEventHandler Trace;
        /// <summary>
        /// オープン実行結果
        /// </summary>
        public event OpenResultEventHandler OpenResult;
        /// <summary>
        /// クローズ(COMポートオープン失敗を除く)
        /// </summary>
        public event ClosedEventHandler Closed;
        /// <summary>
        /// アロハイベント
        /// </summary>
        public event AlohaEventHandler AlohaEvent;
        /// <summary>
        /// 発着信トランザクションイベント
        /// </summary>
        public event GroupEventHandler AlohaGroupEvent;

        /// <summary>
        /// トレースを出力する
        /// </summary>
        /// <param name="logType">ログタイプ</param>
        /// <param name="message">メッセージ</param>
        /// <param name="ex">例外(あるいはnull)</param>
        private void OutputTrace(TraceLogType logType, string message, Exception ex = null)
        {
            // Nothing is built unless a Trace handler is attached. Any exception from building the
            // arguments or from the handler is swallowed, so tracing never interrupts the method
            // that called it.
            try
            {
                System.Diagnostics.StackFrame s;

                if (Trace != null)
                {
                    TraceEventArgs e = new TraceEventArgs();
                    e.LogType = logType;
                    e.Message = message;
                    e.OccurredException = ex;
                    // Frame 1 is the caller of OutputTrace, so the event reports the method that
                    // traced rather than OutputTrace itself. GetFileLineNumber gives 0 when no
                    // debug symbols are available.
                    s = new System.Diagnostics.StackFrame(1, true);
                    e.FileLineNumber = s.GetFileLineNumber();
                    e.MethodName = s.GetMethod().Name;
                    e.PortName = (PortName != null) ? PortName : "";

                    Trace(this, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Open
        /// </summary>
        public void Open()
        {
            // A second Open on an open instance only traces a warning and returns, leaving the
            // running thread and port as they are.
            if (m_active)
            {
                OutputTrace(TraceLogType.Warning, "既にオープンしています。");
                return;
            }

            // A null, empty or whitespace-only name fails here, before any buffer or transaction
            // state is reset.
            if (m_portName == null || m_portName.Trim() == "")
            {
                OutputTrace(TraceLogType.Warning, "COMポートが設定されていません。");
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.PortNameIsNotSpecified,
                    "COMポートが設定されていません。");
            }

            // Leftover bytes, queued events and an open call transaction from an earlier session
            // are discarded, so the new thread starts from an empty state.
            m_receiveBuffer.Clear();
            m_eventPackets.Clear();

            m_lastGroupEventArgs.Clear();

            m_serialPort = new SerialPort();
            m_serialPort.PortName = m_portName;
            // Fixed line settings: 9600 baud, 7 data bits, even parity, 1 stop bit, RTS/CTS
            // handshaking with DTR and RTS raised. The request methods also poll CtsHolding
            // themselves before each write.
            m_serialPort.BaudRate = 9600;
            m_serialPort.DataBits = 7;
            m_serialPort.StopBits = StopBits.One;
            m_serialPort.Parity = Parity.Even;
            m_serialPort.DtrEnable = true;
            m_serialPort.RtsEnable = true;
            m_serialPort.Handshake = Handshake.RequestToSend;

            // On failure the port field is reset and the error is rethrown as CannouOpen, with the
            // original exception inside. Neither OpenResult nor Closed is raised in that case.
            try
            {
                m_serialPort.Open();
            }
            catch (Exception e)
            {
                string message = string.Format("{0} ポートをオープンできません。", m_portName);
                OutputTrace(TraceLogType.Error, message, e);
                m_serialPort = null;

                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.CannouOpen,
                    message, e);
            }

            // m_terminated is reset before the thread starts because the loop checks it on its
            // first pass. m_active is already true when OpenResult fires, so a request made from
            // that handler passes its open check.
            m_active = true;
            m_terminated = false;
            m_thread = new Thread(this.DoThreadProc);
            m_thread.Start();

            // Raised only on success, on the calling thread, always with true and no exception.
            if (OpenResult != null)
            {
                OpenResult(this, new OpenResultEventArgs(true, null));
            }
        }

        /// <summary>
        /// Close
        /// </summary>
        public void Close()
        {
            // Closing an instance that is not open does nothing and raises no Closed event.
            if (!m_active)
            {
                return;
            }

            // The reader loop sleeps 10 ms per pass, so it normally sees the flag well within the
            // 3-second wait. The deadline test subtracts instead of comparing directly, so it
            // stays correct when Environment.TickCount wraps from int.MaxValue to a negative
            // value.
            m_terminated = true;
            int t = Environment.TickCount + 3000;
            while (m_thread.IsAlive && Environment.TickCount - t < 0)
                Thread.Sleep(10);

            // If the thread is still alive after 3 seconds, only a warning is traced; the port is
            // still disposed below and the instance still ends up closed.
            if (m_thread.IsAlive)
            {
                OutputTrace(TraceLogType.Warning, "スレッドを終了できません。");
                m_active = false;
            }
            m_thread = null;

            try
            {
                // A port that the reader thread has already disposed and nulled after an error is
                // skipped here.
                if (m_serialPort != null)
                {
                    m_serialPort.Dispose();
                    m_serialPort = null;
                }
            }
            catch(Exception ex)
            {
                string message = "COMポートを破棄できません。";
                logger.Error(message, ex);
                OutputTrace(TraceLogType.Warning, message, ex);
            }
            finally 
            {
                // Runs even when Dispose throws, so the instance is always left inactive.
                m_serialPort = null;
                m_active = false;
            }

            // Raised on the calling thread with IsErrorClosed false; the error variant is raised
            // only from DoThreadProc.
            ClosedEventArgs e2 = new ClosedEventArgs();
            e2.IsErrorClosed = false;
            if (Closed != null)
                Closed(this, e2);
        }

        /// <summary>
        /// スレッドメインループ
        /// </summary>
        private void DoThreadProc()
        {
            // Runs on the reader thread until Close sets m_terminated or an exception escapes.
            // Each pass reads and parses the waiting bytes, then raises events for every queued
            // hook or incoming packet on this same thread. Event handlers therefore run here, and
            // the next read waits until they return.
            OutputTrace(TraceLogType.Debug, "スレッド開始");

            try
            {
                while (!m_terminated)
                {
                    CheckReceiveData();
                    // The inner loop also checks m_terminated, so Close is not held up by a long
                    // queue. Packets still queued at that point stay there until the next Open
                    // clears them.
                    while (!m_terminated && m_eventPackets.Count > 0)
                    {
                        AlohaND6ReceivePacket p = m_eventPackets.Dequeue();
                        DoAlohaEvent(p);
                    }

                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading, parsing or an event handler ends the thread here;
                // nothing retries.
                OutputTrace(TraceLogType.Error, "予期しないエラーが発生したためスレッドを終了します。", ex);
            }
            finally 
            {
                //通信断発生により着信途中の場合、トランザクション終了を呼び出す
                try
                {
                    // The thread may stop through Close or through an error. In both cases a
                    // half-finished call transaction is closed with an EndTrans event built from a
                    // clone, and then cleared. An exception raised here is only traced.
                    if (m_lastGroupEventArgs.IsInTrans())
                    {
                        GroupEventArgs args = m_lastGroupEventArgs.Clone();
                        args.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
                        AlohaGroupEvent(this, args);

                        m_lastGroupEventArgs.Clear();
                    }
                }
                catch (Exception ex)
                {
                    OutputTrace(TraceLogType.Error, "トランザクション終了チェックエラー", ex);
                }
            }

            // The flag can only be false here when the loop exited by exception. The thread then
            // releases the port and reports the close itself, because a later Close sees m_active
            // false and returns at once.
            if (!m_terminated)
            {
                m_serialPort.Dispose();
                m_serialPort = null;
                m_active = false;

                //スレッド死亡によるCloseのみ通知
                ClosedEventArgs e2 = new ClosedEventArgs();
                // Always true inside this block, marking the close as caused by an error.
                e2.IsErrorClosed = (!m_terminated);
                if (Closed != null)
                    Closed(this, e2);
            }

            OutputTrace(TraceLogType.Debug, "スレッド終了");
        }

        /// <summary>
        /// シリアルポートの受信データを読み取る
        /// </summary>
        private void CheckReceiveData()
        {
            // Called only from the reader thread. It reads whatever bytes are already waiting,
            // without blocking, and appends them to the ring buffer. It then extracts as many
            // complete frames as the buffer holds and leaves a trailing partial frame for the next
            // call.
            int bytesToRead = m_serialPort.BytesToRead;


            if (bytesToRead > 0)
            {
                byte[] buf = new byte[bytesToRead];

                // Read may return fewer bytes than requested, so only the n bytes actually read
                // are appended.
                int n = m_serialPort.Read(buf, 0, bytesToRead);
                m_receiveBuffer.Enqueue(buf, 0, n);
            }

            // One frame is handled per pass. The method returns when the buffer is empty or holds
            // only an unfinished frame.
            while (m_receiveBuffer.Count > 0)
            {
                //先頭文字がSTXでない場合スキップ
                while (m_receiveBuffer.Count > 0 && m_receiveBuffer[0] != ALOHA_ND6_STX)
                {
                    // Bytes ahead of an STX are dropped up to and including the first ETX. For
                    // example, a buffer holding 'x','y',ETX,STX,… loses three bytes, and the next
                    // pass sees STX at index 0.
                    bool hasEtx = false;
                    for (int i = 0; i < m_receiveBuffer.Count; i++)
                    {
                        if (m_receiveBuffer[i] == ALOHA_ND6_ETX)
                        {
                            hasEtx = true;
                            m_receiveBuffer.Skip(i + 1);
                            break;
                        }
                    }

                    // With no ETX anywhere in the buffer, no frame boundary can be found, so the
                    // whole buffer is discarded.
                    if (!hasEtx)
                    {
                        m_receiveBuffer.Clear();
                    }
                }

                if (m_receiveBuffer.Count == 0 || m_receiveBuffer[0] != ALOHA_ND6_STX)
                {
                    return;
                }

                // frameLength counts the frame from STX to ETX inclusive. 0 means no ETX has
                // arrived yet. The partial frame is left untouched for the next poll.
                int frameLength = 0;
                // The search starts at 1 because index 0 holds the STX itself.
                for (int i = 1; i < m_receiveBuffer.Count; i++)
                {
                    if (m_receiveBuffer[i] == ALOHA_ND6_ETX)
                    {
                        frameLength = i + 1;
                        break;
                    }
                }
                if (frameLength == 0)
                {
                    return;
                }

                // The whole frame, STX and ETX included, leaves the ring buffer here. A frame
                // whose length matches none of the branches below is therefore discarded.
                byte[] buf2 = new byte[frameLength];
                m_receiveBuffer.Dequeue(buf2, 0, frameLength);

                //スラッシュの検索
                int slashCount = 0;
                // Any slash in the frame marks a number-list reply. This test runs before the
                // length checks, so a frame containing a slash is treated as a number list
                // whatever its length, even 31 or 13.
                for (int i = 0; i < frameLength; i++)
                {
                    if (buf2[i] == (byte)'/')
                        slashCount++;
                }

                //アロハ番号群
                if (slashCount >= 1)
                {
                    // Numbers keeps the frame minus its leading STX and trailing ETX; for example,
                    // STX,'1','/','2',ETX gives "1/2".
                    string data = Encoding.ASCII.GetString(buf2);

                    AlohaND6BlocNumbNumbersPacket packetAlohaND6BlocNumbNumber = new AlohaND6BlocNumbNumbersPacket();
                    packetAlohaND6BlocNumbNumber.Numbers = data.Substring(1, data.Length - 2);
                    m_lastGetBlocNumbNumbersPacket = packetAlohaND6BlocNumbNumber;
                }
                //発信通知
                else if (frameLength == 31)
                {
                    // 31 bytes = STX, a 9-digit time at 1..9, a 20-character number at 10..29, ETX
                    // at 30. A failed time decode leaves IncomingTime at DateTime.MinValue,
                    // because both result flags are ignored here.
                    bool ret; DateTime h; string num; AlohaND6Packet.PhoneNumberType numType;

                    AlohaND6IncomingPacket packetIncoming = new AlohaND6IncomingPacket();
                    packetIncoming.PacketType = AlohaND6ReceivePacket.ReceivePacketType.EventIncoming;
                    ConvertPacketDateTime(buf2, 1, out h, out ret);
                    packetIncoming.IncomingTime = h;
                    ConvertPacketPhoneNumber(buf2, 1, out num, out numType);
                    packetIncoming.IncomingNumber = num;
                    packetIncoming.NumberType = numType;
                    // Queued rather than raised here, so DoAlohaEvent runs once this poll's
                    // parsing is finished, in arrival order.
                    m_eventPackets.Enqueue(packetIncoming);
                }
                //ご都合OFF-Hook(13)／ご都合ON-HOOK(13)／応答不能(13)
                else if (frameLength == 13)
                {
                    // 13 bytes = STX, 9-digit time, a two-letter code at 10..11, ETX. "OF" gives
                    // off-hook, "ON" on-hook and "UR" unresponsive.
                    bool ret; DateTime h;
                    AlohaND6OnOffHookUrPacket packetOffHookUr = new AlohaND6OnOffHookUrPacket();
                    ConvertPacketDateTime(buf2, 1, out h, out ret);
                    packetOffHookUr.HookUrTime = h;
                    if (buf2[10] == ASCII_O && buf2[11] == ASCII_F)
                        packetOffHookUr.PacketType = AlohaND6ReceivePacket.ReceivePacketType.EventOffHook;
                    else if (buf2[10] == ASCII_O && buf2[11] == ASCII_N)
                        packetOffHookUr.PacketType = AlohaND6ReceivePacket.ReceivePacketType.EventOnHook;
                    else if (buf2[10] == ASCII_U && buf2[11] == ASCII_R)
                        packetOffHookUr.PacketType = AlohaND6ReceivePacket.ReceivePacketType.EventUnResponsive;
                    else
                        packetOffHookUr = null;

                    // A frame with any other code is dropped, so it never reaches DoAlohaEvent.
                    if (packetOffHookUr != null)
                        m_eventPackets.Enqueue(packetOffHookUr);
                }
                //メモリ読み出し応答（拡張）
                else if (frameLength == 42)
                {
                    // 42 bytes = STX, incoming time at 1..9, number at 10..29, off-hook or
                    // unresponsive time at 30..38, code at 39..40, ETX at 41.
                    bool ret; DateTime h; string num; AlohaND6Packet.PhoneNumberType numType;

                    AlohaND6ReadMemoryExtPacket packetReadMemoryExt = new AlohaND6ReadMemoryExtPacket();
                    ConvertPacketDateTime(buf2, 1, out h, out ret);
                    packetReadMemoryExt.IncomingTime = h;
                    // A '9' as the first time digit marks an empty memory slot. The later fields
                    // are then not decoded, and IncomingNumber is left unset.
                    packetReadMemoryExt.IsMemoryNothing = ret;

                    if (!packetReadMemoryExt.IsMemoryNothing)
                    {
                        // "OF" sets IsMemoryUnresponsive to false and "UR" sets it to true. Any
                        // other code leaves the property unchanged.
                        if (buf2[39] == ASCII_O && buf2[40] == ASCII_F)
                        {
                            packetReadMemoryExt.IsMemoryUnresponsive = false;
                        }
                        else if (buf2[39] == ASCII_U && buf2[40] == ASCII_R)
                        {
                            packetReadMemoryExt.IsMemoryUnresponsive = true;
                        }
                        ConvertPacketDateTime(buf2, 30, out h, out ret);
                        packetReadMemoryExt.OffHookUrTime = h;

                        ConvertPacketPhoneNumber(buf2, 10, out num, out numType);
                        packetReadMemoryExt.IncomingNumber = num;
                        packetReadMemoryExt.NumberType = numType;
                    }
                    else
                    {
                        packetReadMemoryExt.NumberType = AlohaND6Packet.PhoneNumberType.NoNumber;
                    }

                    // Stored for ReadMemoryExt to pick up. A 42-byte frame arriving when no
                    // request is pending still overwrites this field.
                    m_lastReadMemoryExtPacket = packetReadMemoryExt;
                }
                //管理コード
                else if (frameLength == 18)
                {
                    // 18 bytes = STX, a 16-character code, ETX. Spaces are trimmed, so a code set
                    // through SetKanriCode comes back without the padding it was sent with.
                    AlohaND6GetKanriCodePacket packetGetKanriCodePacket = new AlohaND6GetKanriCodePacket();

                    string data = Encoding.ASCII.GetString(buf2);
                    packetGetKanriCodePacket.KanriCode = data.Substring(1, 16).Trim();
                    m_lastGetKanriCodePacket = packetGetKanriCodePacket;
                }
                //OK/NG
                else if (frameLength == 4)
                {
                    // 4 bytes = STX, two characters, ETX. Only the exact text "OK" counts as
                    // success; anything else becomes false. SetType, SetBlocNumbMode and
                    // SetBlocNumbNumbers all wait on this one field.
                    AlohaND6OkNgResPacket packetOkNgRes = new AlohaND6OkNgResPacket();

                    string data = Encoding.ASCII.GetString(buf2);
                    packetOkNgRes.IsOk = data.Substring(1, 2).Equals("OK");
                    m_lastOkNgResPacket = packetOkNgRes;
                }
                //アロハ設定状況
                else if (frameLength == 8 || frameLength == 9)
                {
                    // An 8-byte frame carries "ON" plus a four-letter mode, and a 9-byte frame
                    // carries "OFF" plus the mode, so the mode starts at index 3 or 4. For
                    // example, STX,'O','F','F','B','L','O','C',ETX gives IsTypeOn false and IsBloc
                    // true. Any mode text other than "BLOC" gives IsBloc false.
                    AlohaND6GetTypeAndBlocNumbModePacket packetGetTypeAndBlocNumbModePacket = new AlohaND6GetTypeAndBlocNumbModePacket();

                    string data = Encoding.ASCII.GetString(buf2);
                    packetGetTypeAndBlocNumbModePacket.IsTypeOn = data.Substring(1, 2).Equals("ON");
                    if (packetGetTypeAndBlocNumbModePacket.IsTypeOn)
                        packetGetTypeAndBlocNumbModePacket.IsBloc = data.Substring(3, 4).Equals("BLOC");
                    else
                        packetGetTypeAndBlocNumbModePacket.IsBloc = data.Substring(4, 4).Equals("BLOC");

                    m_lastGetTypeAndBlocNumbModePacket = packetGetTypeAndBlocNumbModePacket;
                }
                //接続状況確認／応答
                else if (frameLength == 7)
                {
                    // 7 bytes = STX, five characters, ETX. The five characters are returned
                    // unchanged by CheckCon, and port scanning compares them with "ALOHA".
                    AlohaND6CheckConPacket packetCheckConPacket = new AlohaND6CheckConPacket();

                    string data = Encoding.ASCII.GetString(buf2);
                    packetCheckConPacket.Code = data.Substring(1, 5);
                    m_lastCheckConPacket = packetCheckConPacket;
                }

            }
        }

        /// <summary>
        /// 本機から送信される時刻情報のデコード
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="offset"></param>
        /// <param name="datetime"></param>
        /// <param name="isMemoryNothing"></param>
        private static bool ConvertPacketDateTime(byte[] buf, int offset, out DateTime datetime, out bool isMemoryNothing)
        {
            // Decodes nine ASCII digits starting at offset: month (2), day (2), weekday (1), hour
            // (2) and minute (2). The weekday is compared with DayOfWeek, so 0 is Sunday. A '9' as
            // the first digit is the empty-memory marker: the result is DateTime.MinValue with
            // isMemoryNothing true, and the method returns true.
            if (buf[offset] == ASCII_9)
            {
                datetime = DateTime.MinValue;
                isMemoryNothing = true;
                return true;
            }

            isMemoryNothing = false;

            // Each digit is its byte minus '0'; for example, bytes '1','4' give 14. A non-digit
            // byte yields an out-of-range number, which makes the DateTime constructor below
            // throw.
            int pktM = (buf[offset] - ASCII_0) * 10 + (buf[offset + 1] - ASCII_0);
            int pktD = (buf[offset + 2] - ASCII_0) * 10 + (buf[offset + 3] - ASCII_0);
            int pktW = buf[offset + 4] - ASCII_0;
            int pktH = (buf[offset + 5] - ASCII_0) * 10 + (buf[offset + 6] - ASCII_0);
            int pktMinute = (buf[offset + 7] - ASCII_0) * 10 + (buf[offset + 8] - ASCII_0);

            // The year is not transmitted. It is recovered by trying the current year and then up
            // to nine earlier ones, keeping the most recent year whose weekday matches the
            // transmitted weekday digit.
            int baseY = DateTime.Today.Year;

            datetime = DateTime.MinValue;

            for (int i = 0; i < 10; i++)
            {
                try
                {
                    // The constructor throws for impossible values, such as day 29 of month 2 in a
                    // non-leap year or a field built from non-digits. The catch skips that year
                    // and the loop moves on.
                    DateTime t = new DateTime(baseY - i, pktM, pktD, pktH, pktMinute, 0);
                    if ((int)t.DayOfWeek == pktW)
                    {
                        datetime = t;
                        break;
                    }
                }
                catch
                {
                }
            }

            // False means none of the ten years matched, and datetime stays DateTime.MinValue. The
            // callers in this file ignore this result and read datetime directly.
            return datetime != DateTime.MinValue;
        }

        /// <summary>
        /// 本機から送信される電話番号情報のデコード
        /// </summary>
        /// <param name="buf">変換元データ</param>
        /// <param name="offset">デコード先オフセット</param>
        /// <param name="phoneNumber">デコード結果番号</param>
        /// <param name="numberType">番号種別</param>
        private static void ConvertPacketPhoneNumber(byte[] buf, int offset, out string phoneNumber, out AlohaND6Packet.PhoneNumberType numberType)
        {
            // Copies twenty bytes, indexes 10 to 29 of buf, one char per byte, and trims the
            // spaces. An empty result gives NoNumber. The single letters P, O, S and C map to
            // Unnotify, OutOfRange, ServiceConflict and PublicPhone. Any other text is a
            // ValidNumber; for example, "P" followed by 19 spaces becomes Unnotify.
            char[] c = new char[20];
            for (int i = 0; i < 20; i++)
                c[i] = (char)buf[10 + i];

            phoneNumber = new string(c);
            phoneNumber = phoneNumber.Trim();
            if (phoneNumber == "")
                numberType = AlohaND6Packet.PhoneNumberType.NoNumber;
            else if (phoneNumber == "P")
                numberType = AlohaND6Packet.PhoneNumberType.Unnotify;
            else if (phoneNumber == "O")
                numberType = AlohaND6Packet.PhoneNumberType.OutOfRange;
            else if (phoneNumber == "S")
                numberType = AlohaND6Packet.PhoneNumberType.ServiceConflict;
            else if (phoneNumber == "C")
                numberType = AlohaND6Packet.PhoneNumberType.PublicPhone;
            else
                numberType = AlohaND6Packet.PhoneNumberType.ValidNumber;
        }

        /// <summary>
        /// アロハイベント
        /// </summary>
        /// <param name="packet"></param>
        private void DoAlohaEvent(AlohaND6ReceivePacket packet)
        {
            // Called on the reader thread for each queued hook or incoming packet. One PC
            // timestamp is taken first, so the raw event and the transaction event for the same
            // packet carry the same time.
            DateTime now = System.DateTime.Now;

            if (AlohaEvent != null)
            {
                AlohaEventArgs args = new AlohaEventArgs();
                args.EventOccurredTimePc = now;
                // Handlers receive a clone, so changing it cannot affect the packet used by the
                // transaction logic below.
                args.Packet = packet.Clone();
                AlohaEvent(this, args);
            }

            // Transactions are tracked only while an AlohaGroupEvent handler is attached; without
            // one, packets leave m_lastGroupEventArgs untouched. A transaction runs incoming, then
            // an optional off-hook, then on-hook or unresponsive, which is followed by EndTrans.
            if (AlohaGroupEvent != null)
            {
                //発着信トランザクション

                if (packet.PacketType == AlohaND6ReceivePacket.ReceivePacketType.EventIncoming)
                {
                    //発信通知
                    //  ・ひとつ前のトランザクションが残っていれば終了させる
                    //  ・そうでなければ発信通知

                    if (m_lastGroupEventArgs.IsInTrans())
                    {
                        // An incoming notification that arrives while a transaction is still open
                        // only ends that transaction. No new one starts here, so the next incoming
                        // notification is the one that opens a transaction.
                        GroupEventArgs trans = m_lastGroupEventArgs.Clone();
                        trans.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
                        AlohaGroupEvent(this, trans);

                        m_lastGroupEventArgs.Clear();
                    }
                    else
                    {
                        m_lastGroupEventArgs.Clear();

                        // The counter is static, so IDs rise across every instance in the process.
                        // The pre-increment makes the first ID 1.
                        m_lastGroupEventArgs.TransId = (++s_lastTransIdCounter);
                        m_lastGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventIncoming;
                        m_lastGroupEventArgs.IncomingTimePc = now;
                        m_lastGroupEventArgs.IncomingNumber = (packet as AlohaND6IncomingPacket).IncomingNumber;
                        m_lastGroupEventArgs.IncomingNumberType = (packet as AlohaND6IncomingPacket).NumberType;

                        // A clone is passed so handlers cannot change the stored transaction
                        // state.
                        AlohaGroupEvent(this, m_lastGroupEventArgs.Clone());
                    }
                }
                else if (packet.PacketType == AlohaND6ReceivePacket.ReceivePacketType.EventOffHook)
                {
                    //オフック
                    //  ・トランザクション途上ならオフックを通知
                    //  ・そうでなければ無視する

                    if (m_lastGroupEventArgs.IsInTrans())
                    {
                        // The transaction stays open after off-hook; only the event type and the
                        // off-hook time change.
                        m_lastGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventOffHook;
                        m_lastGroupEventArgs.OffHookTimePc = now;

                        AlohaGroupEvent(this, m_lastGroupEventArgs.Clone());
                    }
                    else
                    {
                        //通信断後などに送られてきたオフックはスルーする
                    }
                }
                else if (packet.PacketType == AlohaND6ReceivePacket.ReceivePacketType.EventOnHook)
                {
                    //オンック
                    //  ・トランザクション途上ならオンックを通知し、トランザクション終了を通知する
                    //  ・そうでなければ無視する

                    if (m_lastGroupEventArgs.IsInTrans())
                    {
                        m_lastGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventOnHook;
                        m_lastGroupEventArgs.OnHookTimePc = now;

                        // Two events are raised in order: the on-hook event itself, then a clone
                        // marked EndTrans. The stored state is cleared after that.
                        AlohaGroupEvent(this, m_lastGroupEventArgs.Clone());

                        GroupEventArgs trans = m_lastGroupEventArgs.Clone();
                        trans.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
                        AlohaGroupEvent(this, trans);

                        m_lastGroupEventArgs.Clear();
                    }
                    else
                    {
                        //通信断後などに送られてきたオンフックはスルーする
                    }
                }
                else if (packet.PacketType == AlohaND6ReceivePacket.ReceivePacketType.EventUnResponsive)
                {
                    //応答不能
                    //  ・トランザクション途上なら応答不能を通知し、トランザクション終了を通知する
                    //  ・そうでなければ無視する

                    if (m_lastGroupEventArgs.IsInTrans())
                    {
                        m_lastGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventUnResponsive;
                        m_lastGroupEventArgs.UnResponsiveTimePc = now;

                        // Same two-step close as on-hook: the unresponsive event first, then
                        // EndTrans, then the stored state is cleared.
                        AlohaGroupEvent(this, m_lastGroupEventArgs.Clone());

                        GroupEventArgs trans = m_lastGroupEventArgs.Clone();
                        trans.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
                        AlohaGroupEvent(this, trans);

                        m_lastGroupEventArgs.Clear();
                    }
                    else
                    {
                        //通信断後などに送られてきた応答不能はスルーする
                    }
                }
            }
        }

        /// <summary>
        /// 発着トランザクションをクリアする
        /// </summary>
        public void ClearIncomingTransaction()
        {
            // Discards any open transaction without raising EndTrans, so listeners are not told
            // that it ended.
            m_lastGroupEventArgs.Clear();
        }

        /// <summary>
        /// iメモリを読み取る
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public AlohaND6ReadMemoryExtPacket ReadMemoryExt(int addr, int timeout = 500)
        {
            // Every request method follows the same sequence. It checks that the port is open and
            // clears its reply field, then builds a frame. It waits up to timeout ms for CTS and
            // writes with the same timeout. Finally it polls every 10 ms, up to timeout ms, for
            // the reader thread to fill the field. The total wait can reach about twice the
            // timeout plus the write time.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen, 
                    "ポートがオープンしていません。");

            // Cleared before sending, so a reply left over from an earlier request is not returned
            // for this one.
            m_lastReadMemoryExtPacket = null;

            // addr is sent as two ASCII digits; for example, 5 becomes '0','5'. A value of 100 or
            // more formats to three digits, and only the first two are sent.
            string chk = addr.ToString("00");
            // The 100-byte array is only scratch space. Just the first 6 bytes are written: STX,
            // 'M', 'T', two digits, ETX.
            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            msg[1] = ASCII_M;
            msg[2] = ASCII_T;
            msg[3] = (byte)chk[0];
            msg[4] = (byte)chk[1];
            msg[5] = ALOHA_ND6_ETX;

            int t;
            // Same wrap-safe deadline test as in Close. Because CTS is polled every 10 ms, the
            // timing is only that precise.
            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            // CTS is read again after the loop, so a line that came up right at the deadline still
            // passes.
            if (!m_serialPort.CtsHolding)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout,
                    "メモリ読み込みタイムアウト（CTS=OFF）");

            try
            {
                // The write timeout is set on every call because each request passes its own
                // timeout. A write failure of any kind is reported as SendError.
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 6);
            }
            catch(Exception ex)
            {
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError,
                    "メモリ読み出しエラー（書き込みタイムアウト）", ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                // Filled on the reader thread by CheckReceiveData when a 42-byte frame arrives.
                if (m_lastReadMemoryExtPacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            // A reply that arrives after this timeout only sets the field, and the next call
            // clears it before sending.
            if (m_lastReadMemoryExtPacket == null)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, 
                    "メモリ読み込みタイムアウト");

            return m_lastReadMemoryExtPacket;
        }

        /// <summary>
        /// 時刻設定
        /// </summary>
        /// <param name="time"></param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public void SetAlohaTime(DateTime time, int timeout = 500)
        {
            // Sends a 15-byte frame: STX, 'C', the year as four digits, then month, day, hour and
            // minute as two digits each, then ETX. Seconds are not sent. No reply is awaited, so
            // returning normally only means the write completed.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen, 
                    "ポートがオープンしていません。");

            // Fixed-width formatting keeps every field at its byte position; for example, hour 9
            // and minute 5 become "09" and "05".
            string y = time.Year.ToString("0000");
            string m = time.Month.ToString("00");
            string d = time.Day.ToString("00");
            string h = time.Hour.ToString("00");
            string n = time.Minute.ToString("00");

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            msg[1] = ASCII_C;
            msg[2] = (byte)y[0];
            msg[3] = (byte)y[1];
            msg[4] = (byte)y[2];
            msg[5] = (byte)y[3];
            msg[6] = (byte)m[0];
            msg[7] = (byte)m[1];
            msg[8] = (byte)d[0];
            msg[9] = (byte)d[1];
            msg[10] = (byte)h[0];
            msg[11] = (byte)h[1];
            msg[12] = (byte)n[0];
            msg[13] = (byte)n[1];
            msg[14] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, 
                    "時刻設定タイムアウト（CTS=OFF）");

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 15);
            }
            catch (Exception ex)
            {
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError,
                    "時刻設定タイムアウト（書き込みタイムアウト）", ex);
            }
        }

        /// <summary>
        /// 管理コード設定
        /// </summary>
        /// <param name="kanriCode"></param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public void SetKanriCode(string kanriCode, int timeout = 500)
        {
            // Sends STX, 'U','S','N','R', exactly 16 code characters and ETX, 22 bytes in all. No
            // reply is awaited.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen, 
                    "ポートがオープンしていません。");

            string s;
            // The code is forced to 16 characters: longer codes are cut, shorter ones padded with
            // spaces, so "AB12" becomes "AB12" plus 12 spaces. Each char is then cast to a byte,
            // keeping only its low 8 bits.
            if (kanriCode.Length > 16)
            {
                s = kanriCode.Substring(0, 16);
            }
            else
            {
                s = kanriCode;
                s = s.PadRight(16);
            }

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            msg[1] = ASCII_U;
            msg[2] = ASCII_S;
            msg[3] = ASCII_N;
            msg[4] = ASCII_R;
            msg[5] = (byte)s[0];
            msg[6] = (byte)s[1];
            msg[7] = (byte)s[2];
            msg[8] = (byte)s[3];
            msg[9] = (byte)s[4];
            msg[10] = (byte)s[5];
            msg[11] = (byte)s[6];
            msg[12] = (byte)s[7];
            msg[13] = (byte)s[8];
            msg[14] = (byte)s[9];
            msg[15] = (byte)s[10];
            msg[16] = (byte)s[11];
            msg[17] = (byte)s[12];
            msg[18] = (byte)s[13];
            msg[19] = (byte)s[14];
            msg[20] = (byte)s[15];
            msg[21] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout,
                    "管理コード設定タイムアウト（CTS=OFF）");

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 22);
            }
            catch (Exception ex)
            {
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError,
                    "管理コード設定タイムアウト（書き込みタイムアウト）", ex);
            }
        }

        /// <summary>
        /// 管理コード取得
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public string GetKanriCode(int timeout = 500)
        {
            // Sends the 3-byte request STX, 'N', ETX and waits for the 18-byte reply. The returned
            // code has its padding spaces trimmed.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen,
                    "ポートがオープンしていません。");

            m_lastGetKanriCodePacket = null;

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            msg[1] = ASCII_N;
            msg[2] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout,
                    "管理コード取得タイムアウト（CTS=OFF）");

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 3);
            }
            catch (Exception ex)
            {
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError,
                    "管理コード取得エラー（書き込みタイムアウト）", ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastGetKanriCodePacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastGetKanriCodePacket == null)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout,
                    "管理コード取得タイムアウト");

            return m_lastGetKanriCodePacket.KanriCode;
        }

        /// <summary>
        /// アロハタイプ設定
        /// </summary>
        /// <param name="isTypeOn"></param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public bool SetType(bool isTypeOn, int timeout = 500)
        {
            // Turns the type setting on with STX "ON" ETX (4 bytes) or off with STX "OFF" ETX (5
            // bytes). It returns whether the 4-byte reply read OK: an NG reply returns false, and
            // only a missing reply throws.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen,
                    "ポートがオープンしていません。");

            // SetBlocNumbMode and SetBlocNumbNumbers clear and wait on this same OK/NG field.
            m_lastOkNgResPacket = null;

            // Holds the frame size, which differs by one byte between the ON and OFF commands.
            int sendedLength;
            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            if (isTypeOn)
            {
                //ONなら
                msg[1] = ASCII_O;
                msg[2] = ASCII_N;
                msg[3] = ALOHA_ND6_ETX;
                sendedLength = 4;
            }
            else
            {
                //OFFなら
                msg[1] = ASCII_O;
                msg[2] = ASCII_F;
                msg[3] = ASCII_F;
                msg[4] = ALOHA_ND6_ETX;
                sendedLength = 5;
            }

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
            {
                string s;
                if (isTypeOn)
                    s = "タイプON設定タイムアウト（CTS=OFF）";
                else
                    s = "タイプOFF設定タイムアウト（CTS=OFF）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, s);
            }

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, sendedLength);
            }
            catch (Exception ex)
            {
                string s;
                if (isTypeOn)
                    s = "タイプON設定エラー（書き込みタイムアウト）";
                else
                    s = "タイプOFF設定エラー（書き込みタイムアウト）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError, s, ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastOkNgResPacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastOkNgResPacket == null)
            {
                string s;
                if (isTypeOn)
                    s = "タイプON設定タイムアウト";
                else
                    s = "タイプOFF設定タイムアウト";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, s);
            }

            return m_lastOkNgResPacket.IsOk;
        }

        /// <summary>
        /// アロハ着信拒否／許可モード設定
        /// </summary>
        /// <param name="isBloc"></param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public bool SetBlocNumbMode(bool isBloc, int timeout = 500)
        {
            // Selects block mode with STX "BLOC" ETX or permit mode with STX "NUMB" ETX, 6 bytes
            // either way. Returns true only for an OK reply; an NG reply returns false.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen,
                    "ポートがオープンしていません。");

            m_lastOkNgResPacket = null;

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            if (isBloc)
            {
                //着信拒否なら
                msg[1] = ASCII_B;
                msg[2] = ASCII_L;
                msg[3] = ASCII_O;
                msg[4] = ASCII_C;
            }
            else
            {
                //着信許可なら
                msg[1] = ASCII_N;
                msg[2] = ASCII_U;
                msg[3] = ASCII_M;
                msg[4] = ASCII_B;
            }
            msg[5] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
            {
                string s;
                if (isBloc)
                    s = "着信拒否設定タイムアウト（CTS=OFF）";
                else
                    s = "着信許可設定タイムアウト（CTS=OFF）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, s);
            }

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 6);
            }
            catch (Exception ex)
            {
                string s;
                if (isBloc)
                    s = "着信拒否設定エラー（書き込みタイムアウト）";
                else
                    s = "着信許可設定エラー（書き込みタイムアウト）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError, s, ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastOkNgResPacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastOkNgResPacket == null)
            {
                string s;
                if (isBloc)
                    s = "着信拒否設定タイムアウト";
                else
                    s = "着信許可設定タイムアウト";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, s);
            }

            return m_lastOkNgResPacket.IsOk;
        }

        /// <summary>
        /// アロハ設定状況を取得する
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public AlohaND6GetTypeAndBlocNumbModePacket GetTypeAndBlocNumbMode(int timeout = 500)
        {
            // Sends STX "SETUP" ETX (7 bytes) and returns the packet parsed from the 8- or 9-byte
            // reply, which gives both the type setting and the block/permit mode in one request.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen,
                    "ポートがオープンしていません。");

            m_lastGetTypeAndBlocNumbModePacket = null;

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            msg[1] = ASCII_S;
            msg[2] = ASCII_E;
            msg[3] = ASCII_T;
            msg[4] = ASCII_U;
            msg[5] = ASCII_P;
            msg[6] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
            {
                string s;
                s = "アロハ設定状況取得送信タイムアウト（CTS=OFF）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, s);
            }

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 7);
            }
            catch (Exception ex)
            {
                string s;
                s = "アロハ設定状況取得送信エラー（書き込みタイムアウト）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError, s, ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastGetTypeAndBlocNumbModePacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastGetTypeAndBlocNumbModePacket == null)
            {
                string s;
                s = "アロハ設定状況取得タイムアウト";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, s);
            }

            // The stored instance itself is returned. A later reply replaces the field with a new
            // instance, so this one is not modified afterwards.
            return m_lastGetTypeAndBlocNumbModePacket;
        }

        /// <summary>
        /// アロハ着信拒否番号群／許可番号群設定
        /// </summary>
        /// <param name="isBloc"></param>
        /// <param name="numbers"></param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public bool SetBlocNumbNumbers(bool isBloc, string numbers, int timeout = 1000)
        {
            // Sends STX, the same "BLOC" or "NUMB" prefix as SetBlocNumbMode, the ASCII bytes of
            // numbers, and ETX. Returns whether the reply read OK. The default timeout is 1000 ms.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen, 
                    "ポートがオープンしていません。");

            m_lastOkNgResPacket = null;

            // Encoding.ASCII replaces any non-ASCII character with '?'.
            byte[] buf = Encoding.ASCII.GetBytes(numbers);

            // The frame size is the payload plus STX, ETX and the 4-byte prefix; for example,
            // "123/456" (7 bytes) gives a 13-byte frame with ETX at index 12.
            byte[] msg = new byte[buf.Length + 2 + 4];
            msg[0] = ALOHA_ND6_STX;
            if (isBloc)
            {
                //着信拒否番号群設定
                msg[1] = ASCII_B;
                msg[2] = ASCII_L;
                msg[3] = ASCII_O;
                msg[4] = ASCII_C;
            }
            else
            {
                //着信許可番号群設定
                msg[1] = ASCII_N;
                msg[2] = ASCII_U;
                msg[3] = ASCII_M;
                msg[4] = ASCII_B;
            }
            // ETX goes right after the payload, and BlockCopy fills indexes 5 to 4 plus the
            // payload length, so these two steps do not overlap.
            msg[5 + buf.Length] = ALOHA_ND6_ETX;

            Buffer.BlockCopy(buf, 0, msg, 5, buf.Length);

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
            {
                string s;
                if (isBloc)
                    s = "着信拒否番号群設定タイムアウト（CTS=OFF）";
                else
                    s = "着信許可番号群設定タイムアウト（CTS=OFF）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, s);
            }

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, buf.Length + 2 + 4);
            }
            catch (Exception ex)
            {
                string s;
                if (isBloc)
                    s = "着信拒否番号群設定エラー（書き込みタイムアウト）";
                else
                    s = "着信許可番号群設定エラー（書き込みタイムアウト）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError, s, ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastOkNgResPacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastOkNgResPacket == null)
            {
                string s;
                if (isBloc)
                    s = "着信拒否番号群設定タイムアウト";
                else
                    s = "着信許可番号群設定タイムアウト";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, s);
            }

            return m_lastOkNgResPacket.IsOk;
        }

        /// <summary>
        /// アロハ着信拒否番号群／許可番号群設定2
        /// </summary>
        /// <param name="isBloc">着信拒否ならtrue。着信許可ならfalse</param>
        /// <param name="numberList">番号群</param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public bool SetBlocNumbNumbers2(bool isBloc, List<string> numberList, int timeout = 1000)
        {
            // Builds exactly 30 slots. The list is copied, so the caller's list is untouched, then
            // padded with empty strings. Each entry is trimmed and they are joined with '/', which
            // always gives 29 slashes. For example, ["111", " 222 "] becomes "111/222" followed by
            // 28 more slashes. Entries past the thirtieth are not sent.
            List<string> numberList2 = new List<string>(numberList);
            for (int i = numberList2.Count; i < 30; i++)
                numberList2.Add("");

            string s = numberList2[0].Trim();
            for (int i = 1; i < 30; i++)
            {
                s = s + "/" + numberList2[i].Trim();
            }

            return SetBlocNumbNumbers(isBloc, s, timeout);
        }

        /// <summary>
        /// アロハ着信拒否番号群／許可番号群取得
        /// </summary>
        /// <param name="isBloc"></param>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public string GetBlocNumbNumbers(bool isBloc, int timeout = 2000*6)
        {
            // Requests the block list with STX,'B','L',ETX or the permit list with
            // STX,'N','U',ETX, and returns the reply without its STX and ETX. The reply is
            // recognised only by containing a slash. The 12000 ms default applies to the CTS wait,
            // the write and the reply wait separately.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen, 
                    "ポートがオープンしていません。");

            // Cleared before sending, so only a slash-bearing frame that arrives after this point
            // can satisfy the wait below.
            m_lastGetBlocNumbNumbersPacket = null;

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            if (isBloc)
            {
                //着信拒否番号群取得
                msg[1] = ASCII_B;
                msg[2] = ASCII_L;
            }
            else
            {
                //着信許可番号群取得
                msg[1] = ASCII_N;
                msg[2] = ASCII_U;
            }
            msg[3] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
            {
                string s;
                if (isBloc)
                    s = "着信拒否番号群取得タイムアウト（CTS=OFF）";
                else
                    s = "着信許可番号群取得タイムアウト（CTS=OFF）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, s);
            }

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 4);
            }
            catch (Exception ex)
            {
                string s;
                if (isBloc)
                    s = "着信拒否番号群取得エラー（書き込みタイムアウト）";
                else
                    s = "着信許可番号群取得エラー（書き込みタイムアウト）";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError, s, ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastGetBlocNumbNumbersPacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastGetBlocNumbNumbersPacket == null)
            {
                string s;
                if (isBloc)
                    s = "着信拒否番号群取得タイムアウト";
                else
                    s = "着信許可番号群取得タイムアウト";
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, s);
            }

            return m_lastGetBlocNumbNumbersPacket.Numbers;
        }

        /// <summary>
        /// アロハ着信拒否番号群／許可番号群取得2
        /// </summary>
        /// <param name="isBloc"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public List<string> GetBlocNumbNumbers2(bool isBloc, int timeout = 2000 * 6)
        {
            // Sends the same request as GetBlocNumbNumbers and hands the raw slash-separated text
            // to AlohaND6BlocNumbNumbersPacket.Parse to build the list.
            return AlohaND6BlocNumbNumbersPacket.Parse(GetBlocNumbNumbers(isBloc, timeout));
        }

        /// <summary>
        /// 接続状況確認／応答
        /// </summary>
        /// <param name="timeout"></param>
		/// <exception cref="AlohaND6CommException">通信エラー</exception>
        public string CheckCon(int timeout = 150)
        {
            // Sends STX "CON" ETX (5 bytes) and returns the five characters of the 7-byte reply.
            // With the 150 ms default, a port with CTS held low fails after about 150 ms, and a
            // port that never answers fails after about 300 ms plus the write.
            if (!m_active)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.NotYetOpen, 
                    "ポートがオープンしていません。");

            // Cleared before sending, so a 7-byte frame left over from an earlier check is not
            // mistaken for this reply.
            m_lastCheckConPacket = null;

            byte[] msg = new byte[100];
            msg[0] = ALOHA_ND6_STX;
            msg[1] = ASCII_C;
            msg[2] = ASCII_O;
            msg[3] = ASCII_N;
            msg[4] = ALOHA_ND6_ETX;

            int t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_serialPort.CtsHolding)
                {
                    break;
                }

                Thread.Sleep(10);
            }
            if (!m_serialPort.CtsHolding)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, 
                    "接続状況確認タイムアウト（CTS=OFF）");

            try
            {
                m_serialPort.WriteTimeout = timeout;
                m_serialPort.Write(msg, 0, 5);
            }
            catch(Exception ex)
            {
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.SendError,
                   "接続状況確認エラー（書き込みタイムアウト）", ex);
            }

            t = Environment.TickCount + timeout;
            while (Environment.TickCount - t < 0)
            {
                if (m_lastCheckConPacket != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            if (m_lastCheckConPacket == null)
                throw new AlohaND6CommException(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, 
                    "接続状況確認タイムアウト");

            return m_lastCheckConPacket.Code;
        }

        /// <summary>
        /// 登録済みシリアルポート名を列挙する
        /// </summary>
        /// <returns>シリアルポート名のリスト</returns>
        public static List<string> EnumSerialCommPortNames()
        {
            // Lists the port names reported by the system and sorts them with culture-aware
            // String.Compare, which orders the names as text.
            string[] arPorts = SerialPort.GetPortNames();
            List<string> portNames = new List<string>(arPorts);

            //ポート番号順にソート
            portNames.Sort(
                (String item1, String item2) =>
                {
                    return String.Compare(item1, item2);
                }
             );

            return portNames;
        }

        /// <summary>
        /// アロハが接続されているシリアルポートを列挙する
        /// </summary>
        /// <param name="firstOnly">最初に見つかった時に探索を打ちきるならtrue</param>
        /// <returns></returns>
        public static List<string> EnumAlohaConCommPortNames(bool firstOnly = false)
        {
            // Probes each port in turn with a fresh instance: open it, send the connection check
            // with a 150 ms timeout, and keep the port when the reply is exactly "ALOHA". Any
            // failure, such as a port that cannot be opened or that gives no reply, is swallowed
            // and the port is skipped.
            List<string> serialPortNames = EnumSerialCommPortNames();
            List<string> resultPortNames = new List<string>();
            foreach (string portName in serialPortNames)
            {
                // Each probe starts its own reader thread through Open, and Close stops that
                // thread before the next port is tried.
                AlohaND6Comm comm = new AlohaND6Comm();
                comm.PortName = portName;
                try
                {
                    comm.Open();

                    string s = comm.CheckCon(150);
                    if (s.Equals("ALOHA"))
                        resultPortNames.Add(portName);
                    // With firstOnly set, the loop stops at the first match; the finally block
                    // still closes that instance.
                    if (firstOnly && resultPortNames.Count > 0)
                        break;
                }
                catch
                {
                }
                finally 
                {
                    try
                    {
                        // Close on an instance whose Open failed returns at once because m_active
                        // is false; any exception from it is ignored so the scan continues.
                        comm.Close();
                    }
                    catch 
                    {
                    }
                }
            }

            //ポート番号順にソート
            resultPortNames.Sort(
                (String item1, String item2) =>
                {
                    // The results are sorted with the same comparison as the full port list, so
                    // the returned order follows that text ordering.
                    return String.Compare(item1, item2);
                }
             );

            return resultPortNames;
        }
    }
}
