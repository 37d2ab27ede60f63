/*
 * xUnit tests that run AlohaND6CommLib with no serial port attached. They cover the growable ring
 * buffer, GroupEventArgs following one call to an answered, unanswered or blocked outcome, the
 * slash-separated number-list parser, and the exceptions AlohaND6Comm raises without a port or an
 * open connection. Seq builds the ascending byte runs that the ring-buffer tests enqueue and
 * compare.
 */
using System;
using System.Collections.Generic;
using AlohaND6CommLib;
using Xunit;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// AlohaND6CommLib without a device: the receive buffer, call transactions, list parsing, errors.
    /// </summary>
    public class CommLibTests
    {
        /// <summary>
        /// Example: Seq(6, 10) gives the bytes 6 through 15.
        /// </summary>
        static byte[] Seq(int from, int count)
        {
            var b = new byte[count];
            for (int i = 0; i < count; i++) b[i] = (byte)(from + i);
            return b;
        }

        [Fact]
        public void RingByteBufferWrapsGrowsDequeuesAndSkips()
        {
            // Trace: 0..5 go in and 0..3 come out, leaving 4 and 5. Bytes 8..11, offset 2 of
            // Seq(6, 10), are added, giving 4, 5, 8, 9, 10, 11, with the indexer counting from the
            // oldest byte. Adding 12..14 makes nine bytes in capacity eight, so the buffer must
            // grow. Skip(2) drops 4 and 5, and the seven left land in rest at offset 1, leaving
            // rest[0] and rest[8] as 0. An empty buffer then returns 0 from both Dequeue and Skip.
            var ring = new RingByteBuffer(8);
            ring.Enqueue(Seq(0, 6), 0, 6);
            var out4 = new byte[4];
            Assert.Equal(4, ring.Dequeue(out4, 0, 4));
            Assert.Equal(Seq(0, 4), out4);
            ring.Enqueue(Seq(6, 10), 2, 4);             // 8..11, wrapping past the end
            Assert.Equal(6, ring.Count);
            Assert.Equal(4, ring[0]);
            Assert.Equal(11, ring[5]);
            ring.Enqueue(Seq(12, 3), 0, 3);             // needs 9 of 8: grows
            Assert.Equal(9, ring.Count);
            Assert.Equal(2, ring.Skip(2));
            var rest = new byte[20];
            Assert.Equal(7, ring.Dequeue(rest, 1, 20));
            Assert.Equal(new byte[] { 0, 8, 9, 10, 11, 12, 13, 14, 0, 0 }, new List<byte>(rest).GetRange(0, 10).ToArray());
            Assert.Equal(0, ring.Dequeue(rest, 0, 5));
            Assert.Equal(0, ring.Skip(3));
            ring.Enqueue(Seq(1, 2), 0, 2);
            ring.Clear();
            Assert.Equal(0, ring.Count);
        }

        [Fact]
        public void RingByteBufferFilledToTheArrayEndWraps()
        {
            // Five bytes in and out move the read point to index 5, so the next three fill indexes
            // 5 to 7 exactly. Dequeue returns only those 3 despite room for 8, and the next bytes
            // must start again at the front, so ring[0] is 9.
            var ring = new RingByteBuffer(8);
            var out8 = new byte[8];
            ring.Enqueue(Seq(1, 5), 0, 5);
            ring.Dequeue(out8, 0, 5);
            ring.Enqueue(Seq(6, 3), 0, 3);              // ends exactly at the array end
            Assert.Equal(3, ring.Dequeue(out8, 0, 8));
            Assert.Equal(0, ring.Count);
            ring.Enqueue(Seq(9, 2), 0, 2);
            Assert.Equal(2, ring.Count);
            Assert.Equal(9, ring[0]);
        }

        [Fact]
        public void GroupEventArgsFollowsTheCall()
        {
            // Setting the incoming time and number opens a transaction. With neither an off-hook
            // nor an unanswered time set, the call counts as Blocked and the off-hook duration is
            // -1.
            var t0 = new DateTime(2024, 3, 15, 10, 0, 0);
            var e = new GroupEventArgs();
            e.Clear();
            Assert.False(e.IsInTrans());
            e.IncomingTimePc = t0;
            e.IncomingNumber = "0312345678";
            Assert.True(e.IsInTrans());
            Assert.Equal(GroupEventArgs.TransType.Blocked, e.CheckTransType());
            Assert.Equal(-1, e.CalcOffHookSeconds());

            // The clone's off-hook is 5 s after the incoming time and its on-hook 65 s after it,
            // giving 5 and 60 (65 - 5) seconds. The MinValue check on e shows that the clone does
            // not share its times with the source.
            var answered = e.Clone();
            answered.OffHookTimePc = t0.AddSeconds(5);
            Assert.True(answered.IsInTrans());
            answered.OnHookTimePc = t0.AddSeconds(65);
            Assert.False(answered.IsInTrans());
            Assert.Equal(GroupEventArgs.TransType.Connected, answered.CheckTransType());
            Assert.Equal(5, answered.CalcOffHookSeconds());
            Assert.Equal(60, answered.CalcOnHookSeconds());
            Assert.Equal(DateTime.MinValue, e.OffHookTimePc);

            // CopyTo carries the number over, and an unanswered time of 30 s marks the call
            // Unresponsive. Clear then resets the number to null and the duration to -1.
            var unanswered = new GroupEventArgs();
            e.CopyTo(unanswered);
            unanswered.UnResponsiveTimePc = t0.AddSeconds(30);
            Assert.False(unanswered.IsInTrans());
            Assert.Equal(GroupEventArgs.TransType.Unresponsive, unanswered.CheckTransType());
            Assert.Equal(30, unanswered.CalcUnResponsiveSeconds());
            Assert.Equal("0312345678", unanswered.IncomingNumber);

            unanswered.Clear();
            Assert.Null(unanswered.IncomingNumber);
            Assert.Equal(-1, unanswered.CalcUnResponsiveSeconds());
        }

        [Fact]
        public void BlocNumbNumbersParseFillsThirtyEntries()
        {
            // "01/P//03" has four fields, with the empty one between the slashes kept as ""; the
            // list is padded to 30 with empty strings.
            List<string> list = AlohaND6BlocNumbNumbersPacket.Parse("01/P//03");
            Assert.Equal(30, list.Count);
            Assert.Equal(new[] { "01", "P", "", "03", "" }, list.GetRange(0, 5).ToArray());
            // Joining 30 null strings gives 29 slashes and so 30 empty fields, which parse to 30
            // entries.
            var packet = new AlohaND6BlocNumbNumbersPacket { Numbers = string.Join("/", new string[30]) };
            Assert.Equal(30, packet.Parse().Count);
        }

        [Fact]
        public void CommWithoutADeviceReportsItsErrors()
        {
            // Open with no PortName and Open on a missing device path each throw their own error
            // number and leave the comm inactive. CheckCon and SetAlohaTime throw before any Open
            // succeeds, while Close on a never-opened comm does not throw. The events flag checks
            // that none of these failures raises OpenResult or Closed.
            var comm = new AlohaND6Comm();
            bool events = false;
            comm.OpenResult += (s, e) => events = true;
            comm.Closed += (s, e) => events = true;

            var ex = Assert.Throws<AlohaND6CommException>(() => comm.Open());
            Assert.Equal(AlohaND6CommException.ErrorNumberDef.PortNameIsNotSpecified, ex.ErrorNumber);

            comm.PortName = "/nonexistent/ttyS99";
            ex = Assert.Throws<AlohaND6CommException>(() => comm.Open());
            Assert.Equal(AlohaND6CommException.ErrorNumberDef.CannouOpen, ex.ErrorNumber);
            Assert.False(comm.Active);

            ex = Assert.Throws<AlohaND6CommException>(() => comm.CheckCon());
            Assert.Equal(AlohaND6CommException.ErrorNumberDef.NotYetOpen, ex.ErrorNumber);
            Assert.Throws<AlohaND6CommException>(() => comm.SetAlohaTime(DateTime.Now));
            comm.Close();
            Assert.False(events);
        }
    }
}
