/*
 * StdErr captures what the process writes to file descriptor 2, so messages from native code can
 * be checked. DeviceLinkTests runs the main program through MainProgramFixture (aliased Main)
 * against the simulator window from SimulatorFixture, over TCP at the port named in the INI file.
 * It checks connection labels, settings pushed to the simulator, incoming-call handling and the
 * database rows each call leaves. DeviceStandInLinkTests drives the same worker over a PtyDevice
 * serial pair: it sets each AppData.AlohaRequest flag and waits for the worker to clear it. Every
 * wait polls through Wait.Until, which also pumps the WinForms message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlohaND6CommLib;
using HelloAloha3.Common;
using Xunit;
using Main = HelloAloha3.Tests.MainProgramFixture;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// Catches what this process writes to its standard error (the winmm stand-in reports the ring there).
    /// </summary>
    public sealed class StdErr : IDisposable
    {
        /// <summary>
        /// Calls the C library directly, so this class only works where libc can be loaded.
        /// </summary>
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        readonly string m_path = Path.GetTempFileName();
        readonly FileStream m_file;
        readonly int m_saved;

        public StdErr()
        {
            m_file = new FileStream(m_path, FileMode.Create);
            // Keeps a duplicate of the original descriptor 2, so Dispose can put it back.
            m_saved = dup(2);
            // After this, anything in the process that writes to descriptor 2 lands in the temp
            // file, native code included. The file handle's value is used as the descriptor.
            dup2((int)m_file.SafeFileHandle.DangerousGetHandle(), 2);
        }

        /// <summary>
        /// Reads the whole file on each access, while the redirection is still active.
        /// </summary>
        public string Text { get { return File.ReadAllText(m_path); } }

        public void Dispose()
        {
            // Descriptor 2 is restored before the file is closed, so it is never left pointing at
            // a closed descriptor.
            dup2(m_saved, 2);
            m_file.Dispose();
        }
    }

    /// <summary>
    /// FormMain's own connection worker against the simulator's server and client, and the device stand-in.
    /// </summary>
    public class DeviceLinkTests : SimulatorFixture
    {
        static readonly string TestSettings = "[Settings]\nAlohaND6Port=TEST\n[Settings.Simulators]\nTEST=127.0.0.1," + Port + "\n";

        public DeviceLinkTests()
        {
            // The settings file is rewritten before each test, so no test inherits another's port
            // choice.
            Main.PrepareFiles(TestSettings);
        }

        /// <summary>
        /// The main program's connection, and the simulator's call controls once it has a client.
        /// </summary>
        bool Connected(string port)
        {
            // Waits up to 15 s. For a port it also waits until the simulator's panel1 is enabled,
            // meaning the simulator has its client. For null it only waits for the main program to
            // report no connection.
            return Wait.Until(() => AppData.State.CurrentConnectedAlohaPortName == port
                && (port == null || Ui.Find<Panel>(m_sim, "panel1").Enabled), 15000);
        }

        [Fact]
        public void ConnectsToTheSimulatorResetsAndReconnects()
        {
            var main = Main.ShowMain();
            // Nothing connects until the simulator window exists.
            Assert.Null(AppData.State.CurrentConnectedAlohaPortName);
            ShowSimulator();
            Assert.True(Connected("TEST"));
            Assert.True(Wait.Until(() => Ui.Find<Label>(main, "lblConnection").Text == "電話番号発信シミュレータモードです。 (TEST)"));
            Ui.Click(main, "設定");
            var settings = Ui.OpenForm<HelloAloha3.FormSettings>();
            var status = Ui.Find<Label>(settings, "lblAlohaConnectionStatus");
            Assert.True(Wait.Until(() => status.Text == "電話番号発信シミュレータモードです。"));

            // The simulator's type flag is changed before the reset. Seeing it in AppData after
            // reconnecting shows that the reconnect reads the device state again.
            HelloAloha3Sim.AppSettings.Default.IsTypeOn = true;
            Ui.Click(settings, "接続リセット");
            Assert.True(Wait.Until(() => AppData.State.IsCurrentAlohaTypeOn && AppData.State.CurrentConnectedAlohaPortName == "TEST"));

            // Closing the simulator drops the link, and both status labels must switch to the
            // not-connected text.
            m_sim.Close();
            Assert.True(Connected(null));
            Assert.True(Wait.Until(() => status.Text == "アロハに接続していません。" && Ui.Find<Label>(main, "lblConnection").Text == "アロハに接続していません。"));
            // Reopening the simulator reconnects without restarting the main program.
            ShowSimulator();
            Assert.True(Connected("TEST"));
        }

        [Fact]
        public void DeviceSettingsReachTheSimulator()
        {
            var main = Main.ShowMain();
            ShowSimulator();
            Assert.True(Connected("TEST"));
            Ui.Click(main, "設定");
            var settings = Ui.OpenForm<HelloAloha3.FormSettings>();
            // The device group box is enabled only while connected, so the test waits before
            // touching it.
            Assert.True(Wait.Until(() => Ui.Find<GroupBox>(settings, "groupBoxAlohaSettei").Enabled));
            var sim = HelloAloha3Sim.AppSettings.Default;
            using (var dialogs = new Dialogs())
            {
                // Setting the radio button sends the setting at once; the simulator's flag changes
                // without any save step.
                Ui.Find<RadioButton>(settings, "radNumberDisplayNoSupported").Checked = true;
                Assert.True(sim.IsTypeOn);
                Ui.Find<RadioButton>(settings, "radNumberAllowMode").Checked = true;
                Assert.False(sim.IsBloc);
                Assert.False(AppData.State.IsCurrentAlohaBlocMode);

                string slot1 = "0399999999";
                // The handler fills the first slot with whatever slot1 holds when the dialog
                // opens. Because slot1 is captured, the later assignments change what each
                // following dialog registers.
                dialogs.Handler = f => { Ui.Find<TextBox>(f, "txtBlocNumber01").Text = slot1; Ui.Click(f, "登録"); return true; };
                Ui.Click(settings, "拒否メモリ");
                Assert.Equal("0399999999", sim.BlocNumberList[0]);
                slot1 = "C";
                Ui.Click(settings, "許可メモリ");
                Assert.Equal("C", sim.NumbNumberList[0]);
                Assert.Equal("C", AppData.State.CurrentAlohaNumbNumbers[0]);
                Ui.Click(settings, "時刻設定");
                Assert.Equal(2, dialogs.Seen.Count);

                slot1 = "1/2";
                Ui.Click(settings, "許可メモリ");
                // The device rejects "1/2". The last message is the error, and both the simulator
                // list and AppData keep the previous "C".
                Assert.Equal("エラー: アロハが設定を受け付けませんでした。", dialogs.Seen[dialogs.Seen.Count - 1]);
                Assert.Equal("C", sim.NumbNumberList[0]);
                Assert.Equal("C", AppData.State.CurrentAlohaNumbNumbers[0]);
            }
        }

        [Fact]
        public void IncomingCallsFromTheSimulator()
        {
            // Set before the main program starts, so the third call below comes from a refused
            // number.
            HelloAloha3Sim.AppSettings.Default.BlocNumberList[0] = "0399999999";
            var main = Main.ShowMain();
            // A separate connection from Main.Db writes the phone-book entry that the call will
            // match.
            using (var db = Main.Db())
                db.Insert("phone_numbers", new Dictionary<string, object> { ["phone_number"] = "0312345678", ["owner_name"] = "山田", ["last_incoming_date"] = "2024/01/01 10:00:00" });
            ShowSimulator();
            Assert.True(Connected("TEST"));
            var number = Ui.Find<ComboBox>(m_sim, "cboNumber");
            string ring;
            HelloAloha3.FormPhoneNumberEdit edit = null;
            // The capture spans the whole call, so both the start and the stop of the ring sound
            // are recorded.
            using (var err = new StdErr())
            {
                number.Text = "0312345678";
                Ui.Click(m_sim, "発信開始");
                Assert.True(Wait.Until(() => (edit = Ui.OpenForm<HelloAloha3.FormPhoneNumberEdit>()) != null));
                Assert.Equal("山田", Ui.Find<TextBox>(edit, "txtName").Text);
                Assert.Equal("0312345678", Ui.Find<TextBox>(edit, "txtIncomingPhoneNumber").Text);
                // The off-hook timer has started, which shows the form is tracking the live call.
                Assert.True(Wait.Until(() => Ui.Find<TextBox>(edit, "txtOffHookSeconds").Text.StartsWith("00:00:0")));
                Ui.Click(m_sim, "受話器を取る");
                Assert.True(Wait.Until(() => Ui.Find<TextBox>(edit, "txtOnHookSeconds").Text.StartsWith("00:00:0")));
                Ui.Click(m_sim, "受話器を置く");
                // The call is finished once the last finished TransId equals the current event's
                // TransId.
                Assert.True(Wait.Until(() => AppData.State.LastFinishedAlohaIncomingTransId == AppData.State.LastAlohaGroupEventArgs.TransId));
                ring = err.Text;
            }
            Assert.Contains("winmm: playing " + Path.Combine(Main.Dir, "ring.wav"), ring);
            Assert.Contains("winmm: stopped", ring);
            using (var db = Main.Db())
            {
                PhoneNumberRow row = db.FindPhoneNumberByNumber("0312345678");
                // Taking the call moved the old last date into PrevIncomingDate. The new last date
                // is the PC time of the call, and the call became history row 1.
                Assert.Equal("2024/01/01 10:00:00", row.PrevIncomingDate);
                string date = AppData.State.LastAlohaGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss");
                Assert.Equal(date, row.LastIncomingDate);
                Assert.Equal("0312345678", db.FindIncomingPhoneNumber(1, date).PhoneNumber);
            }

            string first = AppData.State.LastAlohaGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss");
            Assert.True(Wait.Until(() => Ui.Find<Button>(m_sim, "btnSendAndCancel").Text == "発信開始"));
            Ui.Click(m_sim, "発信開始");
            // A different TransId shows that a new call has started.
            Assert.True(Wait.Until(() => AppData.State.LastFinishedAlohaIncomingTransId != AppData.State.LastAlohaGroupEventArgs.TransId));
            // The form left open from the first call shows that call's time as the previous
            // incoming time.
            Assert.True(Wait.Until(() => Ui.Find<TextBox>(edit, "txtPrevIncomingTime").Text == first), Ui.Find<TextBox>(edit, "txtPrevIncomingTime").Text);
            using (var db = Main.Db())
            {
                PhoneNumberRow row = db.FindPhoneNumberByNumber("0312345678");
                Assert.Equal(first, row.PrevIncomingDate);
                Assert.Equal(AppData.State.LastAlohaGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss"), row.LastIncomingDate);
            }
            Ui.Click(m_sim, "発信停止");
            // Stopping without answering leaves 未応答 in the on-hook field.
            Assert.True(Wait.Until(() => Ui.Find<TextBox>(edit, "txtOnHookSeconds").Text == "未応答"));

            Assert.True(Wait.Until(() => Ui.Find<Button>(m_sim, "btnSendAndCancel").Text == "発信開始"));
            number.Text = "0399999999";
            Ui.Click(m_sim, "発信開始");
            HelloAloha3.FormPhoneNumberEdit refused = null;
            // Two edit forms can be open at once, so the refused one is picked by its attached
            // number.
            Assert.True(Wait.Until(() => (refused = Array.Find(OpenForms(), f => f is HelloAloha3.FormPhoneNumberEdit && ((HelloAloha3.FormPhoneNumberEdit)f).AttachedPhoneNumber == "0399999999") as HelloAloha3.FormPhoneNumberEdit) != null));
            Assert.True(Wait.Until(() => Ui.Find<Label>(refused, "lblIncomingBlockedMsg").Visible));
            // Three history rows, one per call, the refused call included.
            using (var db = Main.Db()) Assert.Equal(3, db.GetIncomingNumberTotalRowCount());
        }

        [Fact]
        public void PhoneWindowOpenedBeforeTheCallsShowsThePreviousCall()
        {
            Main.ShowMain();
            using (var db = Main.Db())
            {
                db.Insert("phone_numbers", new Dictionary<string, object> { ["phone_number"] = "0355556666", ["owner_name"] = "佐藤" });
                // The edit window is opened by hand before any call, so the calls must update a
                // form that is already showing.
                HelloAloha3.FormPhoneNumberEdit.ShowEdit(db.FindPhoneNumberByNumber("0355556666"));
            }
            var edit = Ui.OpenForm<HelloAloha3.FormPhoneNumberEdit>();
            ShowSimulator();
            Assert.True(Connected("TEST"));
            Ui.Find<ComboBox>(m_sim, "cboNumber").Text = "0355556666";
            Ui.Click(m_sim, "発信開始");
            Ui.Click(m_sim, "発信停止");
            Assert.True(Wait.Until(() => Ui.Find<TextBox>(edit, "txtOnHookSeconds").Text == "未応答"));
            string first = AppData.State.LastAlohaGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss");
            Assert.True(Wait.Until(() => Ui.Find<Button>(m_sim, "btnSendAndCancel").Text == "発信開始"));
            Ui.Click(m_sim, "発信開始");
            // On the second call the window shows the first call's time as the previous one.
            Assert.True(Wait.Until(() => Ui.Find<TextBox>(edit, "txtPrevIncomingTime").Text == first), Ui.Find<TextBox>(edit, "txtPrevIncomingTime").Text);
        }

        /// <summary>
        /// Copies Application.OpenForms into an array, so Array.Find can search it.
        /// </summary>
        static Form[] OpenForms()
        {
            var forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            return forms.ToArray();
        }

        [Fact]
        public void HistoryIsTrimmedToItsLimit()
        {
            var main = Main.ShowMain();
            using (var db = Main.Db())
                db.ExecuteNoQuery("WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x + 1 FROM c WHERE x < 10000) INSERT INTO incoming_numbers SELECT x, 'old' || x, '03', 0 FROM c");
            ShowSimulator();
            Assert.True(Connected("TEST"));
            Ui.Find<ComboBox>(m_sim, "cboNumber").Text = "0312345678";
            Ui.Click(m_sim, "発信開始");
            Ui.Click(m_sim, "発信停止");
            using (var db = Main.Db())
            {
                // Waits up to 30 s for the call to be stored as order 10001 under its PC time.
                Assert.True(Wait.Until(() => db.IsIncomingNumberExists(10001, AppData.State.LastAlohaGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss")), 30000));
                Assert.Equal(HelloAloha3.AppData.Const.MAX_INCOMING_NUMBERS_COUNT, db.GetIncomingNumberTotalRowCount());
                // After trimming to the limit, order 1 (the oldest) is gone and order 2 remains.
                Assert.False(db.IsIncomingNumberExists(1, "old1"));
                Assert.True(db.IsIncomingNumberExists(2, "old2"));
                // The next order stays max+1, so trimmed order numbers are not reused.
                Assert.Equal(10002, db.GetNextIncomingOrder());
            }
        }
    }

    /// <summary>
    /// FormMain's worker on the device stand-in: a named port and the automatic search, and each request flag.
    /// </summary>
    public class DeviceStandInLinkTests : IDisposable
    {
        PtyDevice m_pty;

        /// <summary>
        /// Closes every form and clears ND6_CTS even when a test fails, so the next test starts
        /// with the line up and no windows open.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
            Environment.SetEnvironmentVariable("ND6_CTS", null);
            m_pty.Dispose();
        }

        /// <summary>
        /// Sets a request's value and flag, then waits up to 10 s for the worker to clear the flag,
        /// which marks the request as served.
        /// </summary>
        static void Request(Action set, Func<bool> pending)
        {
            set();
            Assert.True(Wait.Until(() => !pending(), 10000));
        }

        [Fact]
        public void NamedPortServesEveryRequestFlag()
        {
            m_pty = new PtyDevice();
            var log = new StringWriter();
            // The device writes its log from its own thread while the test reads it, so the writer
            // is synchronized.
            m_pty.Device.Log = TextWriter.Synchronized(log);
            Main.PrepareFiles("[Settings]\nAlohaND6Port=" + m_pty.AppPort + "\n");
            var main = Main.ShowMain();
            Assert.True(Wait.Until(() => AppData.State.CurrentConnectedAlohaPortName == m_pty.AppPort, 15000));
            Assert.True(Wait.Until(() => Ui.Find<Label>(main, "lblConnection").Text == "アロハに接続しています。 (" + m_pty.AppPort + ")"));
            var d = m_pty.Device;

            Request(() => { AppData.AlohaRequest.IsTypeOn = true; AppData.AlohaRequest.IsChangeTypeRequested = true; }, () => AppData.AlohaRequest.IsChangeTypeRequested);
            // A null LastErrorMessage means the request succeeded.
            Assert.Null(AppData.AlohaRequest.LastErrorMessage);
            Assert.True(d.IsTypeOn && AppData.State.IsCurrentAlohaTypeOn);
            Request(() => { AppData.AlohaRequest.IsBlocMode = false; AppData.AlohaRequest.IsChangeBlocNumbModeRequested = true; }, () => AppData.AlohaRequest.IsChangeBlocNumbModeRequested);
            Assert.False(d.IsBloc || AppData.State.IsCurrentAlohaBlocMode);
            Request(() => { AppData.AlohaRequest.ChangeBlocNumbers = new List<string> { "0399999999" }; AppData.AlohaRequest.IsChangeBlocNumbersRequested = true; }, () => AppData.AlohaRequest.IsChangeBlocNumbersRequested);
            Assert.Equal("0399999999", d.BlocNumbers[0]);
            Request(() => { AppData.AlohaRequest.ChangeNumbNumbers = new List<string> { "P" }; AppData.AlohaRequest.IsChangeNumbNumbersRequested = true; }, () => AppData.AlohaRequest.IsChangeNumbNumbersRequested);
            Assert.Equal("P", d.NumbNumbers[0]);
            Request(() => AppData.AlohaRequest.IsChangeTimeRequested = true, () => AppData.AlohaRequest.IsChangeTimeRequested);
            // The device log holds the time command it received, carrying today's date in yyyyMMdd
            // form.
            Assert.Contains("< C" + DateTime.Now.ToString("yyyyMMdd"), log.ToString());

            d.Call("P");
            d.Unanswered();
            // One unanswered call is in the device memory, and address 1 reads it back. The worker
            // also stores that call as a history row.
            Request(() => { AppData.AlohaRequest.ReadMemoryAddr = 1; AppData.AlohaRequest.IsReadMemoryRequested = true; }, () => AppData.AlohaRequest.IsReadMemoryRequested);
            Assert.Equal("P", AppData.AlohaRequest.ReadMemoryExtPacket.IncomingNumber);
            Assert.True(Wait.Until(() => { using (var db = Main.Db()) return db.GetIncomingNumberTotalRowCount() == 1; }));

            Request(() => { AppData.AlohaRequest.ChangeNumbNumbers = new List<string> { "1/2" }; AppData.AlohaRequest.IsChangeNumbNumbersRequested = true; }, () => AppData.AlohaRequest.IsChangeNumbNumbersRequested);
            Assert.Equal("アロハが設定を受け付けませんでした。", AppData.AlohaRequest.LastErrorMessage);
            // A rejected list leaves the state holding the previous value.
            Assert.Equal("P", AppData.State.CurrentAlohaNumbNumbers[0]);
            // A silent device lets the request time out. The error is recorded and the type state
            // keeps its old value.
            d.IsSilent = true;
            Request(() => { AppData.AlohaRequest.IsTypeOn = false; AppData.AlohaRequest.IsChangeTypeRequested = true; }, () => AppData.AlohaRequest.IsChangeTypeRequested);
            Assert.Equal("タイプOFF設定タイムアウト", AppData.AlohaRequest.LastErrorMessage);
            Assert.True(AppData.State.IsCurrentAlohaTypeOn);
            // With the CTS line held off, the time request fails with the CTS-specific timeout
            // message.
            Environment.SetEnvironmentVariable("ND6_CTS", "off");
            Request(() => AppData.AlohaRequest.IsChangeTimeRequested = true, () => AppData.AlohaRequest.IsChangeTimeRequested);
            Assert.Equal("時刻設定タイムアウト（CTS=OFF）", AppData.AlohaRequest.LastErrorMessage);
            Environment.SetEnvironmentVariable("ND6_CTS", null);
            d.IsSilent = false;

            Request(() => AppData.AlohaRequest.IsDisconnectRequested = true, () => AppData.AlohaRequest.IsDisconnectRequested);
            // After a disconnect request the worker connects to the same named port again.
            Assert.True(Wait.Until(() => AppData.State.CurrentConnectedAlohaPortName == m_pty.AppPort, 15000));
        }

        [Fact]
        public void AutomaticSearchFindsTheDevice()
        {
            // A /dev/ttyUSB link name (50 to 98) places the pty among the names the automatic
            // search tries.
            m_pty = new PtyDevice("/dev/ttyUSB" + new Random().Next(50, 99));
            // An empty AlohaND6Port makes the main program search for the device.
            Main.PrepareFiles("[Settings]\nAlohaND6Port=\n");
            Main.ShowMain();
            Assert.True(Wait.Until(() => AppData.State.CurrentConnectedAlohaPortName == m_pty.AppPort, 20000));
        }
    }
}
