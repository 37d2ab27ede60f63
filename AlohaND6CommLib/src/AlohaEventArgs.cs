/*
 * Event-argument holders that only carry values: each property reads and writes its backing field
 * with no checks, so any value, including a null packet or a negative second count, is stored as
 * given.
 */
using System;
using System.IO.Ports;

namespace AlohaND6CommLib
{
	public class AlohaEventArgs : EventArgs
	{
		private DateTime eventOccurredTimePc;
		private AlohaND6ReceivePacket packet;
		public DateTime EventOccurredTimePc
		{
			get
			{
				return eventOccurredTimePc;
			}
			set
			{
				eventOccurredTimePc = value;
			}
		}
		public AlohaND6ReceivePacket Packet
		{
			get
			{
				return packet;
			}
			set
			{
				packet = value;
			}
		}
	}
	/// <summary>
	/// Per-transaction event data; the three second counts start at 0 when never set, so an unset
	/// count reads the same as a zero-length interval.
	/// </summary>
	public class AlohaEventArgs2 : EventArgs
	{
		private int transId;
		/// <summary>
		/// Uses the receive-packet enum, so it holds None (0) until a caller sets it.
		/// </summary>
		private AlohaND6ReceivePacket.ReceivePacketType eventType;
		private DateTime incomingTimePc;
		private DateTime eventOccurredTimePc;
		private int offHookSeconds;
		private int onHookSeconds;
		private int unResponsiveSeconds;
		private AlohaND6ReceivePacket packet;
		public int TransId
		{
			get
			{
				return transId;
			}
			set
			{
				transId = value;
			}
		}
		public AlohaND6ReceivePacket.ReceivePacketType EventType
		{
			get
			{
				return eventType;
			}
			set
			{
				eventType = value;
			}
		}
		public DateTime IncomingTimePc
		{
			get
			{
				return incomingTimePc;
			}
			set
			{
				incomingTimePc = value;
			}
		}
		public DateTime EventOccurredTimePc
		{
			get
			{
				return eventOccurredTimePc;
			}
			set
			{
				eventOccurredTimePc = value;
			}
		}
		public int OffHookSeconds
		{
			get
			{
				return offHookSeconds;
			}
			set
			{
				offHookSeconds = value;
			}
		}
		public int OnHookSeconds
		{
			get
			{
				return onHookSeconds;
			}
			set
			{
				onHookSeconds = value;
			}
		}
		public int UnResponsiveSeconds
		{
			get
			{
				return unResponsiveSeconds;
			}
			set
			{
				unResponsiveSeconds = value;
			}
		}
		public AlohaND6ReceivePacket Packet
		{
			get
			{
				return packet;
			}
			set
			{
				packet = value;
			}
		}
	}
	/// <summary>
	/// Carries only a close flag, which defaults to false, so a close raised without setting it
	/// reads as a normal close.
	/// </summary>
	public class ClosedEventArgs : EventArgs
	{
		private bool isErrorClosed;
		public bool IsErrorClosed
		{
			get
			{
				return isErrorClosed;
			}
			set
			{
				isErrorClosed = value;
			}
		}
	}
}
