/*
 * Tests that drive the main program's forms in this process, and that run it as separate mono
 * processes to check start and shutdown. Each test class derives from MainProgramFixture. Its
 * constructor deletes the settings, bounds and database files in the base directory, writes fresh
 * settings and resets two AppData.State values, and Dispose closes every open form through
 * Ui.CloseAll. Forms are reached through Ui helpers: they find controls by name, click buttons by
 * caption and call non-public members. Dialogs collects the text of shown messages in Seen and can
 * act on a modal form through its Handler. Settings, window bounds and AppData.State are
 * process-wide, so each test relies on this reset having run before it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HelloAloha3.Common;
using Xunit;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// The main program's files beside it, made anew for each test; the main window when asked for.
    /// </summary>
    public abstract class MainProgramFixture : IDisposable
    {
        /// <summary>
        /// The test binaries' base directory, where the program reads its settings, bounds and
        /// database files, so every path here is built from it.
        /// </summary>
        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>
        /// By default the settings name the port TEST and give it a simulator entry of localhost,
        /// port 9. AppSettingsTests passes its own text instead.
        /// </summary>
        protected MainProgramFixture(string settings = "[Settings]\nAlohaND6Port=TEST\n[Settings.Simulators]\nTEST=localhost,9\n")
        {
            PrepareFiles(settings);
        }

        public static void PrepareFiles(string settings)
        {
            // Removing the bounds file and the database gives each test empty window bounds and an
            // empty phone book. File.Delete does not throw when a file is already absent.
            foreach (string f in new[] { "HelloAloha3.ini", "HelloAloha3-bounds.ini", "HelloAloha3.db3" })
                File.Delete(Path.Combine(Dir, f));
            File.WriteAllText(Path.Combine(Dir, "HelloAloha3.ini"), settings);
            // as at a fresh start of the program
            AppData.State.LastAlohaGroupEventArgs = new AlohaND6CommLib.GroupEventArgs();
            // Zeroed so that a transaction id finished in an earlier test does not carry into this
            // one.
            AppData.State.LastFinishedAlohaIncomingTransId = 0;
        }

        public static HelloAloha3.FormMain ShowMain()
        {
            // Show followed by DoEvents lets the load and first layout messages run before the
            // test reads the form. The form is closed later by Dispose.
            var main = new HelloAloha3.FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Returns a new database instance on each call, so callers wrap it in using.
        /// </summary>
        public static HelloAloha3Db Db() { return HelloAloha3Db.CreateInstance(); }

        public virtual void Dispose() { Ui.CloseAll(); }
    }

    public class MainProgramTests : MainProgramFixture
    {
        /// <summary>
        /// Looks up a top-level window by title from outside the program's process. This is how the
        /// test sees whether a started instance has its main window up.
        /// </summary>
        [DllImport("libuser32.so")]
        static extern IntPtr FindWindow(string className, string title);

        static Process Start(string args)
        {
            // Runs the program under mono in the base directory with the given arguments.
            // UseShellExecute is false so the process starts directly and the returned Process can
            // be waited on.
            return Process.Start(new ProcessStartInfo("mono", "HelloAloha3.exe " + args) { WorkingDirectory = Dir, UseShellExecute = false });
        }

        [Fact]
        public void StartSecondStartAndShutdown()
        {
            // With no instance running, -shutdown must still exit on its own within 15 seconds.
            Process none = Start("-shutdown");
            Assert.True(none.WaitForExit(15000));

            Process first = Start("");
            // Waits up to 30 seconds for the first instance's main window to appear under its
            // title.
            Assert.True(Wait.Until(() => FindWindow(null, "$HelloAloha3_FormMain_01") != IntPtr.Zero, 30000));
            // A second start must exit on its own while the first keeps running, so only one
            // instance stays up.
            Process second = Start("");
            Assert.True(second.WaitForExit(15000));
            Assert.False(first.HasExited);

            // With an instance running, -shutdown makes that instance exit and its window
            // disappear.
            Start("-shutdown").WaitForExit(15000);
            Assert.True(first.WaitForExit(15000));
            Assert.Equal(IntPtr.Zero, FindWindow(null, "$HelloAloha3_FormMain_01"));
        }

        [Fact]
        public void SettingsOkSavesCancelDropsAndOpenWindowsFollow()
        {
            var main = ShowMain();
            Assert.Equal("$HelloAloha3_FormMain_01", main.Text);
            Assert.Equal("TEST", AppData.State.CurrentSettings.AlohaND6Port);

            // An edit window is opened before the settings dialog, so the test can see an already
            // open window follow the change. Its width is kept to compare against after the large
            // font is chosen.
            HelloAloha3.FormPhoneNumberEdit.ShowEdit(new PhoneNumberRow());
            var edit = Ui.OpenForm<HelloAloha3.FormPhoneNumberEdit>();
            int width = edit.Width;

            Ui.Click(main, "設定");
            var settings = Ui.OpenForm<HelloAloha3.FormSettings>();
            Ui.Find<TextBox>(settings, "txtMemo1Name").Text = "取引先";
            Ui.Find<RadioButton>(settings, "rboFontSizeLarge").Checked = true;
            // The label and width of the open window change while the settings dialog is still
            // open, before OK. Wait.Until pumps messages so that these updates can run.
            Assert.True(Wait.Until(() => Ui.Find<Label>(edit, "lblMemo1Title").Text == "取引先" && edit.Width > width));
            Ui.Click(settings, "OK");
            var ini = new IniFile("HelloAloha3.ini");
            Assert.Equal("取引先", ini.ReadString("Settings", "Memo1Name", ""));
            // Choosing the large-font radio button is saved as FontSize 3.
            Assert.Equal(3, ini.ReadInteger("Settings", "FontSize", 0));

            Ui.Click(main, "設定");
            settings = Ui.OpenForm<HelloAloha3.FormSettings>();
            Ui.Find<TextBox>(settings, "txtMemo1Name").Text = "破棄";
            // Cancel keeps both the settings in memory and the file at the last saved name. The
            // open edit window ends up showing that saved name, not the discarded text.
            Ui.Click(settings, "キャンセル");
            Assert.Equal("取引先", AppData.State.CurrentSettings.Memo1Name);
            Assert.Equal("取引先", new IniFile("HelloAloha3.ini").ReadString("Settings", "Memo1Name", ""));
            Assert.True(Wait.Until(() => Ui.Find<Label>(edit, "lblMemo1Title").Text == "取引先"));
        }

        [Fact]
        public void PhoneBookSavesSearchesAndLists()
        {
            var main = ShowMain();
            using (var dialogs = new Dialogs())
            {
                Ui.Click(main, "新規登録");
                var edit = Ui.OpenForm<HelloAloha3.FormPhoneNumberEdit>();
                // With no number the save button is disabled. Calling its handler directly still
                // shows the empty-number error, so the check also exists inside the handler.
                Assert.False(Ui.Find<Button>(edit, "btnSave").Enabled);
                Ui.Call(edit, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "エラー: 電話番号を入力して下さい。" }, dialogs.Seen.ToArray());

                Ui.Find<TextBox>(edit, "txtPhoneNumber").Text = "0312345678";
                Ui.Find<TextBox>(edit, "txtName").Text = "山田";
                Ui.Find<TextBox>(edit, "txtMemo2").Text = "メモ";
                Ui.Click(edit, "保存");
                // Seen[0] is the earlier error. A save first asks for confirmation and then
                // reports completion.
                Assert.Equal(new[] { "確認: 保存してもよろしいですか？", "登録完了: " }, dialogs.Seen.GetRange(1, 2).ToArray());
                using (var db = Db())
                {
                    Assert.Equal("山田", db.FindPhoneNumberByNumber("0312345678").OwnerName);
                    Assert.Equal("メモ", db.FindPhoneNumberByNumber("0312345678").Memo2);
                }
                edit.Close();

                Ui.Click(main, "電話帳一覧");
                var list = Ui.OpenForm<HelloAloha3.FormPhoneNumberList>();
                var lv = Ui.Find<ListView>(list, "lvPhoneNumbers");
                Assert.Equal("0312345678", lv.Items[0].Text);
                Assert.Equal("山田", lv.Items[0].SubItems[1].Text);
                lv.Items[0].Selected = true;
                // Activating the selected row opens the edit form for that entry. Saving there
                // updates the list that is already open, in place.
                Ui.Call(lv, "OnItemActivate", EventArgs.Empty);
                edit = Ui.OpenForm<HelloAloha3.FormPhoneNumberEdit>();
                Assert.Equal("山田", Ui.Find<TextBox>(edit, "txtName").Text);
                Ui.Find<TextBox>(edit, "txtName").Text = "山田太郎";
                Ui.Click(edit, "保存");
                Assert.Equal("山田太郎", lv.Items[0].SubItems[1].Text);
                edit.Close();

                Ui.Click(main, "新規登録");
                edit = Ui.OpenForm<HelloAloha3.FormPhoneNumberEdit>();
                Ui.Find<TextBox>(edit, "txtPhoneNumber").Text = "0312345678";
                // Searching for a number already stored fills the name from the database.
                Ui.Click(edit, "検索");
                Assert.Equal("山田太郎", Ui.Find<TextBox>(edit, "txtName").Text);
                Ui.Find<TextBox>(edit, "txtPhoneNumber").Text = "0399999999";
                Ui.Click(edit, "保存");
                // Changing the number and saving again adds a second entry instead of renaming the
                // first.
                Assert.Equal(2, lv.Items.Count);

                // a database that cannot be read gives the save error, from the first check on
                File.Delete(Path.Combine(Dir, "HelloAloha3.db3"));
                Ui.Find<TextBox>(edit, "txtPhoneNumber").Text = "0388888888";
                Ui.Click(edit, "保存");
                Assert.StartsWith("エラー: 保存できませんでした。", dialogs.Seen[dialogs.Seen.Count - 1]);

                // Bounds set on the list window are kept in WindowsPosSize when it closes, and
                // written to the bounds file as x,y,width,height.
                list.Bounds = new Rectangle(30, 40, 500, 300);
                Application.DoEvents();
                list.Close();
                Application.DoEvents();
                Assert.Equal(new Rectangle(30, 40, 500, 300), HelloAloha3.WindowsPosSize.FormPhoneNumberList);
                Assert.Contains("FormPhoneNumberList=30,40,500,300", File.ReadAllText(Path.Combine(Dir, "HelloAloha3-bounds.ini")));
            }
        }

        [Fact]
        public void BlocNumbListEditorLimitsKeysImportsAndExports()
        {
            // csv holds a number and " P" with a leading space. bad holds one line too long to
            // import. export is a new path in the temp directory.
            string csv = Path.GetTempFileName(), bad = Path.GetTempFileName(), export = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllText(csv, "0312345678\r\n P\r\n");
            File.WriteAllText(bad, "012345678901234567890\r\n");
            var keys = new List<char>();
            List<string> result, errors = null;
            var dialogs = new Dialogs();
            using (dialogs)
            {
                // The handler runs against the modal editor while ShowEdit below is blocked.
                // result is filled only after the handler clicks register.
                dialogs.Handler = f =>
                {
                    var boxes = new List<TextBox>();
                    // The editor has 30 boxes, named txtBlocNumber01 through txtBlocNumber30.
                    for (int i = 1; i <= 30; i++) boxes.Add(Ui.Find<TextBox>(f, "txtBlocNumber" + i.ToString("00")));
                    Assert.Equal("01", boxes[0].Text);
                    // Only keys left unhandled reach keys: '1' passes, 'p' comes back as 'P', and
                    // '-' and 'x' are handled. Enter is handled and moves focus to the next box,
                    // which gives the expected "1P".
                    foreach (char c in "1p-x\r")
                    {
                        var e = new KeyPressEventArgs(c);
                        Ui.Call(boxes[0], "OnKeyPress", e);
                        if (!e.Handled) keys.Add(e.KeyChar);
                    }
                    Assert.True(boxes[1].Focused);
                    var enter = new KeyPressEventArgs('\r');
                    // Enter in the last box moves focus back to the first box.
                    Ui.Call(boxes[29], "OnKeyPress", enter);
                    Assert.True(boxes[0].Focused);

                    // The file that cannot be imported leaves the boxes unchanged and produces the
                    // single error that is checked after ShowEdit returns.
                    SetDialogFile(f, "openFileDialogCsv", bad);
                    Ui.Click(f, "インポート");
                    Assert.Equal("01", boxes[0].Text);
                    SetDialogFile(f, "openFileDialogCsv", csv);
                    Ui.Click(f, "インポート");
                    // The leading space of " P" is trimmed on import.
                    Assert.Equal("P", boxes[1].Text);
                    SetDialogFile(f, "saveFileDialogCsv", export);
                    Ui.Click(f, "エクスポート");
                    // The errors are collected here, before clicking register closes the form.
                    errors = dialogs.Seen.FindAll(m => m.StartsWith("エラー"));
                    Ui.Click(f, "登録");
                    return true;
                };
                // The starting list "01","02" appears in the first boxes.
                Assert.True(HelloAloha3.FormBlocNumbNumberListEdit.ShowEdit(new List<string> { "01", "02" }, out result, true));
                Assert.Equal(new[] { "エラー: インポートできないファイルです。" }, errors.ToArray());
            }
            Assert.Equal("1P", new string(keys.ToArray()));
            // The result always has 30 entries, with empty boxes as "". The export writes one
            // entry per CRLF-ended line.
            Assert.Equal(30, result.Count);
            Assert.Equal(new[] { "0312345678", "P", "" }, result.GetRange(0, 3).ToArray());
            Assert.StartsWith("0312345678\r\nP\r\n\r\n", File.ReadAllText(export));
        }

        static void SetDialogFile(Form f, string field, string path)
        {
            // Presets FileName on the form's non-public FileDialog field of that name, so the next
            // import or export click uses that path.
            var dialog = (FileDialog)f.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
            dialog.FileName = path;
        }

        [Fact]
        public void ProductKeyRoundTripAndRefusals()
        {
            string key = HelloAloha3.AppProductKey.EncodeAppProductKey(123456, HelloAloha3.AppProductKey.ProductEdition.peFormal, 2);
            int serial;
            HelloAloha3.AppProductKey.ProductEdition edition;
            // A key encoded with 2 as the last argument decodes only with 2. Decoding with 1 is
            // refused.
            Assert.True(HelloAloha3.AppProductKey.DecodeAppProductKey(key, out serial, out edition, 2));
            Assert.Equal(123456, serial);
            Assert.Equal(HelloAloha3.AppProductKey.ProductEdition.peFormal, edition);
            Assert.False(HelloAloha3.AppProductKey.DecodeAppProductKey(key, out serial, out edition, 1));

            // A serial code built from a different product value encodes without error, but
            // decoding it as this product's key fails and reports peNone.
            string other = HelloAloha3.PKey.BuildPlainSerialCode(12345678, 42, 1);
            string otherKey;
            Assert.True(HelloAloha3.PKey.EncodeSerialCode(other, out otherKey));
            Assert.False(HelloAloha3.AppProductKey.DecodeAppProductKey(otherKey, out serial, out edition));
            Assert.Equal(HelloAloha3.AppProductKey.ProductEdition.peNone, edition);
            Assert.False(HelloAloha3.AppProductKey.DecodeAppProductKey("XXXX-0000-0000-0000", out serial, out edition));
            // Replacing the key's last character makes decoding fail.
            Assert.False(HelloAloha3.AppProductKey.DecodeAppProductKey(key.Substring(0, 18) + "F", out serial, out edition, 2));

            string plain = HelloAloha3.PKey.BuildPlainSerialCode(HelloAloha3.AppProductKey.PRODUCT_KEY_HELLO_ALOHA3, 7, 2);
            string s = plain;
            // The ref overloads round-trip the plain code. The comparison uses ToUpperInvariant,
            // so only the letter case of the decoded text is allowed to differ.
            HelloAloha3.AppProductKey.EncodeAppProductKey(ref s, 3);
            HelloAloha3.AppProductKey.DecodeAppProductKey(ref s, 3);
            Assert.Equal(plain, s.ToUpperInvariant());
            string broken = "bad";
            // A string that cannot be decoded is left empty.
            HelloAloha3.AppProductKey.DecodeAppProductKey(ref broken);
            Assert.Equal("", broken);
        }

        [Fact]
        public void PlainSerialCodeChecksItsDigits()
        {
            string plain = HelloAloha3.PKey.BuildPlainSerialCode(0x12345678, 0x4567, 1);
            uint key; int serial, mode;
            Assert.True(HelloAloha3.PKey.SeparatePlainSerialCode(plain, out key, out serial, out mode));
            Assert.Equal((0x12345678u, 0x4567, 1), (key, serial, mode));
            // Setting the eleventh character to '0', or cutting the code after 18 characters and
            // ending it with '0', fails the digit check. Null is refused too.
            Assert.False(HelloAloha3.PKey.SeparatePlainSerialCode(plain.Substring(0, 10) + "0" + plain.Substring(11), out key, out serial, out mode));
            Assert.False(HelloAloha3.PKey.SeparatePlainSerialCode(plain.Substring(0, 18) + "0", out key, out serial, out mode));
            Assert.False(HelloAloha3.PKey.SeparatePlainSerialCode(null, out key, out serial, out mode));
            string enc;
            // Input this short cannot be encoded.
            Assert.False(HelloAloha3.PKey.EncodeSerialCode("short", out enc));
        }
    }

    public class AppSettingsTests : MainProgramFixture
    {
        /// <summary>
        /// These settings leave the port unset, turn debug mode on and put spaces around the
        /// simulator host and port.
        /// </summary>
        public AppSettingsTests() : base("[Settings]\nIsDebugMode=1\n[Settings.Simulators]\nTEST= simhost , 9600\n") { }

        [Fact]
        public void LoadGivesDefaultsAndSaveRoundTrips()
        {
            var s = new HelloAloha3.AppSettings();
            // Keys missing from the file load as the defaults checked below. Spaces around the
            // simulator host and port are trimmed.
            s.Load();
            Assert.True(s.IsDebugMode);
            Assert.Equal("", s.AlohaND6Port);
            Assert.True(s.IsShowIncomingSimple && s.IsPlayIncomingSound && s.IsIncomingCommandExecuting);
            Assert.False(s.IsIncomingBlockNoDisp || s.IsAutoSetAlohaTime || s.IsNumberDisplaySupported);
            Assert.Equal((10, 0, 1, "メモ１", "メモ５"), (s.ExecSetAlohaTimeHour, s.ExecSetAlohaTimeMinute, s.FontSize, s.Memo1Name, s.Memo5Name));
            Assert.Equal(("simhost", 9600), (s.SimHost, s.SimPort));

            s.AlohaND6Port = "/dev/ttyUSB0";
            s.IsNumberDisplaySupported = true;
            s.IsIncomingCommandExecuting = false;
            s.ExecSetAlohaTimeHour = 23;
            s.Memo3Name = "住所";
            s.SimHost = "changed";
            // Changing the clone must not reach the original, which is what gets saved.
            var copy = s.Clone();
            copy.Memo3Name = "x";
            s.SaveSettings();

            var t = new HelloAloha3.AppSettings();
            t.Load();
            // SimHost reloads as "simhost" although it was set to "changed", because SaveSettings
            // does not write the simulator address back.
            Assert.Equal(("/dev/ttyUSB0", true, false, 23, "住所", "simhost"), (t.AlohaND6Port, t.IsNumberDisplaySupported, t.IsIncomingCommandExecuting, t.ExecSetAlohaTimeHour, t.Memo3Name, t.SimHost));
            // SaveSettings also writes ShowIncomingMode, here as 1.
            Assert.Equal("1", new IniFile("HelloAloha3.ini").ReadString("Settings", "ShowIncomingMode", ""));
        }

        /// <summary>
        /// With no comma, or a port that is not a number, the port falls back to 9501. A third
        /// field is ignored.
        /// </summary>
        [Theory]
        [InlineData("localhost", "localhost", 9501)]
        [InlineData("host,abc", "host", 9501)]
        [InlineData("host, 9700, x", "host", 9700)]
        public void SimulatorAddressFallsBackToItsDefaults(string value, string host, int port)
        {
            new IniFile("HelloAloha3.ini").WriteString("Settings.Simulators", "TEST", value);
            var s = new HelloAloha3.AppSettings();
            s.Load();
            Assert.Equal((host, port), (s.SimHost, s.SimPort));
        }

        [Fact]
        public void WindowBoundsAreKeptPerWindow()
        {
            // A window with nothing stored reads as Rectangle.Empty and not maximized. Setting one
            // window leaves the other windows' flags as they were. A value that does not parse
            // ("1,2,x,4") also reads as Rectangle.Empty.
            Assert.Equal(Rectangle.Empty, HelloAloha3.WindowsPosSize.FormHistory);
            Assert.False(HelloAloha3.WindowsPosSize.FormHistoryMaximized);
            HelloAloha3.WindowsPosSize.FormHistory = new Rectangle(-5, 6, 700, 800);
            HelloAloha3.WindowsPosSize.FormHistoryMaximized = true;
            HelloAloha3.WindowsPosSize.FormAlohaMemory = new Rectangle(1, 2, 3, 4);
            Assert.Equal(new Rectangle(-5, 6, 700, 800), HelloAloha3.WindowsPosSize.FormHistory);
            Assert.True(HelloAloha3.WindowsPosSize.FormHistoryMaximized);
            Assert.False(HelloAloha3.WindowsPosSize.FormAlohaMemoryMaximized);
            new IniFile("HelloAloha3-bounds.ini").WriteString("Bounds", "FormPhoneNumberEdit", "1,2,x,4");
            Assert.Equal(Rectangle.Empty, HelloAloha3.WindowsPosSize.FormPhoneNumberEdit);
        }
    }
}
