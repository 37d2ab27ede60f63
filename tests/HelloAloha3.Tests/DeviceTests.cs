/*
 * PtyDevice starts socat to link two pseudo-terminals by path. An ND6Device answers on DevPort,
 * and the code under test opens AppPort. Wait.Until polls a condition while pumping WinForms
 * messages. Each DeviceTests instance opens an AlohaND6Comm on a fresh pair and records every
 * event as a string under a lock. The tests check commands, call memory, the order of call events,
 * timeouts, recovery from stray bytes and port search. Dispose clears ND6_CTS, closes the comm and
 * then the pair, in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using AlohaND6CommLib;
using Xunit;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// A socat pty pair with the device stand-in on one end (the test process runs with the modem-line shim).
    /// </summary>
    public sealed class PtyDevice : IDisposable
    {
        readonly Process m_socat;
        public readonly string AppPort;
        public readonly string DevPort;
        public readonly ND6Device.ND6Device Device;

        /// <param name="start">false: the stand-in does not answer, the test talks on DevPort itself</param>
        public PtyDevice(string appPort = null, bool start = true)
        {
            // Eight hex characters from a GUID make each pair's link names unique.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            AppPort = appPort ?? "/tmp/nd6-" + id + "-app";
            DevPort = "/tmp/nd6-" + id + "-dev";
            // raw and echo=0 pass bytes through unchanged, with nothing echoed back to the sender.
            m_socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={AppPort} pty,raw,echo=0,link={DevPort}") { UseShellExecute = false });
            // Waits up to 5 s for socat to create both links before the device opens its end.
            Wait.Until(() => File.Exists(AppPort) && File.Exists(DevPort), 5000);
            Device = new ND6Device.ND6Device(DevPort);
            // With start false the device stays idle, so a test can read and write DevPort itself.
            if (start) Device.Start();
        }

        public void Dispose()
        {
            Device.Stop();
            // SIGTERM, so that socat removes its links
            Process.Start("kill", m_socat.Id.ToString()).WaitForExit();
            // Waits for socat to exit, so its links are gone before the next test.
            m_socat.WaitForExit();
        }
    }

    public static class Wait
    {
        public static bool Until(Func<bool> condition, int timeout = 5000)
        {
            // Deadline in milliseconds of Environment.TickCount.
            int t = Environment.TickCount + timeout;
            // The condition is checked before any pumping, so one that is already true returns at
            // once.
            while (!condition())
            {
                if (Environment.TickCount > t) return false;
                // DoEvents runs pending UI work on the test thread, such as forms opening or
                // Invoke calls, without which many waited-for conditions could not change.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            // Returns false on timeout instead of throwing; callers wrap the call in Assert.True.
            return true;
        }
    }

    /// <summary>
    /// AlohaND6Comm through the device stand-in.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        readonly PtyDevice m_pty = new PtyDevice();
        readonly AlohaND6Comm m_comm = new AlohaND6Comm();
        readonly List<string> m_events = new List<string>();

        /// <summary>
        /// Handlers are attached before Open, so the open result is recorded too.
        /// </summary>
        public DeviceTests()
        {
            m_comm.PortName = m_pty.AppPort;
            m_comm.OpenResult += (s, e) => Add("open " + e.OpenSucceeded);
            m_comm.Closed += (s, e) => Add("closed " + e.IsErrorClosed);
            m_comm.AlohaEvent += (s, e) => Add("raw " + e.Packet.PacketType);
            // Group events are recorded as "type TransId number"; Renumber relies on those three
            // space-separated words.
            m_comm.AlohaGroupEvent += (s, e) => Add(e.EventType + " " + e.TransId + " " + e.IncomingNumber);
            m_comm.Open();
        }

        /// <summary>
        /// Events arrive on the comm's own threads, so the list is locked.
        /// </summary>
        void Add(string s) { lock (m_events) m_events.Add(s); }

        string[] GroupEvents()
        {
            // Leaves the group events and "closed" entries, dropping raw packets and the open
            // result.
            lock (m_events) return m_events.FindAll(s => !s.StartsWith("raw") && !s.StartsWith("open")).ToArray();
        }

        public void Dispose()
        {
            // Reset first, so a test that failed with CTS off does not leave it set.
            Environment.SetEnvironmentVariable("ND6_CTS", null);
            m_comm.Close();
            m_pty.Dispose();
        }

        [Fact]
        public void OpenCheckConAndClose()
        {
            Assert.True(m_comm.Active);
            Assert.Equal("ALOHA", m_comm.CheckCon());
            m_comm.Close();
            Assert.False(m_comm.Active);
            // Exactly one open and one close, and the close is not flagged as an error.
            Assert.Equal(new[] { "open True", "closed False" }, m_events.ToArray());
        }

        [Fact]
        public void TypeAndModeAreSetAndRead()
        {
            Assert.True(m_comm.SetType(true));
            Assert.True(m_comm.SetBlocNumbMode(false));
            var setup = m_comm.GetTypeAndBlocNumbMode();
            Assert.True(setup.IsTypeOn);
            Assert.False(setup.IsBloc);

            Assert.True(m_comm.SetType(false));
            Assert.True(m_comm.SetBlocNumbMode(true));
            setup = m_comm.GetTypeAndBlocNumbMode();
            Assert.False(setup.IsTypeOn);
            Assert.True(setup.IsBloc);
        }

        [Fact]
        public void NumberListsRoundTrip()
        {
            // " P " is stored trimmed. The list read back always has 30 slots, with unused ones
            // empty.
            Assert.True(m_comm.SetBlocNumbNumbers2(true, new List<string> { "0312345678", " P " }));
            List<string> bloc = m_comm.GetBlocNumbNumbers2(true);
            Assert.Equal(30, bloc.Count);
            Assert.Equal(new[] { "0312345678", "P", "" }, bloc.GetRange(0, 3).ToArray());
            // The device rejects "1/2/3", and the other list keeps all 30 slots empty.
            Assert.False(m_comm.SetBlocNumbNumbers(false, "1/2/3"));
            Assert.Equal(new string[30].Length, m_comm.GetBlocNumbNumbers2(false).FindAll(s => s == "").Count);
        }

        [Fact]
        public void ClockAndCallMemory()
        {
            m_comm.SetAlohaTime(new DateTime(2024, 3, 15, 10, 20, 0));
            // Waits until the device clock shows the year that was set.
            Assert.True(Wait.Until(() => m_pty.Device.Now.Year == 2024));
            m_pty.Device.Call("0312345678");
            m_pty.Device.Unanswered();
            m_pty.Device.Call("P");
            m_pty.Device.OffHook();
            m_pty.Device.OnHook();

            // Address 1 holds the most recent call, the answered "P", reported as Unnotify.
            // Address 2 holds the earlier unanswered call, and address 3 holds nothing.
            AlohaND6ReadMemoryExtPacket answered = m_comm.ReadMemoryExt(1);
            Assert.False(answered.IsMemoryNothing);
            Assert.False(answered.IsMemoryUnresponsive);
            Assert.Equal("P", answered.IncomingNumber);
            Assert.Equal(AlohaND6Packet.PhoneNumberType.Unnotify, answered.NumberType);

            AlohaND6ReadMemoryExtPacket unanswered = m_comm.ReadMemoryExt(2);
            Assert.True(unanswered.IsMemoryUnresponsive);
            Assert.Equal("0312345678", unanswered.IncomingNumber);
            Assert.Equal(AlohaND6Packet.PhoneNumberType.ValidNumber, unanswered.NumberType);
            // The unanswered call carries the set time, and its off-hook time is that same time.
            Assert.Equal(new DateTime(2024, 3, 15, 10, 20, 0), unanswered.IncomingTime);
            Assert.Equal(new DateTime(2024, 3, 15, 10, 20, 0), unanswered.OffHookUrTime);

            AlohaND6ReadMemoryExtPacket empty = m_comm.ReadMemoryExt(3);
            Assert.True(empty.IsMemoryNothing);
            Assert.Equal(AlohaND6Packet.PhoneNumberType.NoNumber, empty.NumberType);
        }

        [Fact]
        public void ManagementCodeRoundTrip()
        {
            // Eighteen characters go in and sixteen come back; longer codes are cut.
            m_comm.SetKanriCode("ABCDEFGHIJKLMNOPQR");
            Assert.Equal("ABCDEFGHIJKLMNOP", m_comm.GetKanriCode());
            m_comm.SetKanriCode("K-01");
            Assert.Equal("K-01", m_comm.GetKanriCode());
        }

        [Fact]
        public void CallEventsArriveInTransactionOrder()
        {
            var d = m_pty.Device;
            d.Call("0312345678"); d.OffHook(); d.OnHook();
            d.Call("0399999999"); d.Unanswered();
            // The expected list has no entry for the "C" call, and the "O" transaction still ends
            // with EndTrans.
            d.Call("O"); d.Call("C");
            Assert.True(Wait.Until(() => GroupEvents().Length == 9));
            Assert.Equal(new[]
            {
                "EventIncoming 1 0312345678", "EventOffHook 1 0312345678", "EventOnHook 1 0312345678", "EndTrans 1 0312345678",
                "EventIncoming 2 0399999999", "EventUnResponsive 2 0399999999", "EndTrans 2 0399999999",
                "EventIncoming 3 O", "EndTrans 3 O",
            }, Renumber(GroupEvents()));
            // Seven raw packets were seen for these calls.
            Assert.True(Wait.Until(() => m_events.FindAll(s => s.StartsWith("raw")).Count == 7), string.Join("\n", m_events));

            d.Call("0311111111");
            Assert.True(Wait.Until(() => GroupEvents().Length == 10));
            // Drops the open transaction, so the following off-hook and on-hook arrive as raw
            // packets (10 in total) but produce no group events.
            m_comm.ClearIncomingTransaction();
            d.OffHook(); d.OnHook();
            Assert.True(Wait.Until(() => m_events.FindAll(s => s.StartsWith("raw")).Count == 10));
            // Allows late events to arrive before checking that the count is still 10.
            Thread.Sleep(100);
            Assert.Equal(10, GroupEvents().Length);
        }

        /// <summary>
        /// TransIds count across instances; number them from 1 in the order seen.
        /// </summary>
        static string[] Renumber(string[] events)
        {
            // Maps each TransId to 1, 2, 3 in order of first appearance. For example,
            // "EventIncoming 17 P" and "EndTrans 17 P" both become id 1.
            var ids = new Dictionary<string, int>();
            return Array.ConvertAll(events, s =>
            {
                string[] w = s.Split(' ');
                if (!ids.ContainsKey(w[1])) ids[w[1]] = ids.Count + 1;
                return w[0] + " " + ids[w[1]] + " " + w[2];
            });
        }

        [Fact]
        public void CtsOffAndASilentDeviceTimeOut()
        {
            // With CTS held off the command waits for CTS and fails with WaitCtsOnTimeout.
            Environment.SetEnvironmentVariable("ND6_CTS", "off");
            var ex = Assert.Throws<AlohaND6CommException>(() => m_comm.CheckCon());
            Assert.Equal(AlohaND6CommException.ErrorNumberDef.WaitCtsOnTimeout, ex.ErrorNumber);
            Environment.SetEnvironmentVariable("ND6_CTS", null);

            // CTS is back on, but the device sends no reply, so the wait for a response times out.
            m_pty.Device.IsSilent = true;
            ex = Assert.Throws<AlohaND6CommException>(() => m_comm.GetKanriCode());
            Assert.Equal(AlohaND6CommException.ErrorNumberDef.WaitResponseTimeout, ex.ErrorNumber);
        }

        [Fact]
        public void StrayBytesAndUnknownEventsAreDroppedBeforeTheNextFrame()
        {
            // "HELLO" is no frame; the 13-byte event frame carries the unknown code XX
            foreach (string stray in new[] { "HELLO", "\u0002121351030XX\u0003" })
            {
                // Writes straight to the device side, bypassing ND6Device, so the comm receives
                // bytes no device sent.
                using (var port = new FileStream(m_pty.DevPort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                    port.Write(Encoding.ASCII.GetBytes(stray), 0, stray.Length);
                // Gives the comm time to read and discard each stray before the next one.
                Thread.Sleep(300);
            }
            m_pty.Device.Call("0312345678");
            // Exactly one event follows, the incoming call, and the port is still open, so the bad
            // input did not break the link.
            Assert.True(Wait.Until(() => GroupEvents().Length == 1));
            Assert.Equal("EventIncoming", GroupEvents()[0].Split(' ')[0]);
            Assert.True(m_comm.Active);
        }

        [Fact]
        public void PortSearchForTheFirstAlohaPassesAnotherDevice()
        {
            // other is never started; the thread below answers for it.
            using (var other = new PtyDevice("/dev/ttyUSB92", false))
            using (var aloha = new PtyDevice("/dev/ttyUSB93"))
            using (var input = new FileStream(other.DevPort, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(other.DevPort, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                new Thread(() =>
                {
                    try
                    {
                        for (int b; (b = input.ReadByte()) >= 0; )
                            if (b == 0x03) { output.Write(Encoding.ASCII.GetBytes("\u0002OTHER\u0003"), 0, 7); output.Flush(); }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                // The synchronous search lists only the port whose device answers as the Aloha,
                // skipping the one that replies OTHER.
                Assert.Equal(new[] { aloha.AppPort }, AlohaND6Comm.EnumAlohaConCommPortNames(true));
                var finder = new AlohaND6ComPortFinder(true);
                AlohaND6ComPortFinder.FinishedEventArgs result = null;
                finder.Finished += (s, e) => result = e;
                // The finder runs in the background and reports through Finished, so the test
                // polls for the result.
                finder.Start();
                Assert.True(Wait.Until(() => result != null, 10000));
                Assert.Equal(new[] { aloha.AppPort }, result.FoundPortNames);
            }
        }

        [Fact]
        public void PortSearchFindsNoDeviceOnTheListedPorts()
        {
            // No /dev/ttyUSB links exist in this test, so nothing is found.
            Assert.Empty(AlohaND6Comm.EnumAlohaConCommPortNames());
            var finder = new AlohaND6ComPortFinder(false);
            AlohaND6ComPortFinder.FinishedEventArgs result = null;
            finder.Finished += (s, e) => result = e;
            finder.Start();
            Assert.True(Wait.Until(() => result != null, 10000));
            // The search ran to the end rather than being cancelled.
            Assert.False(result.Cancelled);
            Assert.Empty(result.FoundPortNames);
        }
    }
}
