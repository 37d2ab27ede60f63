using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlohaND6CommLib;
using HelloAloha3.Common;
using HelloAloha3Sim;
using Xunit;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// The simulator's FormMain with its real server on a test port, and the real client.
    /// </summary>
    public abstract class SimulatorFixture : IDisposable
    {
        /// <summary>
        /// The test port is written into the default Listen line, and the client connects to it.
        /// </summary>
        public const int Port = 19501;
        protected static string IniPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "simulator3.ini"); } }
        protected HelloAloha3Sim.FormMain m_sim;
        protected readonly List<GroupEventArgs> m_events = new List<GroupEventArgs>();
        /// <summary>
        /// Every client opened by Connect, so Dispose can close each one.
        /// </summary>
        readonly List<AlohaND6SimulatorClient> m_clients = new List<AlohaND6SimulatorClient>();

        protected SimulatorFixture(string ini = null)
        {
            File.WriteAllText(IniPath, ini ?? "[TEST]\nListen=127.0.0.1," + Port + "\n");
            // Without clearing this cached instance, AppSettings.Default would still hold a
            // previous test's values and list edits.
            typeof(HelloAloha3Sim.AppSettings).GetField("_defaultInstance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        protected void ShowSimulator()
        {
            m_sim = new HelloAloha3Sim.FormMain();
            m_sim.Show();
            Application.DoEvents();
        }

        protected AlohaND6SimulatorClient Connect()
        {
            var client = new AlohaND6SimulatorClient("127.0.0.1", Port);
            // Events may be raised off the test thread, hence the lock that Events() also takes.
            client.AlohaGroupEvent += (s, e) => { lock (m_events) m_events.Add(e); };
            client.Open();
            m_clients.Add(client);
            return client;
        }

        /// <summary>
        /// The simulator answers on the form thread, so requests go from another thread while this one pumps.
        /// </summary>
        protected static T OffThread<T>(Func<T> request)
        {
            Task<T> task = Task.Run(request);
            // Waits up to 20 seconds while pumping. GetResult rethrows any exception from the
            // request as it is, not wrapped.
            Assert.True(Wait.Until(() => task.IsCompleted, 20000));
            return task.GetAwaiter().GetResult();
        }

        protected string[] Events()
        {
            // Each event is rendered as "EventType IncomingNumber" for comparison.
            lock (m_events) return m_events.ConvertAll(e => e.EventType + " " + e.IncomingNumber).ToArray();
        }

        public virtual void Dispose()
        {
            foreach (var client in m_clients) client.Close();
            Ui.CloseAll();
        }
    }

    public class SimulatorTests : SimulatorFixture
    {
        [DllImport("libuser32.so")]
        static extern IntPtr FindWindow(string className, string title);

        [Fact]
        public void StartListensAndEnablesCallsOnceAClientConnects()
        {
            ShowSimulator();
            // The title shows the section name and the listen address.
            Assert.Equal("アロハND6シミュレータ - TEST (127.0.0.1," + Port + ")", m_sim.Text);
            // Until a client connects, the no-connection message shows and panel1 is disabled.
            Assert.True(Wait.Until(() => Ui.Find<Label>(m_sim, "lblNoConnectionMsg").Visible && !Ui.Find<Panel>(m_sim, "panel1").Enabled));

            // A second simulator process started in the same directory must exit on its own.
            var second = Process.Start(new ProcessStartInfo("mono", "HelloAloha3Sim.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false });
            Assert.True(Wait.Until(() => second.HasExited, 20000));

            var client = Connect();
            {
                Assert.True(Wait.Until(() => !Ui.Find<Label>(m_sim, "lblNoConnectionMsg").Visible && Ui.Find<Panel>(m_sim, "panel1").Enabled));
                // Once connected the panel is enabled, and CheckCon returns "ALOHA".
                Assert.Equal("ALOHA", OffThread(() => client.CheckCon()));
            }
        }

        [Fact]
        public void CallsReachTheClientAndAreStoredInMemory()
        {
            ShowSimulator();
            var client = Connect();
            using (var dialogs = new Dialogs())
            {
                var number = Ui.Find<ComboBox>(m_sim, "cboNumber");
                number.Text = "";
                // An empty number is refused with an error, and no call starts.
                Ui.Click(m_sim, "発信開始");
                Assert.Equal(new[] { "エラー: 電話番号を入力して下さい。" }, dialogs.Seen.ToArray());

                // Hyphens are dropped, so the client receives 0312345678. Start, pick up and hang
                // up give four events, in that order.
                number.Text = "03-1234-5678";
                Ui.Click(m_sim, "発信開始");
                Ui.Click(m_sim, "受話器を取る");
                Ui.Click(m_sim, "受話器を置く");
                Assert.True(Wait.Until(() => Events().Length == 4));
                Assert.Equal(new[] { "EventIncoming 0312345678", "EventOffHook 0312345678", "EventOnHook 0312345678", "EndTrans 0312345678" }, Events());
                // When the call ends, the button caption goes back to start.
                Assert.True(Wait.Until(() => Ui.Find<Button>(m_sim, "btnSendAndCancel").Text == "発信開始"));

                // Stopping an unanswered call gives an unresponsive event. "P" arrives with the
                // Unnotify number type on its incoming event, m_events[4].
                number.Text = "P";
                Ui.Click(m_sim, "発信開始");
                Ui.Click(m_sim, "発信停止");
                Assert.True(Wait.Until(() => Events().Length == 7));
                Assert.Equal(new[] { "EventIncoming P", "EventUnResponsive P", "EndTrans P" }, new List<string>(Events()).GetRange(4, 3).ToArray());
                Assert.Equal(AlohaND6Packet.PhoneNumberType.Unnotify, m_events[4].IncomingNumberType);
                // The off-hook PC time is not earlier than the incoming PC time.
                Assert.True(m_events[1].OffHookTimePc >= m_events[0].IncomingTimePc);
            }
            var ini = new IniFile(IniPath);
            // The newest call is stored under key 1 and the earlier one moves to key 2. The last
            // field is 0 for the stopped call and 1 for the answered one.
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d,P,\d{4}/\d\d/\d\d \d\d:\d\d,0$", ini.ReadString("TEST", "1", ""));
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d,0312345678,\d{4}/\d\d/\d\d \d\d:\d\d,1$", ini.ReadString("TEST", "2", ""));
        }

        [Fact]
        public void RefusedNumbersShowBlockedAndReturnToReady()
        {
            ShowSimulator();
            // Entries are edited directly on the shared Default instance, which the running form
            // uses.
            HelloAloha3Sim.AppSettings.Default.BlocNumberList[3] = "0399999999";
            HelloAloha3Sim.AppSettings.Default.BlocNumberList[4] = "O";
            var client = Connect();
            {
                // With block mode on, each of these three is refused. The blocked label shows at
                // once, off-hook stays disabled, and the label hides again within 5 seconds.
                foreach (string n in new[] { "0399999999", "S", "012345678900" })
                {
                    Ui.Find<ComboBox>(m_sim, "cboNumber").Text = n;
                    Ui.Click(m_sim, "発信開始");
                    Assert.True(Ui.Find<Label>(m_sim, "lblNumberBlocked").Visible);
                    Assert.False(Ui.Find<Button>(m_sim, "btnOffHook").Enabled);
                    Assert.True(Wait.Until(() => !Ui.Find<Label>(m_sim, "lblNumberBlocked").Visible, 5000));
                }
                // With IsBloc off, NumbNumberList decides: a number not in it is refused and a
                // listed number rings normally.
                HelloAloha3Sim.AppSettings.Default.IsBloc = false;
                HelloAloha3Sim.AppSettings.Default.NumbNumberList[0] = "0311111111";
                Ui.Find<ComboBox>(m_sim, "cboNumber").Text = "0322222222";
                Ui.Click(m_sim, "発信開始");
                Assert.True(Ui.Find<Label>(m_sim, "lblNumberBlocked").Visible);
                Assert.True(Wait.Until(() => !Ui.Find<Label>(m_sim, "lblNumberBlocked").Visible, 5000));
                Ui.Find<ComboBox>(m_sim, "cboNumber").Text = "0311111111";
                Ui.Click(m_sim, "発信開始");
                Assert.False(Ui.Find<Label>(m_sim, "lblNumberBlocked").Visible);
                Assert.True(Ui.Find<Button>(m_sim, "btnOffHook").Enabled);
                // All five attempts, refused ones included, reach the client as EventIncoming
                // only.
                Assert.True(Wait.Until(() => Events().Length == 5));
                Assert.All(Events(), e => Assert.StartsWith("EventIncoming", e));
            }
        }

        [Fact]
        public void MemoryDialogShowsChecksAndSaves()
        {
            // One answered call is stored under key 1 before the form loads.
            File.AppendAllText(IniPath, "1=2024/03/15 10:20,0312345678,2024/03/15 10:21,1\n");
            ShowSimulator();
            using (var dialogs = new Dialogs())
            {
                dialogs.Handler = f =>
                {
                    Assert.Equal("2024/03/15 10:20", Ui.Find<TextBox>(f, "txtIncomingTime01").Text);
                    Assert.Equal("0312345678", Ui.Find<ComboBox>(f, "cboNumber01").Text);
                    // OfUr 1 in the stored record selects index 1 of the combo box.
                    Assert.Equal(1, Ui.Find<ComboBox>(f, "cboOfUr01").SelectedIndex);
                    Assert.Equal("", Ui.Find<TextBox>(f, "txtIncomingTime02").Text);
                    Ui.Find<ComboBox>(f, "cboNumber02").Text = "C";
                    Ui.Click(f, "OK");
                    // OK is refused until the incoming time and the time are both filled and the
                    // incoming time parses. The fourth OK passes with OfUr set to index 0.
                    Ui.Find<TextBox>(f, "txtIncomingTime02").Text = "2024/3/16 9:05";
                    Ui.Click(f, "OK");
                    Ui.Find<TextBox>(f, "txtIncomingTime02").Text = "not a date";
                    Ui.Click(f, "OK");
                    Ui.Find<TextBox>(f, "txtIncomingTime02").Text = "2024/3/16 9:05";
                    Ui.Find<TextBox>(f, "txtTime02").Text = "2024/3/16 9:06";
                    Ui.Find<ComboBox>(f, "cboOfUr02").SelectedIndex = 0;
                    Ui.Click(f, "OK");
                    return true;
                };
                Ui.Click(m_sim, "メモリ設定");
                Assert.True(Wait.Until(() => dialogs.Seen.Count == 4));
                Assert.Equal(new[] { "エラー: No.2 の着信日時を入力して下さい。", "エラー: No.2 の日時を入力して下さい。", "エラー: No.2 の着信日時を確認して下さい。" }, dialogs.Seen.GetRange(1, 3).ToArray());
            }
            // The saved times are rewritten in zero-padded form.
            Assert.Equal("2024/03/16 09:05,C,2024/03/16 09:06,0", new IniFile(IniPath).ReadString("TEST", "2", ""));
        }

        [Fact]
        public void BlocNumbDialogSavesWhatTheServerThenAnswers()
        {
            ShowSimulator();
            var client = Connect();
            using (var dialogs = new Dialogs())
            {
                dialogs.Handler = f =>
                {
                    // Turning type on and choosing rboNumb is saved as TYPE=1 and
                    // BLOC_NUMB_Mode=1, and IsBloc reads false. Grid column 1 feeds the bloc list
                    // and column 2 the numb list, and " P " is trimmed.
                    Ui.Find<CheckBox>(f, "chkTypeOn").Checked = true;
                    Ui.Find<RadioButton>(f, "rboNumb").Checked = true;
                    var grid = Ui.Find<DataGridView>(f, "gridNumbers");
                    grid.Rows[0].Cells[1].Value = "0399999999";
                    grid.Rows[29].Cells[2].Value = " P ";
                    Ui.Click(f, "OK");
                    return true;
                };
                Ui.Click(m_sim, "着信拒否・許可");
                var setup = OffThread(() => client.GetTypeAndBlocNumbMode());
                Assert.True(setup.IsTypeOn);
                Assert.False(setup.IsBloc);
                Assert.Equal("0399999999", OffThread(() => client.GetBlocNumbNumbers2(true))[0]);
                Assert.Equal("P", OffThread(() => client.GetBlocNumbNumbers2(false))[29]);
                var ini = new IniFile(IniPath);
                Assert.Equal(("1", "1", "P"), (ini.ReadString("TEST", "TYPE", ""), ini.ReadString("TEST", "BLOC_NUMB_Mode", ""), ini.ReadString("TEST", "NUMB_30", "")));

                // Cancel keeps the earlier settings, so type stays on.
                dialogs.Handler = f => { Ui.Find<CheckBox>(f, "chkTypeOn").Checked = false; Ui.Click(f, "キャンセル"); return true; };
                Ui.Click(m_sim, "着信拒否・許可");
                Assert.True(OffThread(() => client.GetTypeAndBlocNumbMode()).IsTypeOn);
            }
        }

        [Fact]
        public void ServedRequestsThroughTheClient()
        {
            File.AppendAllText(IniPath, "1=2024/03/15 10:20,S,2024/03/15 10:21,0\n");
            ShowSimulator();
            var client = Connect();
            {
                Assert.True(OffThread(() => client.SetType(true)));
                Assert.True(OffThread(() => client.SetBlocNumbMode(false)));
                var setup = OffThread(() => client.GetTypeAndBlocNumbMode());
                Assert.Equal((true, false), (setup.IsTypeOn, setup.IsBloc));

                // Setting the bloc list fills its first entries and leaves the rest "". The
                // "1/2/3" call fails, and the numb list stays all 30 empty.
                Assert.True(OffThread(() => client.SetBlocNumbNumbers2(true, new List<string> { "0311111111", "C" })));
                Assert.False(OffThread(() => client.SetBlocNumbNumbers(false, "1/2/3")));
                Assert.Equal(new[] { "0311111111", "C", "" }, OffThread(() => client.GetBlocNumbNumbers2(true)).GetRange(0, 3).ToArray());
                Assert.Equal(30, OffThread(() => client.GetBlocNumbNumbers2(false)).FindAll(s => s == "").Count);

                // Record 1 comes from the ini line. Number "S" maps to ServiceConflict, last field
                // 0 reads as unresponsive, and the third field gives OffHookUrTime.
                var stored = OffThread(() => client.ReadMemoryExt(1));
                Assert.False(stored.IsMemoryNothing);
                Assert.True(stored.IsMemoryUnresponsive);
                Assert.Equal(("S", AlohaND6Packet.PhoneNumberType.ServiceConflict), (stored.IncomingNumber, stored.NumberType));
                Assert.Equal(new DateTime(2024, 3, 15, 10, 21, 0), stored.OffHookUrTime);
                Assert.True(OffThread(() => client.ReadMemoryExt(2)).IsMemoryNothing);
                // An empty slot and a position past 30 both report nothing stored.
                Assert.True(OffThread(() => client.ReadMemoryExt(31)).IsMemoryNothing);

                // SetAlohaTime is called from the test thread without OffThread, and its result is
                // not checked.
                client.SetAlohaTime(DateTime.Now);
            }
            // A client that was never opened throws NotYetOpen.
            var ex = Assert.Throws<AlohaND6CommException>(() => new AlohaND6SimulatorClient("127.0.0.1", Port).CheckCon());
            Assert.Equal(AlohaND6CommException.ErrorNumberDef.NotYetOpen, ex.ErrorNumber);
        }
    }

    public class SimulatorSettingsTests : SimulatorFixture
    {
        /// <summary>
        /// Section X has a port that is not a number, the modes, BLOC_2 and four memory lines, of
        /// which only the first is well formed. In TEST, Listen has no port.
        /// </summary>
        public SimulatorSettingsTests() : base(
            "[X]\nListen=0.0.0.0,abc\nTYPE=1\nBLOC_NUMB_Mode=1\nBLOC_2=03\n" +
            "1=2024/03/15 10:20,0312345678,2024/03/15 10:21,1\n2=bad,03,2024/03/15 10:21,1\n3=2024/03/15 10:20,03,2024/03/15 10:21,2\n4=2024/03/15 10:20,03\n" +
            "[TEST]\nListen=localhost\n") { }

        [Fact]
        public void LoadKeepsGoodRecordsAndClearsBadOnes()
        {
            var x = new HelloAloha3Sim.AppSettings("X");
            // The port falls back to 9501. BLOC_NUMB_Mode=1 reads as IsBloc false.
            Assert.Equal(("0.0.0.0", 9501, true, false), (x.ListenAddr, x.ListenPort, x.IsTypeOn, x.IsBloc));
            // BLOC_2 fills index 1 of the bloc list.
            Assert.Equal("03", x.BlocNumberList[1]);
            Assert.Equal(("2024/03/15 10:20", "0312345678", "2024/03/15 10:21", 1), (x.MemoryList[0].IncomingTime, x.MemoryList[0].Number, x.MemoryList[0].Time, x.MemoryList[0].OfUr));
            // Lines with a bad date, an OfUr of 2, or missing fields load as empty slots.
            for (int i = 1; i < 4; i++)
                Assert.Equal(("", ""), (x.MemoryList[i].IncomingTime, x.MemoryList[i].Number));

            x.MemoryList[1].IncomingTime = "2024/03/16 09:00";
            x.MemoryList[1].Number = "C";
            x.MemoryList[1].Time = "2024/03/16 09:01";
            x.IsBloc = true;
            // A slot whose OfUr was never set saves as 0. Key 3 is written back empty, replacing
            // the bad line.
            x.SaveMemoryList();
            x.SaveBlocNumb();
            var y = new HelloAloha3Sim.AppSettings("X");
            Assert.Equal(("C", 0, true), (y.MemoryList[1].Number, y.MemoryList[1].OfUr, y.IsBloc));
            Assert.Equal("", new IniFile(IniPath).ReadString("X", "3", "?"));

            var test = new HelloAloha3Sim.AppSettings("TEST");
            Assert.Equal(("localhost", 9501), (test.ListenAddr, test.ListenPort));
            // A clone keeps all 30 memory slots.
            Assert.Equal(30, test.Clone().MemoryList.Count);
        }
    }
}
