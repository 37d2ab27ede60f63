/*
 * Simulates the telephone unit and serves a Hello ALOHA III client over a socket server. On load
 * it picks the port name from the command line and builds a window caption from the port and
 * listen settings. If a window with that caption already exists it quits; otherwise it starts
 * ND6SimulatorServer and answers each text request from the stored AppSettings. The send buttons
 * drive a call state machine: ChangeSendState stores the state and runs the matching
 * SendStateAction. Each action updates the controls and pushes group events built on one shared
 * GroupEventArgs. Three timers blink the line labels, run a deferred state action and track
 * whether any client is connected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using HelloAloha3.Common;
using AlohaND6CommLib;

namespace HelloAloha3Sim
{
	public partial class FormMain : Form
	{
		////////////////////////////////////////////////////////////////////////////////
		// Win32 API

		[DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
		private static extern IntPtr FindWindowByCaption(IntPtr zeroOnly, string lpWindowName);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		private const int WM_CLOSE = 0x0010;

		////////////////////////////////////////////////////////////////////////////////

		private ND6SimulatorServer m_nd6Server;

		/// <summary>
		/// One instance serves the whole call. HatsuIdRequest clears it and fills in the incoming
		/// data, later states only switch EventType and stamp a time before pushing it again, and
		/// ChangeSendState reads its incoming time and number for memory entries.
		/// </summary>
		private GroupEventArgs m_sendGroupEventArgs = new GroupEventArgs();

		////////////////////////////////////////////////////////////////////////////////

		public FormMain()
		{
			InitializeComponent();
		}

		////////////////////////////////////////////////////////////////////////////////

		private void FormMain_Load(object sender, EventArgs e)
		{
			// args[0] is the program path, so the scan starts at 1. For example "-P COM3" gives
			// "COM3", while a trailing "-P" with nothing after it keeps "TEST".
			var args = Environment.GetCommandLineArgs();
			bool found = false;
			string portName = "TEST";
			// Only the argument right after "-P" is the port name; later arguments are not read.
			// The default "TEST" is used when "-P" is absent.
			for (int i = 1; i < args.Length; i++)
			{
				if (!found && args[i] == "-P")
				{
					found = true;
					continue;
				}
				if (found)
				{
					portName = args[i];
					break;
				}
			}
			AppSettings.AttachPortName = portName;

			// The caption is blanked before the search so this form cannot match its own title.
			this.Text = "";

			// 2ウィンドウ防止
			string checkCaption = "";
			if (portName == "TEST" &&
				(AppSettings.Default.ListenAddr == "localhost" || AppSettings.Default.ListenAddr == "127.0.0.1") &&
				AppSettings.Default.ListenPort == 9501)
			{
				checkCaption = Resources.AppMainWindowName;
			}
			else
			{
				checkCaption = Resources.AppMainWindowName + string.Format(" - {0} ({1},{2})", portName, AppSettings.Default.ListenAddr, AppSettings.Default.ListenPort);
			}
			IntPtr foundWindowHandle = FindWindowByCaption(IntPtr.Zero, checkCaption);
			// Returning here skips creating the server, so m_nd6Server stays null for this
			// instance.
			if (foundWindowHandle != IntPtr.Zero)
			{
				this.Close();
				Application.Exit();
				return;
			}

			this.Text = checkCaption;

			//////

			m_nd6Server = new ND6SimulatorServer(AppSettings.Default.ListenAddr, AppSettings.Default.ListenPort);
			// The handler is attached before Start so requests that arrive right after the server
			// starts reach it.
			m_nd6Server.ClientRequest += new ND6SimulatorServer.ClientRequestHandler(m_nd6Server_ClientRequest);
			m_nd6Server.Start();

			// The designer stores these Tags as the string "0", but timerLineBlink_Tick unboxes
			// them with (int), so they must hold boxed ints first.
			lblToOffHookLine.Tag = 0;
			lblToOnHookLine.Tag = 0;



			// Every SendState needs an entry before the first ChangeSendState, because
			// ChangeSendState and timerStateChange_Tick index the dictionary directly and a
			// missing key throws.
			m_sendStatesAction[SendState.Ready] = new ReadyStateAction(this);
			m_sendStatesAction[SendState.HatsuIdRequest] = new HatsuIdRequestStateAction(this);
			m_sendStatesAction[SendState.HatsuId] = new HatsuIdStateAction(this);
			m_sendStatesAction[SendState.OffHookRequest] = new OffHookRequestStateAction(this);
			m_sendStatesAction[SendState.OffHooked] = new OffHookedStateAction(this);
			m_sendStatesAction[SendState.OnHookRequest] = new OnHookRequestStateAction(this);
			m_sendStatesAction[SendState.UnresponsiveRequest] = new UnResponsiveRequestStateAction(this);

			ChangeSendState(SendState.Ready);

			// Enabled only now because its tick calls m_nd6Server, which exists only from this
			// point.
			this.timerCheckClientConnection.Enabled = true;
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The null check covers the duplicate-window path, where Load returned before the
			// server was created.
			if (m_nd6Server != null) m_nd6Server.Stop();
		}

		////////////////////////////////////////////////////////////////////////////////

		private enum SendState
		{
			Ready,
			HatsuIdRequest,
			HatsuId,
			OffHookRequest,
			OffHooked,
			OnHookRequest,
			UnresponsiveRequest,
		}

		/// <summary>
		/// The actions themselves overwrite this value, e.g. HatsuIdRequest leaves HatsuId or
		/// Ready, so after ChangeSendState(x) it need not equal x.
		/// </summary>
		private SendState m_sendStates = SendState.Ready;

		private Dictionary<SendState, SendStateAction> m_sendStatesAction =
						new Dictionary<SendState, SendStateAction>();

		private void ChangeSendState(SendState state)
		{
			// メモリ記録

			if (state == SendState.UnresponsiveRequest)
			{
				// The memory entry is written before the action runs, using the number and
				// incoming time that HatsuIdRequest stored. OfUr 0 marks an unanswered call and 1
				// an answered one. The "yyyy/MM/dd HH:mm" text is later turned back into a
				// DateTime by the "read" request.
				ND6MemoryData mem = new ND6MemoryData();
				mem.IncomingTime = m_sendGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm");
				mem.Number = m_sendGroupEventArgs.IncomingNumber;
				mem.Time = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
				mem.OfUr = 0;		// 応答無し
				AddMemory(mem);
			}
			else if (state == SendState.OffHookRequest)
			{
				ND6MemoryData mem = new ND6MemoryData();
				mem.IncomingTime = m_sendGroupEventArgs.IncomingTimePc.ToString("yyyy/MM/dd HH:mm");
				mem.Number = m_sendGroupEventArgs.IncomingNumber;
				mem.Time = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
				mem.OfUr = 1;		// 応答通話
				AddMemory(mem);
			}

			// 所定の動作

			m_sendStates = state;
			// Run may change m_sendStates again and arm timerStateChange for a later step.
			m_sendStatesAction[state].Run( );
		}

		///////////////////////////////////////////////////////////////////////////////////////

		private void AddMemory(ND6MemoryData mem)
		{
			// The list is treated as 30 slots with the newest at 0. Each slot moves down one, the
			// entry at 29 is dropped and the new one takes index 0 before the list is saved.
			for (int i = 29; i >= 1; i--) AppSettings.Default.MemoryList[i] = AppSettings.Default.MemoryList[i - 1];
			AppSettings.Default.MemoryList[0] = mem;
			AppSettings.Default.SaveMemoryList();
		}

		////////////////////////////////////////////////////////////////////////////////

		void m_nd6Server_ClientRequest(object sender, ND6SimulatorServerClientRequestEventArgs e)
		{
			// When called from another thread, Invoke re-enters this handler on the UI thread and
			// waits for it to finish. This lets the handlers touch controls and settings from the
			// UI thread.
			if (this.InvokeRequired)
			{
				ND6SimulatorServer.ClientRequestHandler d = new ND6SimulatorServer.ClientRequestHandler(m_nd6Server_ClientRequest);
				this.Invoke(d, new object[] { sender, e });
				return;
			}

			// Requests are matched by prefix. A request with no matching prefix, or a numeric
			// request whose number does not parse, gets no response at all.
			string request = e.Request.Trim();

			//////

			if (request.StartsWith("read"))
			{
				string s = request.Substring("read".Length).Trim();

				int n;
				if (int.TryParse(s, out n))
				{
					AlohaND6ReadMemoryExtPacket pack = new AlohaND6ReadMemoryExtPacket();
					// n is 1-based, so "read 1" returns MemoryList[0], the newest entry. Values
					// outside 1..30, or a slot whose IncomingTime is empty, answer with
					// IsMemoryNothing.
					if (n >= 1 && n <= 30)
					{
						ND6MemoryData mem = AppSettings.Default.MemoryList[n - 1];
						pack.PacketType = AlohaND6ReceivePacket.ReceivePacketType.ReadMemoryExt;
						if (mem.IncomingTime != "")
						{
							pack.IsMemoryNothing = false;
							pack.IncomingTime = DateTime.Parse(mem.IncomingTime);
							// Hyphens are stripped only for the packet. The type is chosen from
							// the stored Number: empty means NoNumber, and the single letters P,
							// O, S and C select the special types.
							pack.IncomingNumber = mem.Number.Replace("-", "");
							if (mem.Number == "") pack.NumberType = AlohaND6IncomingPacket.PhoneNumberType.NoNumber;
							else if (mem.Number == "P") pack.NumberType = AlohaND6IncomingPacket.PhoneNumberType.Unnotify;
							else if (mem.Number == "O") pack.NumberType = AlohaND6IncomingPacket.PhoneNumberType.OutOfRange;
							else if (mem.Number == "S") pack.NumberType = AlohaND6IncomingPacket.PhoneNumberType.ServiceConflict;
							else if (mem.Number == "C") pack.NumberType = AlohaND6IncomingPacket.PhoneNumberType.PublicPhone;
							else pack.NumberType = AlohaND6IncomingPacket.PhoneNumberType.ValidNumber;
							pack.OffHookUrTime = DateTime.Parse(mem.Time);
							if (mem.OfUr == 0) pack.IsMemoryUnresponsive = true;
							else pack.IsMemoryUnresponsive = false;
						}
						else
						{
							pack.IsMemoryNothing = true;
						}
					}
					else pack.IsMemoryNothing = true;
					m_nd6Server.PushReadMemoryExtResponseSet(pack);
				}
			}
			else if (request.StartsWith("set_type"))
			{
				string s = request.Substring("set_type".Length).Trim();
				int n;
				if (int.TryParse(s, out n))
				{
					// Any nonzero value turns the setting on, e.g. "set_type 0" turns it off. The
					// setting is saved through SaveBlocNumb and the reply is always OK.
					AppSettings.Default.IsTypeOn = (n != 0);
					AppSettings.Default.SaveBlocNumb();

					var ok = new AlohaND6OkNgResPacket();
					ok.IsOk = true;

					m_nd6Server.PushOkNgResponseSet(ok);
				}
			}
			else if (request.StartsWith("set_bloc_numb_mode"))
			{
				string s = request.Substring("set_bloc_numb_mode".Length).Trim();
				int n;
				if (int.TryParse(s, out n))
				{
					AppSettings.Default.IsBloc = (n != 0);
					AppSettings.Default.SaveBlocNumb();

					var ok = new AlohaND6OkNgResPacket();
					ok.IsOk = true;

					m_nd6Server.PushOkNgResponseSet(ok);
				}
			}
			else if (request.StartsWith("setup"))
			{
				AlohaND6GetTypeAndBlocNumbModePacket pack = new AlohaND6GetTypeAndBlocNumbModePacket();
				pack.IsTypeOn = AppSettings.Default.IsTypeOn;
				pack.IsBloc = AppSettings.Default.IsBloc;

				m_nd6Server.PushSetupResponseSet(pack);
			}
			else if (request.StartsWith("set_bloc_numb_numbers"))
			{
				// The expected form is "flag, n1/n2/.../n30", with exactly 30 slash-separated
				// entries. A nonzero flag overwrites BlocNumberList and zero overwrites
				// NumbNumberList. Any other shape changes nothing and answers NG.
				string s = request.Substring("set_bloc_numb_numbers".Length).Trim();
				
				bool resultOk;
				int i = s.IndexOf(",");
				if (i != -1)
				{
					string s1 = s.Substring(0, i).Trim();
					int n;
					if (int.TryParse(s1, out n))
					{
						bool isBloc = (n != 0);
						string s2 = s.Substring(i + 1).Trim();
						string[] nums = s2.Split('/');
						if (nums.Length == 30)
						{
							var list = (isBloc ? AppSettings.Default.BlocNumberList : AppSettings.Default.NumbNumberList);
							for (int j = 0; j < 30; j++)
							{
								list[j] = nums[j].Trim();
							}
							AppSettings.Default.SaveBlocNumb();
							resultOk = true;
						}
						else resultOk = false;
					}
					else resultOk = false;
				}
				else resultOk = false;

				var ok = new AlohaND6OkNgResPacket();
				ok.IsOk = resultOk;
				m_nd6Server.PushOkNgResponseSet(ok);
			}
			else if (request.StartsWith("get_bloc_numb_numbers"))
			{
				string s = request.Substring("get_bloc_numb_numbers".Length).Trim();
				
				int n;
				// A missing or unparseable argument defaults to 1. Only exactly 1 selects
				// BlocNumberList; every other value returns NumbNumberList.
				if (!int.TryParse(s, out n)) n = 1;

				var list = (n == 1 ? AppSettings.Default.BlocNumberList : AppSettings.Default.NumbNumberList);

				// The first 30 entries are joined with "/", the same layout that
				// set_bloc_numb_numbers accepts.
				string s2 = list[0];
				for (int j = 1; j < 30; j++)
				{
					s2 += "/" + list[j];
				}

				var res = new AlohaND6BlocNumbNumbersPacket();
				res.Numbers = s2;
				m_nd6Server.PushBlocNumbResponseSet(res);
			}
			else if (request.StartsWith("check_con"))
			{
				var res = new AlohaND6CheckConPacket();
				// check_con always answers with the fixed code "ALOHA".
				res.Code = "ALOHA";
				m_nd6Server.PushConResponseSet(res);
			}
		}

		///////////////////////////////////////////////////////////////////////////////////////

		private void button1_Click(object sender, EventArgs e)
		{
			GroupEventArgs args = new GroupEventArgs();
			m_nd6Server.PushGroupEventResponseSet(args);
		}

		////////////////////////////////////////////////////////////////////////////////

		private void btnSendAndCancel_Click(object sender, EventArgs e)
		{
			// The single button's meaning depends on the state. In Ready it starts a call, but
			// only if a number is entered. In HatsuIdRequest it returns to Ready, and in OffHooked
			// it hangs up. In any other state, such as HatsuId where the call rings unanswered, it
			// records an unanswered call.
			if (m_sendStates == SendState.Ready)
			{
				if (cboNumber.Text.Trim() == "")
				{
					AlohaCommon.ShowErrorDialog("電話番号を入力して下さい。");
				}
				else ChangeSendState(SendState.HatsuIdRequest);
			}
			else if (m_sendStates == SendState.HatsuIdRequest)
			{
				ChangeSendState(SendState.Ready);
			}
			else if (m_sendStates == SendState.OffHooked)
			{
				ChangeSendState(SendState.OnHookRequest);
			}
			else
			{
				ChangeSendState(SendState.UnresponsiveRequest);
			}
		}

		void timerStateChange_Tick(object sender, EventArgs e)
		{
			// The timer is disabled first so it fires only once. It reruns the action of whatever
			// state an action left in m_sendStates, bypassing ChangeSendState, so no memory entry
			// is written; this is how a call returns to the Ready layout after a delay.
			timerStateChange.Enabled = false;
			SendStateAction action = m_sendStatesAction[m_sendStates];
			action.Run();
		}

		private void btnOffHook_Click(object sender, EventArgs e)
		{
			ChangeSendState(SendState.OffHookRequest);
		}

		private void btnOnHook_Click(object sender, EventArgs e)
		{
			ChangeSendState(SendState.OnHookRequest);
		}


		///////////////////////////////////////////////////////////////////////////

		private void timerLineBlink_Tick(object sender, EventArgs e)
		{
			// Each 500 ms tick flips Tag between 0 and 1: Tag 0 paints Orange and becomes 1, and
			// the next tick paints Silver and returns to 0. Before off-hook the left line blinks;
			// once OffHooked, the right one blinks.
			if (m_sendStates != SendState.OffHooked)
			{
				lblToOffHookLine.BackColor = ((int)lblToOffHookLine.Tag == 0 ? Color.Orange : Color.Silver);
				lblToOffHookLine.Tag = 1 - (int)lblToOffHookLine.Tag;
			}
			else if (m_sendStates == SendState.OffHooked)
			{
				lblToOnHookLine.BackColor = ((int)lblToOnHookLine.Tag == 0 ? Color.Orange : Color.Silver);
				lblToOnHookLine.Tag = 1 - (int)lblToOnHookLine.Tag;
			}
		}


		//////////////////////////////////////////////////////////////////////////////////////

		#region SendStateAction

		public abstract class SendStateAction
		{
			/// <summary>
			/// The actions are nested in FormMain so they can reach its private controls, fields
			/// and timers through this reference.
			/// </summary>
			protected FormMain m_form;
			public SendStateAction(FormMain form)
			{
				m_form = form;
			}
			public abstract void Run();
		}

		///////////////////////////////////////////////////////////////////////////

		public class ReadyStateAction : SendStateAction
		{
			public ReadyStateAction(FormMain form) : base(form) { }
			public override void Run()
			{
				m_form.btnSendAndCancel.Text = "発信開始";
				m_form.btnSendAndCancel.Enabled = true;
				m_form.cboNumber.Enabled = true;
				m_form.btnOffHook.Enabled = false;
				m_form.btnOnHook.Enabled = false;

				m_form.lblToOffHookLine.BackColor = Color.Silver;
				m_form.lblToOnHookLine.BackColor = Color.Silver;

				m_form.timerLineBlink.Enabled = false;
				// Hiding the label here clears the blocked notice left by HatsuIdRequest when its
				// 2-second timer runs this action.
				m_form.lblNumberBlocked.Hide();
			}
		}

		///////////////////////////////////////////////////////////////////////////

		public class HatsuIdRequestStateAction : SendStateAction
		{
			public HatsuIdRequestStateAction(FormMain form) : base(form) { }
			public override void Run()
			{
				// UI変更

				m_form.btnSendAndCancel.Text = "発信停止";
				m_form.cboNumber.Enabled = false;
				m_form.btnOffHook.Enabled = true;
				m_form.btnOnHook.Enabled = false;

				m_form.lblToOffHookLine.BackColor = Color.Silver;
				m_form.lblToOnHookLine.BackColor = Color.Silver;

				m_form.timerLineBlink.Enabled = true;

				// アロハへ着信情報送信

				string num = m_form.cboNumber.Text.Trim().Replace("-", "");

				AlohaND6Packet.PhoneNumberType numType;
				if (num == "P") numType = AlohaND6Packet.PhoneNumberType.Unnotify;
				else if (num == "O") numType = AlohaND6Packet.PhoneNumberType.OutOfRange;
				else if (num == "C") numType = AlohaND6Packet.PhoneNumberType.PublicPhone;
				else if (num == "S") numType = AlohaND6Packet.PhoneNumberType.ServiceConflict;
				else numType = AlohaND6Packet.PhoneNumberType.ValidNumber;

				// Clear runs between reading and writing TransId so the id survives and increases,
				// e.g. 5 becomes 6, giving each call a new id.
				var args = m_form.m_sendGroupEventArgs;
				int theTransId = args.TransId;
				args.Clear();
				args.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventIncoming;
				args.TransId = theTransId + 1;
				args.IncomingNumber = num;
				args.IncomingTimePc = DateTime.Now;
				args.IncomingNumberType = numType;
				m_form.m_nd6Server.PushGroupEventResponseSet(args);

				// 着信拒否・着信許可のチェック

				string blocNum = num;
				// "S" is checked against the lists as "O", so listing "O" also covers
				// service-conflict calls.
				if (num == "S") blocNum = "O";

				// The incoming event has already been pushed. The call is blocked in block mode
				// when the number is listed, in allow mode when it is not listed, or for this one
				// fixed number. A blocked call sets the state to Ready and arms a 2000 ms
				// one-shot, so ReadyStateAction restores the buttons two seconds later.
				if ((AppSettings.Default.IsBloc && AppSettings.Default.BlocNumberList.Contains(blocNum)) ||
					(!AppSettings.Default.IsBloc && !AppSettings.Default.NumbNumberList.Contains(blocNum))||
					num == "012345678900")
				{
					// 着信拒否

					m_form.btnSendAndCancel.Enabled = false;
					m_form.btnOffHook.Enabled = false;
					m_form.lblNumberBlocked.Show();

					m_form.m_sendStates = SendState.Ready;
					m_form.timerStateChange.Interval = 2000;
					m_form.timerStateChange.Enabled = true;
				}
				else
				{
					// HatsuId does nothing on its own; the call waits for the off-hook or send
					// button.
					m_form.m_sendStates = SendState.HatsuId;
				}
			}
		}

		///////////////////////////////////////////////////////////////////////////

		public class HatsuIdStateAction : SendStateAction
		{
			public HatsuIdStateAction(FormMain form) : base(form) { }
			public override void Run() { }
		}

		///////////////////////////////////////////////////////////////////////////

		public class OffHookRequestStateAction : SendStateAction
		{
			public OffHookRequestStateAction(FormMain form) : base(form) { }
			public override void Run()
			{
				// UI変更

				m_form.btnSendAndCancel.Text = "発信停止";
				m_form.cboNumber.Enabled = false;
				m_form.btnOffHook.Enabled = false;
				m_form.btnOnHook.Enabled = true;

				m_form.lblToOffHookLine.BackColor = Color.Orange;
				m_form.lblToOnHookLine.BackColor = Color.Silver;

				m_form.timerLineBlink.Enabled = true;

				// アロハへ着信情報送信

				m_form.m_sendGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventOffHook;
				m_form.m_sendGroupEventArgs.OffHookTimePc = DateTime.Now;
				m_form.m_nd6Server.PushGroupEventResponseSet(m_form.m_sendGroupEventArgs);

				// OffHooked makes the send button hang up and moves the blinking to the right-hand
				// line.
				m_form.m_sendStates = SendState.OffHooked;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		public class OffHookedStateAction : SendStateAction
		{
			public OffHookedStateAction(FormMain form) : base(form) { }
			public override void Run() { }
		}

		///////////////////////////////////////////////////////////////////////////

		public class OnHookRequestStateAction : SendStateAction
		{
			public OnHookRequestStateAction(FormMain form) : base(form) { }
			public override void Run()
			{
				// UI変更

				m_form.btnSendAndCancel.Text = "発信停止";
				m_form.cboNumber.Enabled = false;
				m_form.btnOffHook.Enabled = false;
				m_form.btnOnHook.Enabled = false;

				m_form.lblToOffHookLine.BackColor = Color.Orange;
				m_form.lblToOnHookLine.BackColor = Color.Orange;

				m_form.timerLineBlink.Enabled = false;

				// アロハへ着信情報送信

				m_form.m_sendGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventOnHook;
				m_form.m_sendGroupEventArgs.OnHookTimePc = DateTime.Now;
				m_form.m_nd6Server.PushGroupEventResponseSet(m_form.m_sendGroupEventArgs);

				m_form.m_sendGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
				m_form.m_nd6Server.PushGroupEventResponseSet(m_form.m_sendGroupEventArgs);

				m_form.m_sendStates = SendState.Ready;
				m_form.timerStateChange.Interval = 1;
				m_form.timerStateChange.Enabled = true;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		public class UnResponsiveRequestStateAction : SendStateAction
		{
			public UnResponsiveRequestStateAction(FormMain form) : base(form) { }
			public override void Run()
			{
				// UI変更

				m_form.btnSendAndCancel.Text = "発信停止";
				m_form.cboNumber.Enabled = false;
				m_form.btnOffHook.Enabled = false;
				m_form.btnOnHook.Enabled = true;

				m_form.lblToOffHookLine.BackColor = Color.Orange;
				m_form.lblToOnHookLine.BackColor = Color.Silver;

				m_form.timerLineBlink.Enabled = false;

				// アロハへ着信情報送信

				m_form.m_sendGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EventUnResponsive;
				m_form.m_sendGroupEventArgs.UnResponsiveTimePc = DateTime.Now;
				m_form.m_nd6Server.PushGroupEventResponseSet(m_form.m_sendGroupEventArgs);

				m_form.m_sendGroupEventArgs.EventType = AlohaND6ReceivePacket.ReceivePacketType.EndTrans;
				m_form.m_nd6Server.PushGroupEventResponseSet(m_form.m_sendGroupEventArgs);

				m_form.m_sendStates = SendState.Ready;
				m_form.timerStateChange.Interval = 1;
				m_form.timerStateChange.Enabled = true;
			}
		}

		#endregion


		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnBlocNumb_Click(object sender, EventArgs e)
		{
			FormDlgBlocNumb.ShowModal();
		}

		private void timerCheckClientConnection_Tick(object sender, EventArgs e)
		{
			// lblNoConnectionMsg.Visible serves as the current mode, so the controls change only
			// when the client count crosses zero. btnMemory and btnBlocNumb sit outside panels 1
			// to 3 and stay enabled.
			if (m_nd6Server.GetConnectedClientCount() == 0)
			{
				if (lblNoConnectionMsg.Visible == false)
				{
					this.lblNoConnectionMsg.Show();
					this.panel1.Enabled = false;
					this.panel2.Enabled = false;
					this.panel3.Enabled = false;
					this.groupBox1.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				if (lblNoConnectionMsg.Visible == true)
				{
					this.lblNoConnectionMsg.Hide();
					this.panel1.Enabled = true;
					this.panel2.Enabled = true;
					this.panel3.Enabled = true;
					this.groupBox1.BackColor = Color.White;
				}
			}
		}

		private void btnMemory_Click(object sender, EventArgs e)
		{
			// The memory list is saved only when ShowModal returns true.
			if (FormDlgMemory.ShowModal(AppSettings.Default.MemoryList)) AppSettings.Default.SaveMemoryList();
		}
	}
}
