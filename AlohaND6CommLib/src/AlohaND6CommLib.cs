/*
 * Holds one call transaction's state and the typed packets received from the device.
 * GroupEventArgs fills timestamps as events arrive and uses DateTime.MinValue to mean "not yet
 * happened". Its IsInTrans, CheckTransType and Calc*Seconds methods work only from those sentinel
 * checks and timestamp differences. The packet classes form a hierarchy under
 * AlohaND6ReceivePacket, and most derived constructors set PacketType to mark their kind.
 * AlohaND6BlocNumbNumbersPacket also turns its slash-separated Numbers text into a list of at
 * least 30 slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using log4net;

namespace AlohaND6CommLib
{
	[Serializable]
	public class GroupEventArgs : EventArgs
	{
		/// <summary>
		/// Numbered from 1, so default(TransType), which is 0, is not a named member;
		/// CheckTransType only ever returns one of these three.
		/// </summary>
		public enum TransType
		{
			Connected = 1,
			Unresponsive,
			Blocked
		}

		private AlohaND6ReceivePacket.ReceivePacketType eventType;
		private int transId;
		private DateTime incomingTimePc;
		private string incomingNumber;
		private AlohaND6Packet.PhoneNumberType incomingNumberType;
		private DateTime offHookTimePc;
		private DateTime onHookTimePc;
		private DateTime unResponsiveTimePc;
		/// <summary>
		/// Caller data that the class never reads. Binary serialization of this [Serializable]
		/// class succeeds only if the tag object is itself serializable.
		/// </summary>
		private object tag;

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
		public string IncomingNumber
		{
			get
			{
				return incomingNumber;
			}
			set
			{
				incomingNumber = value;
			}
		}
		public AlohaND6Packet.PhoneNumberType IncomingNumberType
		{
			get
			{
				return incomingNumberType;
			}
			set
			{
				incomingNumberType = value;
			}
		}
		public DateTime OffHookTimePc
		{
			get
			{
				return offHookTimePc;
			}
			set
			{
				offHookTimePc = value;
			}
		}
		public DateTime OnHookTimePc
		{
			get
			{
				return onHookTimePc;
			}
			set
			{
				onHookTimePc = value;
			}
		}
		public DateTime UnResponsiveTimePc
		{
			get
			{
				return unResponsiveTimePc;
			}
			set
			{
				unResponsiveTimePc = value;
			}
		}
		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}
		
		/// <summary>
		/// Restores the state of a fresh instance: both enums go to their 0 members (None,
		/// NoNumber), and DateTime.MinValue is DateTime's default. After this, IsInTrans is false
		/// and every Calc method returns -1.
		/// </summary>
		public void Clear()
		{
			EventType = AlohaND6ReceivePacket.ReceivePacketType.None;
			TransId = 0;
			IncomingTimePc = DateTime.MinValue;
			IncomingNumber = null;
			IncomingNumberType = AlohaND6Packet.PhoneNumberType.NoNumber;
			OffHookTimePc = DateTime.MinValue;
			OnHookTimePc = DateTime.MinValue;
			UnResponsiveTimePc = DateTime.MinValue;
			Tag = null;
		}

		/// <summary>
		/// True while a call is open: incoming is seen, and either nothing else has happened yet or
		/// off-hook is seen without on-hook. Example: incoming and unresponsive set gives false;
		/// incoming and off-hook set gives true. Without an incoming time it is always false.
		/// </summary>
		public bool IsInTrans()
		{
			if (IncomingTimePc != DateTime.MinValue)
			{
				if (OffHookTimePc == DateTime.MinValue && OnHookTimePc == DateTime.MinValue && UnResponsiveTimePc == DateTime.MinValue)
					return true;
				else if (OffHookTimePc != DateTime.MinValue && OnHookTimePc == DateTime.MinValue)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		/// <summary>
		/// Ignores IncomingTimePc. With no off-hook, on-hook or unresponsive time it returns
		/// Blocked. Any off-hook or on-hook time gives Connected, even when unresponsive is also
		/// set. Unresponsive alone gives Unresponsive.
		/// </summary>
		public TransType CheckTransType()
		{
			if (OffHookTimePc == DateTime.MinValue && OnHookTimePc == DateTime.MinValue && UnResponsiveTimePc == DateTime.MinValue)
				return TransType.Blocked;
			else if (OffHookTimePc != DateTime.MinValue || OnHookTimePc != DateTime.MinValue)
				return TransType.Connected;
			else
				return TransType.Unresponsive;
		}
		/// <summary>
		/// Returns -1 when either time is unset. Otherwise it returns whole seconds from incoming
		/// to off-hook, truncated toward zero: incoming at 10:00:00 and off-hook at 10:00:07.9 give
		/// 7.
		/// </summary>
		public int CalcOffHookSeconds()
		{
			if (IncomingTimePc == DateTime.MinValue || OffHookTimePc == DateTime.MinValue)
				return -1;
			else
			{
				TimeSpan elapsed = OffHookTimePc - IncomingTimePc;
				return (int)(elapsed.TotalSeconds);
			}

		}
		/// <summary>
		/// Same -1 rule, but it measures from off-hook rather than incoming to on-hook, so it gives
		/// talk time only.
		/// </summary>
		public int CalcOnHookSeconds()
		{
			if (OffHookTimePc == DateTime.MinValue || OnHookTimePc == DateTime.MinValue)
				return -1;
			else
			{
				TimeSpan elapsed = OnHookTimePc - OffHookTimePc;
				return (int)(elapsed.TotalSeconds);
			}

		}
		/// <summary>
		/// Same -1 rule and truncation, measured from incoming to unresponsive.
		/// </summary>
		public int CalcUnResponsiveSeconds()
		{
			if (IncomingTimePc == DateTime.MinValue || UnResponsiveTimePc == DateTime.MinValue)
				return -1;
			else
			{
				TimeSpan elapsed = UnResponsiveTimePc - IncomingTimePc;
				return (int)(elapsed.TotalSeconds);
			}
		}
		/// <param name="dest"></param>
		public void CopyTo(GroupEventArgs dest)
		{
			// Overwrites every field of dest. Tag is copied as a reference, so both objects then
			// share one tag object; a null dest throws NullReferenceException.
			dest.EventType = EventType;
			dest.TransId = TransId;
			dest.IncomingTimePc = IncomingTimePc;
			dest.IncomingNumber = IncomingNumber;
			dest.IncomingNumberType = IncomingNumberType;
			dest.OffHookTimePc = OffHookTimePc;
			dest.OnHookTimePc = OnHookTimePc;
			dest.UnResponsiveTimePc = UnResponsiveTimePc;
			dest.Tag = Tag;
		}

		public GroupEventArgs Clone()
		{
			// MemberwiseClone is shallow. Value fields and immutable strings act as independent
			// copies, but Tag still refers to the same object.
			return (GroupEventArgs)MemberwiseClone();
		}

	}

	[Serializable]
	public class AlohaND6Packet
	{
		/// <summary>
		/// Implicitly numbered 0 through 6; NoNumber is 0, so an unset field of this type reads as
		/// NoNumber.
		/// </summary>
		public enum PhoneNumberType
		{
			NoNumber = 0,
			ValidNumber,
			Unnotify,
			OutOfRange,
			PublicPhone,
			ServiceConflict,
			Error
		}
	}
	
	[Serializable]
	public class AlohaND6ReceivePacket : AlohaND6Packet
	{
        /// <summary>
        /// Members after EventIncoming take 2 through 10 in declaration order, so inserting one
        /// shifts every later value except the explicit EndTrans = 99. None is what PacketType
        /// holds until something sets it.
        /// </summary>
        public enum ReceivePacketType
        {
            None = 0,
            EventIncoming = 1,
            EventOffHook,
            EventOnHook,
            EventUnResponsive,
            ReadMemoryExt,
            GetKanriCode,
            GetBlocNumbNumbers,
            OkNgRes,
            GetTypeAndBlocNumbMode,
            CheckCon,
            EndTrans = 99
        }

		private ReceivePacketType packetType;
		public ReceivePacketType PacketType
		{
			get
			{
				return packetType;
			}
			set
			{
				packetType = value;
			}
		}
		
		/// <summary>
		/// MemberwiseClone keeps the runtime type, so cloning a derived packet returns that derived
		/// object, typed as the base. The copy is shallow.
		/// </summary>
		public AlohaND6ReceivePacket Clone()
		{
			return (AlohaND6ReceivePacket)MemberwiseClone();
		}
	}

	[Serializable]
	public class AlohaND6IncomingPacket : AlohaND6ReceivePacket
	{
		private DateTime incomingTime;
		private string incomingNumber;
		private PhoneNumberType numberType;
		public DateTime IncomingTime
		{
			get
			{
				return incomingTime;
			}
			set
			{
				incomingTime = value;
			}
		}
		public string IncomingNumber
		{
			get
			{
				return incomingNumber;
			}
			set
			{
				incomingNumber = value;
			}
		}
		public PhoneNumberType NumberType
		{
			get
			{
				return numberType;
			}
			set
			{
				numberType = value;
			}
		}
		public AlohaND6IncomingPacket()
			: base()
		{
			PacketType = ReceivePacketType.EventIncoming;
		}
	}

	[Serializable]
	public class AlohaND6ReadMemoryPacket : AlohaND6IncomingPacket
	{
		private bool isMemoryNothing;
		public bool IsMemoryNothing
		{
			get
			{
				return isMemoryNothing;
			}
			set
			{
				isMemoryNothing = value;
			}
		}
		public AlohaND6ReadMemoryPacket()
			: base()
		{
			// Sets the same EventIncoming as its base constructor, so PacketType alone does not
			// tell this class from AlohaND6IncomingPacket.
			PacketType = ReceivePacketType.EventIncoming;
		}
	}
	[Serializable]
	public class AlohaND6ReadMemoryExtPacket : AlohaND6ReadMemoryPacket
	{
		private DateTime offHookUrTime;
		private bool isMemoryUnresponsive;
		public DateTime OffHookUrTime
		{
			get
			{
				return offHookUrTime;
			}
			set
			{
				offHookUrTime = value;
			}
		}
		public bool IsMemoryUnresponsive
		{
			get
			{
				return isMemoryUnresponsive;
			}
			set
			{
				isMemoryUnresponsive = value;
			}
		}
		public AlohaND6ReadMemoryExtPacket()
			: base()
		{
			// Runs after both base constructors have assigned EventIncoming, so ReadMemoryExt is
			// the value that remains.
			PacketType = ReceivePacketType.ReadMemoryExt;
		}
	}

	/// <summary>
	/// Declares no constructor, so PacketType stays None until a caller sets it.
	/// </summary>
	[Serializable]
	public class AlohaND6OnOffHookUrPacket : AlohaND6ReceivePacket
	{
		private DateTime hookUrTime;
		public DateTime HookUrTime
		{
			get
			{
				return hookUrTime;
			}
			set
			{
				hookUrTime = value;
			}
		}
	}

	[Serializable]
	public class AlohaND6GetKanriCodePacket : AlohaND6ReceivePacket
	{
		private string kanriCode;
		public string KanriCode
		{
			get
			{
				return kanriCode;
			}
			set
			{
				kanriCode = value;
			}
		}
		public AlohaND6GetKanriCodePacket()
			: base()
		{
			PacketType = ReceivePacketType.GetKanriCode;
		}
	}

	[Serializable]
	public class AlohaND6OkNgResPacket : AlohaND6ReceivePacket
	{
		private bool isOk;
		public bool IsOk
		{
			get
			{
				return isOk;
			}
			set
			{
				isOk = value;
			}
		}
		public AlohaND6OkNgResPacket()
			: base()
		{
			PacketType = ReceivePacketType.OkNgRes;
		}
	}
	[Serializable]
	public class AlohaND6GetTypeAndBlocNumbModePacket : AlohaND6ReceivePacket
	{
		private bool isTypeOn;
		private bool isBloc;
		public bool IsTypeOn
		{
			get
			{
				return isTypeOn;
			}
			set
			{
				isTypeOn = value;
			}
		}
		public bool IsBloc
		{
			get
			{
				return isBloc;
			}
			set
			{
				isBloc = value;
			}
		}
		public AlohaND6GetTypeAndBlocNumbModePacket()
			: base()
		{
			PacketType = ReceivePacketType.GetTypeAndBlocNumbMode;
		}
	}
	[Serializable]
	public class AlohaND6BlocNumbNumbersPacket : AlohaND6ReceivePacket
	{
		public AlohaND6BlocNumbNumbersPacket()
			: base()
		{
			PacketType = ReceivePacketType.GetBlocNumbNumbers;
		}

		private string numbers;
		public string Numbers
		{
			get
			{
				return numbers;
			}
			set
			{
				numbers = value;
			}
		}
		public List<string> Parse()
		{
			return Parse(Numbers);
		}
		/// <param name="src"></param>
		public static List<string> Parse(string src)
		{
			// Split keeps empty pieces, so "a//b" gives three entries. A null src, including a
			// Numbers value that was never set, throws NullReferenceException.
			string[] strRes = src.Split('/');
			List<string> Res = new List<string>(strRes);
			// Pads with empty strings up to 30 entries but never trims. "a/b" yields a, b and 28
			// empties; "" yields 30 empties; 35 pieces stay 35.
			while (Res.Count < 30)
			{
				Res.Add("");
			}
			return Res;
		}
	}
}
