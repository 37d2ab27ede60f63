/*
 * Shows one phone-number record for viewing or editing, together with a strip that tracks the
 * latest call for that number. ShowEdit and ShowReadOnly are the entry points. They reuse an
 * already open form for the same number, keep each new form in a shared static list, restore the
 * saved window bounds and write them back on move, resize and dispose. Load records each control's
 * design-time bounds, which RearrangeControls later scales to the chosen font size, and starts a
 * polling timer. Each tick reads AppData.State.LastAlohaGroupEventArgs to update call times and
 * durations. Save checks input and the record limit, asks for confirmation, then updates or
 * inserts the row in phone_numbers and tells FormPhoneNumberList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Permissions;

using AlohaND6CommLib;
using HelloAloha3.Common;

namespace HelloAloha3
{
	public partial class FormPhoneNumberEdit : HelloAloha2BaseForm
	{
		/// <summary>
		/// Holds the original, unscaled bounds of each resizable control, so every rescale starts
		/// from the design size instead of compounding on the previous one.
		/// </summary>
		public class LayoutInfo
		{
			/// <summary>
			/// Keys are control instances. InitLayoutInfo fills it by indexer assignment, so a
			/// second call would overwrite the design sizes with the current scaled ones.
			/// </summary>
			public Dictionary<Control, Rectangle> BoundsItems = new Dictionary<Control, Rectangle>();
		}

		/// <summary>
		/// Static and shared by every instance. A form is added as soon as it is created and
		/// removed in s_form_Disposed, and FindOpenedForm searches it by AttachedPhoneNumber.
		/// </summary>
		static List<FormPhoneNumberEdit> s_openedFormList = new List<FormPhoneNumberEdit>();

		LayoutInfo m_layoutInfo = new LayoutInfo();

		/// <summary>
		/// The incoming time of the last event seen for this number. It is written when the form
		/// opens for the current caller and on every matching tick.
		/// </summary>
		DateTime m_prevIncomingTimePc;

		/// <summary>
		/// The record the form stands for. After a successful save it is replaced by the saved row,
		/// so AttachedPhoneNumber and the timer then follow the saved number.
		/// </summary>
		PhoneNumberRow m_srcPhoneNumberRow = null;
		/// <summary>
		/// The TransId of the last call already handled. 0 means no call handled yet, so the first
		/// call the timer sees sets the dates without shifting the last date into the previous one.
		/// </summary>
		int m_prevIncomingTransId = 0;
		/// <summary>
		/// The date strings the timer shifts as calls arrive. Save writes m_lastIncomingDate as the
		/// row's LastIncomingDate.
		/// </summary>
		String m_lastIncomingDate = null;
		String m_prevIncomingDate = null;

		/// <summary>
		/// A null or empty number skips the duplicate check, so a blank row always opens a new
		/// form. The move and resize handlers are attached only at the end, so the positioning done
		/// during setup is never written back to WindowsPosSize.
		/// </summary>
		public static void ShowEdit(PhoneNumberRow srcRow)
		{
			// 既に画面が開かれている場合
			if (srcRow.PhoneNumber != null && srcRow.PhoneNumber != "" && ShowOpenedForm(srcRow.PhoneNumber)) return;

			FormPhoneNumberEdit objForm = new FormPhoneNumberEdit();
			s_openedFormList.Add(objForm);
			objForm.Disposed += new EventHandler(s_form_Disposed);
			// All-zero bounds (nothing saved yet) and bounds with X or Y below -100 only move the
			// form to (0,0) and keep the design size. For example, (-200, 50, 700, 500) gives
			// Location (0,0), while (-50, -50, 700, 500) is restored in full.
			Rectangle rect = WindowsPosSize.FormPhoneNumberEdit;
			if (rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0)
				objForm.Location = new Point(0, 0);
			else if (rect.X < -100 || rect.Y < -100)
				objForm.Location = new Point(0, 0);
			else
				objForm.Bounds = rect;
			if (WindowsPosSize.FormPhoneNumberEditMaximized) objForm.WindowState = FormWindowState.Maximized;

			// 設定表示もとの電話番号情報を記憶する。
			objForm.m_srcPhoneNumberRow = srcRow;

			// 着信・通信情報の直接設定
			if (srcRow.PhoneNumber == AppData.State.LastAlohaGroupEventArgs.IncomingNumber)
			{
				// Taking the current TransId here means the first tick sees no new call for this
				// number, so the dates read from the row are not shifted a second time.
				objForm.m_prevIncomingTransId = AppData.State.LastAlohaGroupEventArgs.TransId;
				objForm.m_prevIncomingTimePc = AppData.State.LastAlohaGroupEventArgs.IncomingTimePc;
			}
			objForm.m_lastIncomingDate = srcRow.LastIncomingDate;
			objForm.m_prevIncomingDate = srcRow.PrevIncomingDate;


			// コントロール項目を初期化
			objForm.SetFieldValues(srcRow);

			// 編集モードを設定
			objForm.ChangeEditMode();

			// Show raises Load, which captures the layout, fills the incoming strip and starts the
			// timer.
			objForm.Show();

			// 復元位置の再設定 ※一度Showしないと復元位置が設定できない場合がある
			rect = WindowsPosSize.FormPhoneNumberEdit;
			// The same bounds rules are applied again after Show.
			if (rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0)
				objForm.Location = new Point(0, 0);
			else if (rect.X < -100 || rect.Y < -100)
				objForm.Location = new Point(0, 0);
			else
				objForm.Bounds = rect;

			objForm.LocationChanged += new EventHandler(form_LocationOrSizeChanged);
			objForm.Resize += new EventHandler(form_LocationOrSizeChanged);
		}

		/// <summary>
		/// Same sequence as ShowEdit, ending in ChangeShowMode. The duplicate check runs even for a
		/// null or empty number, so such a row brings forward any open form whose number is equal
		/// to it (null equals null) instead of opening a new one.
		/// </summary>
		public static void ShowReadOnly(PhoneNumberRow srcRow)
		{
			// 既に画面が開かれている場合
			if (ShowOpenedForm(srcRow.PhoneNumber)) return;

			FormPhoneNumberEdit objForm = new FormPhoneNumberEdit();
			s_openedFormList.Add(objForm);
			objForm.Disposed += new EventHandler(s_form_Disposed);
			Rectangle rect = WindowsPosSize.FormPhoneNumberEdit;
			if (rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0)
				objForm.Location = new Point(0, 0);
			else if (rect.X < -100 || rect.Y < -100)
				objForm.Location = new Point(0, 0);
			else
				objForm.Bounds = rect;
			if (WindowsPosSize.FormPhoneNumberEditMaximized) objForm.WindowState = FormWindowState.Maximized;

			// 設定表示もとの電話番号情報を記憶する。
			objForm.m_srcPhoneNumberRow = srcRow;

			// 着信・通信情報の直接設定
			if (srcRow.PhoneNumber == AppData.State.LastAlohaGroupEventArgs.IncomingNumber)
			{
				objForm.m_prevIncomingTransId = AppData.State.LastAlohaGroupEventArgs.TransId;
				objForm.m_prevIncomingTimePc = AppData.State.LastAlohaGroupEventArgs.IncomingTimePc;
			}
			objForm.m_lastIncomingDate = srcRow.LastIncomingDate;
			objForm.m_prevIncomingDate = srcRow.PrevIncomingDate;


			// コントロール項目を初期化
			objForm.SetFieldValues(srcRow);

			// 表示モードを設定
			objForm.ChangeShowMode();

			objForm.Show();

			// 復元位置の再設定 ※一度Showしないと復元位置が設定できない場合がある
			rect = WindowsPosSize.FormPhoneNumberEdit;
			if (rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0)
				objForm.Location = new Point(0, 0);
			else if (rect.X < -100 || rect.Y < -100)
				objForm.Location = new Point(0, 0);
			else
				objForm.Bounds = rect;

			objForm.LocationChanged += new EventHandler(form_LocationOrSizeChanged);
			objForm.Resize += new EventHandler(form_LocationOrSizeChanged);
		}

		/// <summary>
		/// Saves the closing form's bounds and maximized flag for the next form, then removes the
		/// form from the shared list so FindOpenedForm no longer finds it.
		/// </summary>
		static void s_form_Disposed(object sender, EventArgs e)
		{
			WindowsPosSize.FormPhoneNumberEdit = (sender as FormPhoneNumberEdit).Bounds;
			WindowsPosSize.FormPhoneNumberEditMaximized = (sender as FormPhoneNumberEdit).WindowState == FormWindowState.Maximized;
			if (s_openedFormList.Contains((FormPhoneNumberEdit)sender))
				s_openedFormList.Remove((FormPhoneNumberEdit)sender);
		}

		/// <summary>
		/// Keeps WindowsPosSize current on every move or resize, so a form opened later appears
		/// where the last one was.
		/// </summary>
		static void form_LocationOrSizeChanged(object sender, EventArgs e)
		{
			WindowsPosSize.FormPhoneNumberEdit = (sender as FormPhoneNumberEdit).Bounds;
			WindowsPosSize.FormPhoneNumberEditMaximized = (sender as FormPhoneNumberEdit).WindowState == FormWindowState.Maximized;
		}

		/// <summary>
		/// Returns true only when a form for the number is already open; in that case the form is
		/// raised and, if minimized, restored to normal.
		/// </summary>
		static bool ShowOpenedForm(String phoneNumber)
		{
			FormPhoneNumberEdit form = FindOpenedForm(phoneNumber);

			if (form != null)
			{
				// 既に該当電話番号の情報表示および編集画面が開かれている場合は、その画面を前面に表示する。
				form.BringToFront();
				if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Returns the first match by exact string equality, so differently formatted forms of one
		/// number, such as "0312345678" and "03-1234-5678", count as different forms.
		/// </summary>
		static FormPhoneNumberEdit FindOpenedForm(String phoneNumber)
		{
			foreach (FormPhoneNumberEdit form in s_openedFormList)
			{
				if (form.AttachedPhoneNumber == phoneNumber) return form;
			}
			return null;
		}

		/// <summary>
		/// Valid only after ShowEdit or ShowReadOnly has assigned m_srcPhoneNumberRow.
		/// </summary>
		public String AttachedPhoneNumber
		{
			get { return m_srcPhoneNumberRow.PhoneNumber; }
		}

		public FormPhoneNumberEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Read-only mode: every input box is locked and shaded, and only the Edit button stays
		/// usable. For the four single-letter numbers, Edit is disabled as well.
		/// </summary>
		void ChangeShowMode()
		{
			this.Text = "電話番号情報の表示";
			this.lblTitle.Text = "電話番号情報の表示";

			txtName.ReadOnly = true;
			txtMemo1.ReadOnly = true;
			txtMemo2.ReadOnly = true;
			txtMemo3.ReadOnly = true;
			txtMemo4.ReadOnly = true;
			txtMemo5.ReadOnly = true;
			txtExecCmd.ReadOnly = true;
			txtPhoneNumber.ReadOnly = true;

			txtName.BackColor = Color.LightSteelBlue;
			txtMemo1.BackColor = Color.LightSteelBlue;
			txtMemo2.BackColor = Color.LightSteelBlue;
			txtMemo3.BackColor = Color.LightSteelBlue;
			txtMemo4.BackColor = Color.LightSteelBlue;
			txtMemo5.BackColor = Color.LightSteelBlue;
			txtExecCmd.BackColor = Color.LightSteelBlue;
			txtPhoneNumber.BackColor = Color.LightSteelBlue;

			this.btnKensaku.Enabled = false;
			this.btnKensaku.BackColor = Color.Silver;

			this.btnEdit.Enabled = true;
			this.btnEdit.BackColor = Color.White;

			this.btnList.Enabled = false;
			this.btnList.BackColor = Color.Silver;

			this.btnSave.Enabled = false;
			this.btnSave.BackColor = Color.Silver;

			// 秘匿番号は編集不可とする。
			if (m_srcPhoneNumberRow.PhoneNumber == "P" || m_srcPhoneNumberRow.PhoneNumber == "O"
				 || m_srcPhoneNumberRow.PhoneNumber == "S" || m_srcPhoneNumberRow.PhoneNumber == "C")
			{
				this.btnEdit.Enabled = false;
				this.btnEdit.BackColor = Color.Silver;
			}
		}

		/// <summary>
		/// Edit mode unlocks the inputs and enables search, list and save. The blank-number check
		/// at the end applies the same rule that txtPhoneNumber_TextChanged keeps from then on.
		/// </summary>
		void ChangeEditMode()
		{
			this.Text = "電話番号情報の編集";
			this.lblTitle.Text = "電話番号情報の編集";

			txtName.ReadOnly = false;
			txtMemo1.ReadOnly = false;
			txtMemo2.ReadOnly = false;
			txtMemo3.ReadOnly = false;
			txtMemo4.ReadOnly = false;
			txtMemo5.ReadOnly = false;
			txtExecCmd.ReadOnly = false;
			txtPhoneNumber.ReadOnly = false;

			txtName.BackColor = Color.White;
			txtMemo1.BackColor = Color.White;
			txtMemo2.BackColor = Color.White;
			txtMemo3.BackColor = Color.White;
			txtMemo4.BackColor = Color.White;
			txtMemo5.BackColor = Color.White;
			txtExecCmd.BackColor = Color.White;
			txtPhoneNumber.BackColor = Color.White;

			this.btnKensaku.Enabled = true;
			this.btnKensaku.BackColor = Color.White;

			this.btnEdit.Enabled = false;
			this.btnEdit.BackColor = Color.Silver;

			this.btnList.Enabled = true;
			this.btnList.BackColor = Color.White;

			this.btnSave.Enabled = true;
			this.btnSave.BackColor = Color.White;

			// 番号が空の場合
			if (txtPhoneNumber.Text.Trim() == "")
			{
				this.btnKensaku.Enabled = false;
				this.btnKensaku.BackColor = Color.Silver;
				this.btnSave.Enabled = false;
				this.btnSave.BackColor = Color.Silver;
			}
		}

		/// <summary>
		/// Chooses which date to show as the previous call. If this number is the latest caller and
		/// that call has finished, it shows PrevIncomingDate when the call was blocked and
		/// LastIncomingDate otherwise. If the call is still active, it shows PrevIncomingDate. For
		/// any other number it shows LastIncomingDate. Call time and durations are cleared so the
		/// timer can fill them.
		/// </summary>
		void SetFieldValues(PhoneNumberRow srcRow)
		{
			txtIncomingTime.Text = "";
			// 表示している電話番号の着信と一致している場合
			if (AppData.State.LastAlohaGroupEventArgs.IncomingNumber == srcRow.PhoneNumber)
			{
				// 着信中の場合、前回着信日として表示されているのは一回前の着信日であるため、
				// 直近の着信日を取得するように置き換える。
				if (AppData.State.LastAlohaGroupEventArgs.TransId == AppData.State.LastFinishedAlohaIncomingTransId)
				{
					// 規制されている場合は一回前の着信日時を表示する
					if (AppData.State.LastAlohaGroupEventArgs.CheckTransType() == AlohaND6CommLib.GroupEventArgs.TransType.Blocked)
						txtPrevIncomingTime.Text = srcRow.PrevIncomingDate;
					else
						txtPrevIncomingTime.Text = srcRow.LastIncomingDate;
				}
				else
				{
					// While the call is still ringing or talking, the row has already moved its
					// dates at the incoming event, so its previous date is the call before this one.
					txtPrevIncomingTime.Text = srcRow.PrevIncomingDate;
				}
			}
			else
			{
				// No call for this number is current, so the row's own last date is the previous
				// call.
				txtPrevIncomingTime.Text = srcRow.LastIncomingDate;
			}

			txtName.Text = srcRow.OwnerName;
			txtMemo1.Text = srcRow.Memo1;
			txtMemo2.Text = srcRow.Memo2;
			txtMemo3.Text = srcRow.Memo3;
			txtMemo4.Text = srcRow.Memo4;
			txtMemo5.Text = srcRow.Memo5;
			txtExecCmd.Text = srcRow.ExecCmd;

			// 番号が秘匿キーワード(P,O,S,C)もしくは無効な場合は、空欄にする。
			if (srcRow.PhoneNumber == null || srcRow.PhoneNumber == ""
				 || srcRow.PhoneNumber == "P" || srcRow.PhoneNumber == "O" || srcRow.PhoneNumber == "S" || srcRow.PhoneNumber == "C")
				txtPhoneNumber.Text = "";
			else
				txtPhoneNumber.Text = srcRow.PhoneNumber;

			// Left blank until a tick sees a call for this number.
			txtOffHookSeconds.Text = "";
			txtOnHookSeconds.Text = "";


		}

		private void FormPhoneNumberEdit_Load(object sender, EventArgs e)
		{
			// InitLayoutInfoは、InitializeComponent 内では連動してサイズ変更しなくする必要があるため、Loadから呼び出し。
			InitLayoutInfo();

			InitViewControls();

			// The timer starts only after the layout is recorded. InitViewControls has already run
			// one tick directly, so the strip is correct before the first interval passes.
			timerIncomingCheck.Enabled = true;
		}

		/// <summary>
		/// RearrangeControls reads each of these entries with the dictionary indexer, which throws
		/// KeyNotFoundException for a control not recorded here. A control added to the layout
		/// needs an entry here as well.
		/// </summary>
		void InitLayoutInfo()
		{
			m_layoutInfo.BoundsItems[panelMenuContainer] = panelMenuContainer.Bounds;
			m_layoutInfo.BoundsItems[btnEdit] = btnEdit.Bounds;
			m_layoutInfo.BoundsItems[btnList] = btnList.Bounds;
			m_layoutInfo.BoundsItems[btnSave] = btnSave.Bounds;

			m_layoutInfo.BoundsItems[panelIncomingContainer] = panelIncomingContainer.Bounds;
			m_layoutInfo.BoundsItems[lblIncomingPhoneNumberTitle] = lblIncomingPhoneNumberTitle.Bounds;
			m_layoutInfo.BoundsItems[txtIncomingPhoneNumber] = txtIncomingPhoneNumber.Bounds;
			m_layoutInfo.BoundsItems[lblIncomingTimeTitle] = lblIncomingTimeTitle.Bounds;
			m_layoutInfo.BoundsItems[txtIncomingTime] = txtIncomingTime.Bounds;
			m_layoutInfo.BoundsItems[lblPrevIncomingTimeTitle] = lblPrevIncomingTimeTitle.Bounds;
			m_layoutInfo.BoundsItems[txtPrevIncomingTime] = txtPrevIncomingTime.Bounds;

			m_layoutInfo.BoundsItems[lblNameTitle] = lblNameTitle.Bounds;
			m_layoutInfo.BoundsItems[txtName] = txtName.Bounds;
			m_layoutInfo.BoundsItems[lblMemo1Title] = lblMemo1Title.Bounds;
			m_layoutInfo.BoundsItems[txtMemo1] = txtMemo1.Bounds;
			m_layoutInfo.BoundsItems[lblMemo2Title] = lblMemo2Title.Bounds;
			m_layoutInfo.BoundsItems[txtMemo2] = txtMemo2.Bounds;
			m_layoutInfo.BoundsItems[lblMemo3Title] = lblMemo3Title.Bounds;
			m_layoutInfo.BoundsItems[txtMemo3] = txtMemo3.Bounds;
			m_layoutInfo.BoundsItems[lblMemo4Title] = lblMemo4Title.Bounds;
			m_layoutInfo.BoundsItems[txtMemo4] = txtMemo4.Bounds;
			m_layoutInfo.BoundsItems[lblMemo5Title] = lblMemo5Title.Bounds;
			m_layoutInfo.BoundsItems[txtMemo5] = txtMemo5.Bounds;
			m_layoutInfo.BoundsItems[lblExecCmdTitle] = lblExecCmdTitle.Bounds;
			m_layoutInfo.BoundsItems[txtExecCmd] = txtExecCmd.Bounds;
			m_layoutInfo.BoundsItems[lblPhoneNumberTitle] = lblPhoneNumberTitle.Bounds;
			m_layoutInfo.BoundsItems[txtPhoneNumber] = txtPhoneNumber.Bounds;
			m_layoutInfo.BoundsItems[lblOffHookSecondsTitle] = lblOffHookSecondsTitle.Bounds;
			m_layoutInfo.BoundsItems[txtOffHookSeconds] = txtOffHookSeconds.Bounds;
			m_layoutInfo.BoundsItems[lblOnHookSecondsTitle] = lblOnHookSecondsTitle.Bounds;
			m_layoutInfo.BoundsItems[txtOnHookSeconds] = txtOnHookSeconds.Bounds;
			m_layoutInfo.BoundsItems[btnKensaku] = btnKensaku.Bounds;
		}

		/// <summary>
		/// Turning AutoSize off lets RearrangeControls set the height of these single-line boxes;
		/// otherwise WinForms would fix their height to the font.
		/// </summary>
		void InitViewControls()
		{
			txtIncomingPhoneNumber.AutoSize = false;
			txtIncomingTime.AutoSize = false;
			txtPrevIncomingTime.AutoSize = false;
			txtName.AutoSize = false;
			txtExecCmd.AutoSize = false;
			txtPhoneNumber.AutoSize = false;
			txtOffHookSeconds.AutoSize = false;
			txtOnHookSeconds.AutoSize = false;

			// メモのタイトル設定
			lblMemo1Title.Text = AppData.State.CurrentSettings.Memo1Name;
			lblMemo2Title.Text = AppData.State.CurrentSettings.Memo2Name;
			lblMemo3Title.Text = AppData.State.CurrentSettings.Memo3Name;
			lblMemo4Title.Text = AppData.State.CurrentSettings.Memo4Name;
			lblMemo5Title.Text = AppData.State.CurrentSettings.Memo5Name;

			// Greys the strip first, then runs one tick at once; the handler ignores its null
			// arguments.
			SetIncomingPanelActivate(false);
			timerIncomingCheck_Tick(null, null);

			txtIncomingPhoneNumber.Text = AlohaCommon.ConvertDisplayPhoneNumber2(m_srcPhoneNumberRow.PhoneNumber);
		}

		/// <summary>
		/// Scales each recorded control by r = fontSize / 9; any other size keeps r = 1. For
		/// example, at the middle size (r = 16/9), txtName at (111,48,496,19) becomes
		/// (197,85,881,33). Each value is truncated, and the width is then recomputed below.
		/// </summary>
		protected override void RearrangeControls()
		{
			double r = 1;
			double fontSize = 9;

			if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeSmall)
			{
				r = 1.33333333333333333;
				fontSize = 12;
			}
			if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeMiddle)
			{
				r = 1.77777777777777777;
				fontSize = 16;
			}
			if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeLarge)
			{
				r = 2.22222222222222222;
				fontSize = 20;
			}

			// The right-hand gap left after the stretched boxes, for example 17 at the middle
			// size.
			int m = (int)(10 * r);	// 入力ボックスの幅を調整するマージン

			// These heights are set again with the same values by the loop below.
			panelMenuContainer.Height = (int)(m_layoutInfo.BoundsItems[panelMenuContainer].Height * r);
			panelIncomingContainer.Height = (int)(m_layoutInfo.BoundsItems[panelIncomingContainer].Height * r);

			// スクロール値を初期化しないと、途中の位置から表示されてしまう
			panelContentContainer.HorizontalScroll.Value = 0;
			// With AutoScroll on, child locations are relative to the current scroll offset, so
			// the scroll is reset before the scaled coordinates are applied.
			panelContentContainer.VerticalScroll.Value = 0;
			panelContentContainer.Focus();

			foreach (KeyValuePair<Control, Rectangle> p in m_layoutInfo.BoundsItems)
			{
				Control ctrl = p.Key;
				Rectangle rect = p.Value;
				// Each value is truncated, for example 48 × 1.777… = 85.33 becomes 85.
				ctrl.Bounds = new Rectangle((int)(rect.Left * r), (int)(rect.Top * r),
						 (int)(rect.Width * r), (int)(rect.Height * r));
				// Only the family and size are kept, so every control gets a regular-style font at
				// the scaled size.
				ctrl.Font = new System.Drawing.Font(ctrl.Font.FontFamily, (float)fontSize);
			}

			// テキストボックスの長さはフォームの長さに合わせる。
			txtName.Width = panelContentContainer.Width - m - txtName.Left;
			// Stretches each box to the panel's right edge less the margin. For example, with a
			// panel 667 wide at the middle size, 667 − 17 − 197 = 453.
			txtMemo1.Width = panelContentContainer.Width - m - txtMemo1.Left;
			txtMemo2.Width = panelContentContainer.Width - m - txtMemo2.Left;
			txtMemo3.Width = panelContentContainer.Width - m - txtMemo3.Left;
			txtMemo4.Width = panelContentContainer.Width - m - txtMemo4.Left;
			txtMemo5.Width = panelContentContainer.Width - m - txtMemo5.Left;
			txtExecCmd.Width = panelContentContainer.Width - m - txtExecCmd.Left;

			// 前回着信日時が長いのでその右端位置に合わせる
			if (txtName.Right < txtPrevIncomingTime.Right)
				txtName.Width += txtPrevIncomingTime.Right - txtName.Right;
			// txtPrevIncomingTime scales from (514,7,123,19) to left 913, width 218 and right 1131
			// at the middle size. txtName's right edge is then 650, so it grows by 481 to end at
			// 1131, and the panel scrolls horizontally.
			if (txtMemo1.Right < txtPrevIncomingTime.Right)
				txtMemo1.Width += txtPrevIncomingTime.Right - txtMemo1.Right;
			if (txtMemo2.Right < txtPrevIncomingTime.Right)
				txtMemo2.Width += txtPrevIncomingTime.Right - txtMemo2.Right;
			if (txtMemo3.Right < txtPrevIncomingTime.Right)
				txtMemo3.Width += txtPrevIncomingTime.Right - txtMemo3.Right;
			if (txtMemo4.Right < txtPrevIncomingTime.Right)
				txtMemo4.Width += txtPrevIncomingTime.Right - txtMemo4.Right;
			if (txtMemo5.Right < txtPrevIncomingTime.Right)
				txtMemo5.Width += txtPrevIncomingTime.Right - txtMemo5.Right;
			if (txtExecCmd.Right < txtPrevIncomingTime.Right)
				txtExecCmd.Width += txtPrevIncomingTime.Right - txtExecCmd.Right;

			// The incoming strip is kept at least 20 pixels wider than the previous-time box (1151
			// in the example above). Otherwise it takes the panel's client width, which excludes
			// any vertical scrollbar.
			if (panelContentContainer.Width < txtPrevIncomingTime.Right + 20)
				panelIncomingContainer.Width = txtPrevIncomingTime.Right + 20;
			else
				panelIncomingContainer.Width = panelContentContainer.ClientSize.Width;
		}

		/// <summary>
		/// Only the memo labels change; layout and box contents are left as they are.
		/// </summary>
		protected override void DoMemoTitleChanged()
		{
			lblMemo1Title.Text = CurrentMemo1Name;
			lblMemo2Title.Text = CurrentMemo2Name;
			lblMemo3Title.Text = CurrentMemo3Name;
			lblMemo4Title.Text = CurrentMemo4Name;
			lblMemo5Title.Text = CurrentMemo5Name;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			ChangeEditMode();
		}

		/// <summary>
		/// The number, name and command are trimmed, but the memos are saved exactly as typed.
		/// Changing the number and saving creates or updates the record for the new number and
		/// leaves the record of the old one untouched.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			PhoneNumberRow row = new PhoneNumberRow();
			row.PhoneNumber = txtPhoneNumber.Text.Trim();
			row.OwnerName = txtName.Text.Trim();
			row.Memo1 = txtMemo1.Text;
			row.Memo2 = txtMemo2.Text;
			row.Memo3 = txtMemo3.Text;
			row.Memo4 = txtMemo4.Text;
			row.Memo5 = txtMemo5.Text;
			row.ExecCmd = txtExecCmd.Text.Trim();
			// Of the call dates, only the last incoming date is carried over; the other fields of
			// the new row keep their defaults.
			row.LastIncomingDate = m_lastIncomingDate;

			// 入力チェック
			if (row.PhoneNumber == "")
			{
				System.Windows.Forms.MessageBox.Show("電話番号を入力して下さい。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				txtPhoneNumber.Select();
			}
			else
			{
				// The count check is inside the try too, so a database that cannot be opened or read
				// shows the save error instead of escaping the click handler.
				try
				{
					// DBに登録されているレコード数を調べる。
					using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
					{
						// The record limit applies only to new numbers, so an existing number can
						// still be updated after the limit is reached.
						if (!db.IsPhoneNumberExists(row.PhoneNumber))
						{
							if (db.GetPhoneNumberTotalRowCount() >= AppData.Const.MAX_PHONE_NUMBERS_COUNT)
							{
								String msg = String.Format("既に登録が {0} 件に達しているためこれ以上登録できません。", AppData.Const.MAX_PHONE_NUMBERS_COUNT);
								System.Windows.Forms.MessageBox.Show(msg, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								// Returning inside the using block still disposes the connection.
								return;
							}
						}
					}

					// 登録の確認
					if (System.Windows.Forms.MessageBox.Show("保存してもよろしいですか？",
						 "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
						  != System.Windows.Forms.DialogResult.Yes)
					{
						return;
					}

					// 登録
					// Whether the number exists is checked again on a fresh connection after the
					// confirmation dialog, and that second result decides between update and
					// insert.
					using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
					{
						// Includes milliseconds. On insert, the same value goes into both
						// created_date and last_updated.
						String currentDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");

						// 番号登録済みの場合
						if (db.IsPhoneNumberExists(row.PhoneNumber))
						{
							Dictionary<String, Object> setParams = new Dictionary<String, Object>();
							setParams["owner_name"] = row.OwnerName;
							setParams["memo1"] = row.Memo1;
							setParams["memo2"] = row.Memo2;
							setParams["memo3"] = row.Memo3;
							setParams["memo4"] = row.Memo4;
							setParams["memo5"] = row.Memo5;
							setParams["exec_cmd"] = row.ExecCmd;

							setParams["last_updated"] = currentDate;

							Dictionary<String, Object> whereParams = new Dictionary<String, Object>();
							whereParams["phone_number"] = row.PhoneNumber;

							// Exactly one affected row counts as success; 0 rows, or more than
							// one, shows the save error.
							if (db.Update("phone_numbers", setParams, whereParams) == 1)
							{
								FormTourokuFinished.ShowModal();

								// From here on AttachedPhoneNumber reports the saved number, so
								// FindOpenedForm matches this form under it.
								m_srcPhoneNumberRow = row;

								FormPhoneNumberList.DoDataUpdated(row);

								txtIncomingPhoneNumber.Text = AlohaCommon.ConvertDisplayPhoneNumber2(m_srcPhoneNumberRow.PhoneNumber);
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("保存できませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								return;
							}
						}
						else // 番号登録されていない場合
						{
							Dictionary<String, Object> setParams = new Dictionary<String, Object>();
							setParams["phone_number"] = row.PhoneNumber;
							setParams["owner_name"] = row.OwnerName;
							setParams["memo1"] = row.Memo1;
							setParams["memo2"] = row.Memo2;
							setParams["memo3"] = row.Memo3;
							setParams["memo4"] = row.Memo4;
							setParams["memo5"] = row.Memo5;
							setParams["exec_cmd"] = row.ExecCmd;

							setParams["created_date"] = currentDate;
							setParams["last_updated"] = currentDate;

							if (db.Insert("phone_numbers", setParams) == 1)
							{
								FormTourokuFinished.ShowModal();

								m_srcPhoneNumberRow = row;

								// 画面の表示値がすでに更新されている可能性があるため、
								// 表示値の更新を行う必要がある。
								FormPhoneNumberList.DoDataInserted(row);

								txtIncomingPhoneNumber.Text = AlohaCommon.ConvertDisplayPhoneNumber2(m_srcPhoneNumberRow.PhoneNumber);
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("保存できませんでした。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								return;
							}
						}
					}
				}
				catch (Exception ex)
				{
					// This also catches exceptions thrown by the confirmation or notification
					// steps, so the error can appear even after the database write succeeded.
					System.Windows.Forms.MessageBox.Show("保存できませんでした。\r\n" + ex.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Works only when the latest event's number equals this form's non-empty number. A new
		/// TransId starts a new call. Example: a form opened with no current call has id 0; call 7
		/// sets the last date without shifting. Call 8 then moves call 7's date into the previous
		/// date and records call 8's time.
		/// </summary>
		private void timerIncomingCheck_Tick(object sender, EventArgs e)
		{
			GroupEventArgs args = AppData.State.LastAlohaGroupEventArgs;

			if (args.IncomingNumber == m_srcPhoneNumberRow.PhoneNumber && m_srcPhoneNumberRow.PhoneNumber != null && m_srcPhoneNumberRow.PhoneNumber != "")
			{
				// 着信更新があったかどうかを判定し、
				if (m_prevIncomingTransId != args.TransId)
				{
					// 前回着信日を置き換える必要があるかどうかの判定
					if (m_prevIncomingTransId != 0)
					{
						// 前回値を退避
						m_prevIncomingDate = m_lastIncomingDate;
						// 最終着信番号のタイプが通常番の場合
						if (args.IncomingNumberType == AlohaND6Packet.PhoneNumberType.ValidNumber)
						{
							// The previous date is shown only when the number type is ValidNumber;
							// otherwise it is stored but not displayed.
							txtPrevIncomingTime.Text = m_prevIncomingDate;
						}
					}
					// 最終着信日時を直近の着信日時で置き換える必要がある。
					m_lastIncomingDate = args.IncomingTimePc.ToString("yyyy/MM/dd HH:mm:ss");
					// The stored date has no milliseconds, unlike the save timestamp.
					m_prevIncomingTransId = args.TransId;
				}

				// 着信中ではない場合
				if (args.TransId == AppData.State.LastFinishedAlohaIncomingTransId)
				{
					// 呼び出し終了直後の場合、終了直後の表示項目としてセットする。
					if (args.Tag == null)
					{
						// ２度以上表示しないようにTag設定
						args.Tag = 1;

						// 着信時刻表示
						txtIncomingTime.Text = args.IncomingTimePc.ToString("HH:mm:ss");

						// 着信コードタイプ判定
						AlohaND6CommLib.GroupEventArgs.TransType transType = args.CheckTransType();
						// 着信規制されていた場合
						if (transType == AlohaND6CommLib.GroupEventArgs.TransType.Blocked)
						{
							// A blocked call shows the warning and clears both durations.
							lblIncomingBlockedMsg.Show();
							txtOffHookSeconds.Text = "";
							txtOnHookSeconds.Text = "";
						}
						else
						{
							lblIncomingBlockedMsg.Hide();
							// 着信はあったが規制されていないことが確認された場合
							if (transType == AlohaND6CommLib.GroupEventArgs.TransType.Connected)
							{
								// A connected call shows its final time to answer and its talk
								// time.
								txtOffHookSeconds.Text = HelloAloha3.Common.AlohaCommon.ConvertDisplayPastSeconds(args.CalcOffHookSeconds());
								txtOnHookSeconds.Text = HelloAloha3.Common.AlohaCommon.ConvertDisplayPastSeconds(args.CalcOnHookSeconds());
							}
							else if (transType == AlohaND6CommLib.GroupEventArgs.TransType.Unresponsive)
							{
								txtOffHookSeconds.Text = "";
								txtOnHookSeconds.Text = "未応答";
							}
						}


						// Tag is stored on the shared event object. The first tick after a call
						// ends shows the result and lights the strip; every later tick takes the
						// else branch and greys the strip but leaves the text. A form opened after
						// Tag is set therefore shows a grey strip and no call time.
						SetIncomingPanelActivate(true);
					}
					else
					{
						SetIncomingPanelActivate(false);
					}
				}
				else
				{
					// 呼び出し中
					txtIncomingTime.Text = args.IncomingTimePc.ToString("HH:mm:ss");

					lblIncomingBlockedMsg.Hide();

					if (args.OffHookTimePc == System.DateTime.MinValue)
					{
						// 呼出中の場合
						TimeSpan ts = System.DateTime.Now - args.IncomingTimePc;
						// While ringing, this is the time since the call came in. For example, a
						// call in at 10:00:00 shows "00:00:42" at 10:00:42.
						txtOffHookSeconds.Text = ts.ToString("hh\\:mm\\:ss");

						txtOnHookSeconds.Text = "";
					}
					else // 通話中の場合
					{
						txtOffHookSeconds.Text = HelloAloha3.Common.AlohaCommon.ConvertDisplayPastSeconds(args.CalcOffHookSeconds());

						TimeSpan ts = System.DateTime.Now - args.OffHookTimePc;
						// While talking, the answer time stays fixed and the talk time counts up
						// from off-hook.
						txtOnHookSeconds.Text = ts.ToString("hh\\:mm\\:ss");
					}

					SetIncomingPanelActivate(true);
				}

				m_prevIncomingTimePc = args.IncomingTimePc;
			}
			else
			{
				// The text from the last call stays in place; only the colours and the blocked
				// warning change.
				SetIncomingPanelActivate(false);
				lblIncomingBlockedMsg.Hide();
			}
		}

		/// <summary>
		/// The active colours are the same as the designer's defaults. The inactive set greys the
		/// panel, its labels and its boxes.
		/// </summary>
		void SetIncomingPanelActivate(bool active)
		{
			if (active)
			{
				panelIncomingContainer.BackColor = Color.FromArgb(244, 255, 202);
				lblIncomingPhoneNumberTitle.BackColor = Color.Olive;
				txtIncomingPhoneNumber.BackColor = Color.LemonChiffon;
				lblIncomingTimeTitle.BackColor = Color.Olive;
				txtIncomingTime.BackColor = Color.LemonChiffon;
				lblPrevIncomingTimeTitle.BackColor = Color.Olive;
				txtPrevIncomingTime.BackColor = Color.LemonChiffon;
			}
			else
			{
				panelIncomingContainer.BackColor = Color.Silver;
				lblIncomingPhoneNumberTitle.BackColor = Color.DimGray;
				txtIncomingPhoneNumber.BackColor = Color.FromArgb(223, 227, 230);
				lblIncomingTimeTitle.BackColor = Color.DimGray;
				txtIncomingTime.BackColor = Color.FromArgb(223, 227, 230);
				lblPrevIncomingTimeTitle.BackColor = Color.DimGray;
				txtPrevIncomingTime.BackColor = Color.FromArgb(223, 227, 230);
			}
		}

		/// <summary>
		/// Fills the fields from the record found for the typed number, but does not replace
		/// m_srcPhoneNumberRow. The timer and AttachedPhoneNumber keep following the original
		/// number, and the original last incoming date is still the one saved. A blank number, or
		/// one not found, leaves the form unchanged.
		/// </summary>
		private void btnKensaku_Click(object sender, EventArgs e)
		{
			String phoneNumber = txtPhoneNumber.Text.Trim();
			if (phoneNumber == "") return;

			PhoneNumberRow row;
			// The connection is closed before the fields are filled.
			using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
			{
				row = db.FindPhoneNumberByNumber(phoneNumber);
			}

			if (row == null) return;

			SetFieldValues(row);
		}

		private void btnList_Click(object sender, EventArgs e)
		{
			FormPhoneNumberList.ShowNormal();
		}

		/// <summary>
		/// Applies only while the box is editable. Search and save are enabled only when the
		/// trimmed text is non-empty, so "   " disables both.
		/// </summary>
		private void txtPhoneNumber_TextChanged(object sender, EventArgs e)
		{
			if (!txtPhoneNumber.ReadOnly)
			{
				// 番号が空の場合
				if (txtPhoneNumber.Text.Trim() == "")
				{
					this.btnKensaku.Enabled = false;
					this.btnKensaku.BackColor = Color.Silver;
					this.btnSave.Enabled = false;
					this.btnSave.BackColor = Color.Silver;
				}
				else
				{
					this.btnKensaku.Enabled = true;
					this.btnKensaku.BackColor = Color.White;
					this.btnSave.Enabled = true;
					this.btnSave.BackColor = Color.White;
				}
			}
		}


	}
}
