/*
 * The main window loads settings, applies the database schema and starts a background thread that
 * keeps one link to the Aloha device or simulator open and reconnects when it drops. That thread
 * also carries out the change requests other screens leave in AppData.AlohaRequest and raises a
 * daily clock update. Incoming-call events from the link are marshalled to the UI thread, where
 * they play a sound, update the phone book, show the caller and write the history. The thread and
 * the UI share state only through AppData and the volatile flags, and a timer shows the connection
 * state from that shared data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using AlohaND6CommLib;
using HelloAloha3.Common;

namespace HelloAloha3
{
    /// <summary>
    /// メイン画面：設定の読み込み、データベースの準備、アロハとの接続スレッド、着信の処理
    /// </summary>
    public class FormMain : Form
    {
        #region [ private parameter ]

        /// <summary>
        /// 接続を試し直すまでの待ち時間(ms)
        /// </summary>
        private const int RECONNECT_WAIT = 3000;

        private Label lblConnection;
        private System.Windows.Forms.Timer timerConnectionCheck;

        private Thread m_thread = null;
        /// <summary>
        /// Both flags are written and read on different threads: m_terminated by the UI on close,
        /// m_linkClosed by the link's Closed handler, and both are polled by the connection thread;
        /// volatile keeps each read current.
        /// </summary>
        private volatile bool m_terminated = false;
        private volatile bool m_linkClosed = false;
        /// <summary>
        /// The date on which the automatic clock update last fired; MinValue means it has not fired
        /// yet.
        /// </summary>
        private DateTime m_lastAutoSetAlohaTimeDate = DateTime.MinValue;

        #endregion

        #region [ ctor ]

        public FormMain()
        {
            this.Text = "$HelloAloha3_FormMain_01";
            this.ClientSize = new Size(360, 150);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;

            AddButton("設定", 10, (s, e) => FormSettings.ShowNormal());
            AddButton("電話帳一覧", 95, (s, e) => FormPhoneNumberList.ShowNormal());
            AddButton("新規登録", 180, (s, e) => FormPhoneNumberEdit.ShowEdit(new PhoneNumberRow()));
            AddButton("終了", 265, (s, e) => Close());

            lblConnection = new Label();
            lblConnection.Name = "lblConnection";
            lblConnection.SetBounds(10, 60, 340, 40);
            this.Controls.Add(lblConnection);

            timerConnectionCheck = new System.Windows.Forms.Timer();
            timerConnectionCheck.Interval = 500;
            // The label is refreshed from shared state every 500 ms on the UI thread, so the
            // connection thread never has to touch the control.
            timerConnectionCheck.Tick += (s, e) => ShowConnectionState();

            this.Load += new EventHandler(FormMain_Load);
            this.FormClosed += new FormClosedEventHandler(FormMain_FormClosed);
        }

        private void AddButton(string text, int left, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.SetBounds(left, 15, 85, 30);
            btn.Click += click;
            this.Controls.Add(btn);
        }

        #endregion

        #region [ form events ]

        private void FormMain_Load(object sender, EventArgs e)
        {
            AppSettings.Default.Load();
            // The connection thread reads a clone of the settings, so it sees the values loaded
            // here until CurrentSettings is replaced.
            AppData.State.CurrentSettings = AppSettings.Default.Clone();

            // スキーマの適用
            using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
            {
                // The schema script next to the program is run against the database on every
                // start, before any thread can use the database.
                db.ExecuteNoQuery(File.ReadAllText(Util.GetFullPath("HelloAloha3.sql")));
            }

            ShowConnectionState();
            timerConnectionCheck.Enabled = true;

            // The thread starts only after settings and schema are ready, since Connect reads
            // both.
            m_thread = new Thread(this.DoThreadProc);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerConnectionCheck.Enabled = false;
            // The signal stops both loops of the connection thread; joining waits at most 5 s, and
            // because the thread is a background thread a slow link cannot keep the process alive.
            m_terminated = true;
            if (m_thread != null) m_thread.Join(5000);
            IncomingSound.Stop();
        }

        private void ShowConnectionState()
        {
            // The port name is set by Connect only after the link is fully set up and cleared when
            // the connection loop ends, so null means not connected.
            string port = AppData.State.CurrentConnectedAlohaPortName;
            if (port == null)
            {
                lblConnection.Text = "アロハに接続していません。";
                lblConnection.ForeColor = Color.Red;
            }
            else
            {
                lblConnection.Text = (port == "TEST" ? "電話番号発信シミュレータモードです。" : "アロハに接続しています。") + " (" + port + ")";
                lblConnection.ForeColor = Color.Blue;
            }
        }

        #endregion

        #region [ connection thread ]

        /// <summary>
        /// 接続スレッド：設定のポートに接続し、切れたら接続し直す。接続中は要求を処理する。
        /// </summary>
        private void DoThreadProc()
        {
            while (!m_terminated)
            {
                // The port is read from the current settings on each attempt, so a changed setting
                // takes effect at the next connect.
                string portName = AppData.State.CurrentSettings.AlohaND6Port;
                IAlohaND6Link link = Connect(portName);
                if (link == null)
                {
                    WaitReconnect();
                    continue;
                }

                // The inner loop runs about every 50 ms until shutdown, a Closed event from the
                // link, or a disconnect request from another screen.
                while (!m_terminated && !m_linkClosed && !AppData.AlohaRequest.IsDisconnectRequested)
                {
                    CheckAutoSetAlohaTime();
                    ServeRequests(link);
                    Thread.Sleep(50);
                }

                AppData.State.CurrentConnectedAlohaPortName = null;
                // The group event is detached before closing so no further incoming-call events
                // arrive from this link.
                link.AlohaGroupEvent -= link_AlohaGroupEvent;
                try { link.Close(); } catch { }

                // A disconnect request reconnects at once with the current settings, clearing its
                // error message; any other loss of the link waits RECONNECT_WAIT first.
                if (AppData.AlohaRequest.IsDisconnectRequested)
                {
                    // 接続リセット：今の設定ですぐに接続し直す
                    AppData.AlohaRequest.LastErrorMessage = null;
                    AppData.AlohaRequest.IsDisconnectRequested = false;
                }
                else if (!m_terminated)
                {
                    WaitReconnect();
                }
            }
        }

        private void WaitReconnect()
        {
            int t = Environment.TickCount + RECONNECT_WAIT;
            // The wait polls every 50 ms and ends early on shutdown or a disconnect request; with
            // TickCount 10000 it lasts until TickCount 13000 at most.
            while (!m_terminated && !AppData.AlohaRequest.IsDisconnectRequested && Environment.TickCount - t < 0)
                Thread.Sleep(50);
            // The request flag is consumed here so that a disconnect asked for during the wait
            // starts the next attempt rather than ending it.
            AppData.AlohaRequest.IsDisconnectRequested = false;
        }

        /// <summary>
        /// ポートに接続し、アロハの設定を読み込む。接続できなければ null。
        /// </summary>
        /// <param name="portName">"" は自動検出、"TEST" はシミュレータ、それ以外はシリアルポート</param>
        private IAlohaND6Link Connect(string portName)
        {
            // An empty or null port runs the port search, which blocks this thread until it
            // finishes; no port found means this attempt fails.
            if (portName == null || portName == "")
            {
                portName = FindAlohaPort();
                if (portName == null) return null;
            }

            IAlohaND6Link link;
            if (portName == "TEST")
            {
                link = new AlohaND6SimulatorClient(AppData.State.CurrentSettings.SimHost, AppData.State.CurrentSettings.SimPort);
            }
            else
            {
                AlohaND6Comm comm = new AlohaND6Comm();
                comm.PortName = portName;
                link = comm;
            }

            try
            {
                // The flag is reset before subscribing and opening, so a Closed from an earlier
                // link does not end the new loop at once.
                m_linkClosed = false;
                link.Closed += (s, e) => m_linkClosed = true;
                link.Open();

                // The device's type setting, mode and both number lists are read into
                // AppData.State right after opening; IsRefusedNumber later relies on those lists.
                AlohaND6GetTypeAndBlocNumbModePacket setup = link.GetTypeAndBlocNumbMode();
                AppData.State.IsCurrentAlohaTypeOn = setup.IsTypeOn;
                AppData.State.IsCurrentAlohaBlocMode = setup.IsBloc;
                AppData.State.CurrentAlohaBlocNumbers = link.GetBlocNumbNumbers2(true);
                AppData.State.CurrentAlohaNumbNumbers = link.GetBlocNumbNumbers2(false);

                // Incoming-call events are attached only after the setup reads succeed, and the
                // port name is published last, so the UI shows connected only for a fully set-up
                // link.
                link.AlohaGroupEvent += link_AlohaGroupEvent;
                AppData.State.CurrentConnectedAlohaPortName = portName;
                return link;
            }
            catch
            {
                // Any failure during open or setup closes the link, ignoring errors from Close,
                // and reports the attempt as failed with null.
                try { link.Close(); } catch { }
                return null;
            }
        }

        /// <summary>
        /// アロハがつながっている最初のシリアルポートを探す
        /// </summary>
        private static string FindAlohaPort()
        {
            string found = null;
            // The finder reports through its Finished event, so the ManualResetEvent makes this
            // call wait until the search is over and then returns the first port found, or null.
            using (ManualResetEvent finished = new ManualResetEvent(false))
            {
                AlohaND6ComPortFinder finder = new AlohaND6ComPortFinder(true);
                finder.Finished += (s, e) =>
                {
                    if (e.FoundPortNames.Count > 0) found = e.FoundPortNames[0];
                    finished.Set();
                };
                finder.Start();
                finished.WaitOne();
            }
            return found;
        }

        /// <summary>
        /// AppData.AlohaRequest の要求を処理する（成功時 LastErrorMessage は null）
        /// </summary>
        private static void ServeRequests(IAlohaND6Link link)
        {
            // Each request flag is handled at most once per pass and cleared whether or not the
            // call succeeded; AppData.State is updated only when the device accepted the change.
            if (AppData.AlohaRequest.IsChangeTypeRequested)
            {
                // The requested value is copied to a local before the call, so the state update
                // records the value that was actually sent.
                bool isTypeOn = AppData.AlohaRequest.IsTypeOn;
                if (ExecRequest(() => link.SetType(isTypeOn))) AppData.State.IsCurrentAlohaTypeOn = isTypeOn;
                AppData.AlohaRequest.IsChangeTypeRequested = false;
            }
            if (AppData.AlohaRequest.IsChangeBlocNumbModeRequested)
            {
                bool isBloc = AppData.AlohaRequest.IsBlocMode;
                if (ExecRequest(() => link.SetBlocNumbMode(isBloc))) AppData.State.IsCurrentAlohaBlocMode = isBloc;
                AppData.AlohaRequest.IsChangeBlocNumbModeRequested = false;
            }
            if (AppData.AlohaRequest.IsChangeBlocNumbersRequested)
            {
                List<string> numbers = AppData.AlohaRequest.ChangeBlocNumbers;
                if (ExecRequest(() => link.SetBlocNumbNumbers2(true, numbers))) AppData.State.CurrentAlohaBlocNumbers = numbers;
                AppData.AlohaRequest.IsChangeBlocNumbersRequested = false;
            }
            if (AppData.AlohaRequest.IsChangeNumbNumbersRequested)
            {
                List<string> numbers = AppData.AlohaRequest.ChangeNumbNumbers;
                if (ExecRequest(() => link.SetBlocNumbNumbers2(false, numbers))) AppData.State.CurrentAlohaNumbNumbers = numbers;
                AppData.AlohaRequest.IsChangeNumbNumbersRequested = false;
            }
            if (AppData.AlohaRequest.IsChangeTimeRequested)
            {
                // SetAlohaTime returns nothing, so the lambda reports success when no exception
                // was thrown.
                ExecRequest(() => { link.SetAlohaTime(DateTime.Now); return true; });
                AppData.AlohaRequest.IsChangeTimeRequested = false;
            }
            if (AppData.AlohaRequest.IsReadMemoryRequested)
            {
                int addr = AppData.AlohaRequest.ReadMemoryAddr;
                // The packet read is left in AppData.AlohaRequest for the screen that asked for
                // it.
                ExecRequest(() => { AppData.AlohaRequest.ReadMemoryExtPacket = link.ReadMemoryExt(addr); return true; });
                AppData.AlohaRequest.IsReadMemoryRequested = false;
            }
        }

        /// <summary>
        /// 要求を実行し、結果を LastErrorMessage に残す
        /// </summary>
        private static bool ExecRequest(Func<bool> request)
        {
            try
            {
                // A false result, meaning the device did not accept the setting, records a fixed
                // message, while an exception records its own message; success clears the message.
                if (request())
                {
                    AppData.AlohaRequest.LastErrorMessage = null;
                    return true;
                }
                AppData.AlohaRequest.LastErrorMessage = "アロハが設定を受け付けませんでした。";
            }
            catch (Exception ex)
            {
                AppData.AlohaRequest.LastErrorMessage = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// 毎日指定時刻にアロハの時刻を合わせる
        /// </summary>
        private void CheckAutoSetAlohaTime()
        {
            AppSettings settings = AppData.State.CurrentSettings;
            DateTime now = DateTime.Now;
            // Polled about every 50 ms while connected, so it would match many times within the
            // set minute; the date check limits it to once per day, for example at 03:00 only the
            // first pass of that minute fires.
            if (settings.IsAutoSetAlohaTime && m_lastAutoSetAlohaTimeDate != now.Date
                && now.Hour == settings.ExecSetAlohaTimeHour && now.Minute == settings.ExecSetAlohaTimeMinute)
            {
                m_lastAutoSetAlohaTimeDate = now.Date;
                // Only the request flag is raised here; ServeRequests sends the time on the same
                // pass.
                AppData.AlohaRequest.IsChangeTimeRequested = true;
            }
        }

        #endregion

        #region [ incoming call ]

        private void link_AlohaGroupEvent(object sender, GroupEventArgs e)
        {
            try
            {
                // The event arrives on the link's own thread, so BeginInvoke queues the handling
                // on the UI thread without waiting; InvalidOperationException is thrown when the
                // form has no window handle, as during shutdown, and the event is then dropped.
                this.BeginInvoke(new Action<IAlohaND6Link, GroupEventArgs>(DoGroupEvent), (IAlohaND6Link)sender, e);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 発着信トランザクションの処理（フォームのスレッド）
        /// </summary>
        private static void DoGroupEvent(IAlohaND6Link link, GroupEventArgs e)
        {
            AppData.State.LastAlohaGroupEventArgs = e;

            if (e.EventType == AlohaND6ReceivePacket.ReceivePacketType.EventIncoming)
            {
                if (AppData.State.CurrentSettings.IsPlayIncomingSound) IncomingSound.Play();

                // 登録済みの番号は着信時に着信日時を更新してから画面に渡す
                PhoneNumberRow row;
                using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
                {
                    // For a registered number the previous last incoming date moves to
                    // prev_incoming_date and the call time becomes last_incoming_date; the row is
                    // then read again so the form shows the new dates.
                    row = db.FindPhoneNumberByNumber(e.IncomingNumber);
                    if (row != null)
                    {
                        Dictionary<string, object> setParams = new Dictionary<string, object>();
                        setParams["prev_incoming_date"] = row.LastIncomingDate;
                        setParams["last_incoming_date"] = e.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss");
                        Dictionary<string, object> whereParams = new Dictionary<string, object>();
                        whereParams["phone_number"] = e.IncomingNumber;
                        db.Update("phone_numbers", setParams, whereParams);
                        row = db.FindPhoneNumberByNumber(e.IncomingNumber);
                    }
                }
                if (row == null)
                {
                    // An unregistered caller gets a row holding only the number.
                    row = new PhoneNumberRow();
                    row.PhoneNumber = e.IncomingNumber;
                }

                bool refused = IsRefusedNumber(e.IncomingNumber);
                // The caller is shown unless the setting to hide blocked calls is on and this
                // number is refused.
                if (!(AppData.State.CurrentSettings.IsIncomingBlockNoDisp && refused))
                    FormPhoneNumberEdit.ShowReadOnly(row);

                // The command stored for the number runs only when the setting allows it, and a
                // start failure is shown as an error dialog.
                if (AppData.State.CurrentSettings.IsIncomingCommandExecuting && !string.IsNullOrEmpty(row.ExecCmd))
                {
                    try { Process.Start(row.ExecCmd); }
                    catch (Exception ex) { AlohaCommon.ShowErrorDialog(ex.Message); }
                }

                if (refused)
                {
                    // 拒否された着信には受話器のイベントが来ないので、ここでトランザクションを終える
                    link.ClearIncomingTransaction();
                    // The clone keeps the incoming event unchanged while a copy marked EndTrans is
                    // handled the same way as a real end, which stops the sound and saves the
                    // history.
                    GroupEventArgs end = e.Clone();
                    end.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
                    DoGroupEvent(link, end);
                }
            }
            else if (e.EventType == AlohaND6ReceivePacket.ReceivePacketType.EventOffHook
                || e.EventType == AlohaND6ReceivePacket.ReceivePacketType.EventUnResponsive)
            {
                IncomingSound.Stop();
            }
            else if (e.EventType == AlohaND6ReceivePacket.ReceivePacketType.EndTrans)
            {
                IncomingSound.Stop();
                // The finished transaction id is recorded before the history row is written.
                AppData.State.LastFinishedAlohaIncomingTransId = e.TransId;
                SaveIncomingHistory(e);
            }
        }

        /// <summary>
        /// アロハの現在の設定で着信拒否される番号か（表示圏外とサービス競合は O で扱う）
        /// </summary>
        private static bool IsRefusedNumber(string number)
        {
            // S is looked up as O, so one list entry covers both codes.
            if (number == "S") number = "O";
            // In block mode a number is refused when it is in the block list; in allow mode it is
            // refused when it is not in the allow list, so with an empty allow list every number
            // is refused.
            if (AppData.State.IsCurrentAlohaBlocMode)
                return AppData.State.CurrentAlohaBlocNumbers.Contains(number);
            return !AppData.State.CurrentAlohaNumbNumbers.Contains(number);
        }

        /// <summary>
        /// 着信履歴に追加して上限を超えた分を消す
        /// </summary>
        private static void SaveIncomingHistory(GroupEventArgs e)
        {
            string incomingDate = e.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss");
            using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
            {
                Dictionary<string, object> history = new Dictionary<string, object>();
                // The history order number comes from the database before the row is inserted.
                history["incoming_order"] = db.GetNextIncomingOrder();
                history["incoming_date"] = incomingDate;
                history["phone_number"] = e.IncomingNumber;
                history["marked"] = 0;
                db.Insert("incoming_numbers", history);
                // After each insert the history is trimmed to the configured maximum count.
                db.RegulateIncomingNumbersTrans(AppData.Const.MAX_INCOMING_NUMBERS_COUNT);
            }
        }

        #endregion
    }
}
