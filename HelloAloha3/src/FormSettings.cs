/*
 * Shows a tabbed settings window that edits a working copy of the application settings and sends
 * device changes through a request-flag handshake. Load copies AppSettings.Default into the
 * controls. From then on, each change handler writes its control's value into
 * AppData.State.CurrentSettings. When the form closes with an OK result, that working copy is
 * cloned into AppSettings.Default and saved. Any other close clones Default back over the working
 * copy, which drops the edits. Two one-second timers refresh the serial port list and mirror the
 * live connection state. Device changes set a value and a Requested flag on AppData.AlohaRequest,
 * then pump messages until the flag is cleared or 150 s pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlohaND6CommLib;

namespace HelloAloha3
{
    /// <summary>
    /// 各種設定画面（シングルトンパターン）
    /// </summary>
    public partial class FormSettings : Form
    {
        bool m_modified = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form Load event
        /// 
        /// Init displays
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            // Filling the controls fires their change handlers, so CurrentSettings is rewritten
            // with the loaded values before any user edit.
            InitViewFields();

            m_modified = false;

            // パターンの更新
            this.timerPortNamesCheck.Enabled = true;
            // Both timers tick every 1000 ms, as set in the designer. The port list is refreshed
            // only from this point on.
            this.timerAlohaConnectionStateCheck.Enabled = true;
        }

        /// <summary>
        /// 設定画面に表示するパラメータデータ
        /// </summary>
        private void InitViewFields()
        {
            this.cboAlohaND6Port.Text = AppSettings.Default.AlohaND6Port;
            // The list starts with only the simulator entry "TEST". The first port-timer tick
            // finds a count mismatch and adds the real ports in front of it.
            this.cboAlohaND6Port.Items.Clear();
            this.cboAlohaND6Port.Items.Add("TEST");
            this.chkAutoAlohaConnection.Checked = AppSettings.Default.AlohaND6Port == "";
            // The combo box can be edited only while automatic selection is off. The shared
            // handler at 1351 keeps this in step after load.
            this.cboAlohaND6Port.Enabled = !this.chkAutoAlohaConnection.Checked;
            
            this.rboShowIncomingSimple.Checked = AppSettings.Default.IsShowIncomingSimple;
            this.rboShowIncomingDetail.Checked = !AppSettings.Default.IsShowIncomingSimple;
            // CheckedChanged fires only when the value actually changes. The designer already
            // checks rboShowIncomingSimple, so loading true raises no event. This direct call
            // makes sure the colours and CurrentSettings match the loaded value anyway.
            rboShowIncomingSimple_CheckedChanged(null,null);
            this.chkIncomingBlockNoDisp.Checked = AppSettings.Default.IsIncomingBlockNoDisp;
            
            this.chkPlayIncomingSound.Checked = AppSettings.Default.IsPlayIncomingSound;
            this.rboPlayIncomingSoundDefault.Checked = (AppSettings.Default.PlayIncomingSoundMode == AppData.Const.IncomingPlaySoundMode.DefaultSound);
            this.rboPlayIncomingSoundSpecific.Checked = (AppSettings.Default.PlayIncomingSoundMode == AppData.Const.IncomingPlaySoundMode.SpecificSound);
            this.txtIncomingSoundFileName.Text = AppSettings.Default.IncomingSoundFileName;
            // Called directly for the same reason, so the mode buttons, the file box and the select
            // button match the loaded sound switch and mode (all off while sound is off).
            chkPlayIncomingSound_CheckedChanged(null, null);

            this.chkAutoSetAlohaTime.Checked = AppSettings.Default.IsAutoSetAlohaTime;
            // NumericUpDown.Value throws when a value lies outside Minimum..Maximum, which the
            // designer sets to 0..23 and 0..59. A stored hour of 25 therefore lands in the catch
            // block, and both fields become 0 even if only the minute was bad.
            try{
                this.nudExecSetAlohaTimeHour.Value   = AppSettings.Default.ExecSetAlohaTimeHour;
                this.nudExecSetAlohaTimeMinute.Value = AppSettings.Default.ExecSetAlohaTimeMinute;
            }catch{
                this.nudExecSetAlohaTimeHour.Value   = 0;
                this.nudExecSetAlohaTimeMinute.Value = 0;
            }
            // The direct call makes the hour and minute fields enabled and coloured to match the
            // loaded checkbox, even when its value did not change.
            chkAutoSetAlohaTime_CheckedChanged(null, null);
            this.chkIncomingCommandExecuting.Checked = AppSettings.Default.IsIncomingCommandExecuting;
            
            // Each button is checked only on an exact match. If the stored size matches none of
            // them, unchecking Small runs the shared handler with nothing checked, and its final
            // branch records FontSizeSmall.
            this.rboFontSizeSmall.Checked = AppSettings.Default.FontSize == AppData.Const.DisplayFontSize.FontSizeSmall;
            this.rboFontSizeMedium.Checked = AppSettings.Default.FontSize == AppData.Const.DisplayFontSize.FontSizeMiddle;
            this.rboFontSizeLarge.Checked = AppSettings.Default.FontSize == AppData.Const.DisplayFontSize.FontSizeLarge;
            this.txtMemo1Name.Text = AppSettings.Default.Memo1Name;
            this.txtMemo2Name.Text = AppSettings.Default.Memo2Name;
            this.txtMemo3Name.Text = AppSettings.Default.Memo3Name;
            this.txtMemo4Name.Text = AppSettings.Default.Memo4Name;
            this.txtMemo5Name.Text = AppSettings.Default.Memo5Name;
            
            this.chkAutoRun.Checked = AppSettings.Default.IsAutoRun;
        }
        /// <summary>
        /// 画面表示中は１秒毎にＣＯＭポートの名称を更新
        /// </summary>
        private void timerPortNamesCheck_Tick(object sender, EventArgs e)
        {
            // "TEST" is left out of the comparison, so only changes to real ports rebuild the
            // list.
            List<string> latestPortNames = AlohaND6Comm.EnumSerialCommPortNames();
            List<string> currentPortNamesWithoutTest = new List<string>();
            foreach(object o in this.cboAlohaND6Port.Items)
            {
                if(!((string)o).Equals("TEST"))currentPortNamesWithoutTest.Add((string)o);
            }
            bool isChanged;
            // A count mismatch is enough. Otherwise every latest name must already be present, so
            // a reordering alone counts as no change. For example, latest [COM1, COM3] against
            // current [COM1, COM3, TEST] stays unchanged.
            if (latestPortNames.Count != currentPortNamesWithoutTest.Count)
            {
                isChanged = true;
            }
            else
            {
                isChanged = false;
                foreach(string s in latestPortNames)
                {
                    if(!currentPortNamesWithoutTest.Contains(s)){
                        isChanged = true;
                        break;
                    }
                }
            }

            if(isChanged){
                // The typed or selected port text is saved before the rebuild and restored
                // afterwards, so refreshing the list does not change the user's choice.
                string saveText = this.cboAlohaND6Port.Text;
                this.cboAlohaND6Port.BeginUpdate();
                // EndUpdate sits in finally so the combo box resumes drawing even if refilling
                // throws. "TEST" is appended last, after the real ports.
                try{
                    this.cboAlohaND6Port.Items.Clear();
                    this.cboAlohaND6Port.Items.AddRange(latestPortNames.ToArray());
                    cboAlohaND6Port.Items.Add("TEST");
                }finally{
                    this.cboAlohaND6Port.EndUpdate();
                }
                this.cboAlohaND6Port.Text = saveText;
            }
        }
        /// <summary>
        /// 現在の接続状態をリアルタイム表示（１秒に一回）
        /// </summary>
        private void timerAlohaConnectionStateCheck_Tick(object sender, EventArgs e)
        {
            // ポートが空欄の場合は、接続先ポートを参照して設定
            if (this.chkAutoAlohaConnection.Checked || this.cboAlohaND6Port.Text == "")
            {
                this.cboAlohaND6Port.Text = AppData.State.CurrentConnectedAlohaPortName != null ? AppData.State.CurrentConnectedAlohaPortName : "";
            }

            // A null port name means no connection. Clearing Tag makes the next connection, even
            // on the same port, reload the device radios.
            if(AppData.State.CurrentConnectedAlohaPortName == null)
            {
                this.lblAlohaConnectionStatus.Text = "アロハに接続していません。";
                this.lblAlohaConnectionStatus.ForeColor = Color.Red;
                this.lblAlohaConnectionStatus.Tag = null;
                SetAlohaSetteiControlsEnabled(false);
            }
            else
            {
                object saveName = this.lblAlohaConnectionStatus.Tag;
                // The port name "TEST" marks the simulator connection, and it gets its own status
                // text.
                if (AppData.State.CurrentConnectedAlohaPortName=="TEST")
                    this.lblAlohaConnectionStatus.Text = "電話番号発信シミュレータモードです。";
                else
                    this.lblAlohaConnectionStatus.Text = "アロハに接続しています。";
                this.lblAlohaConnectionStatus.ForeColor = Color.Blue;
                // Tag keeps the port name from the previous tick, so the device radios are
                // reloaded only when the connection changes, not on every tick.
                this.lblAlohaConnectionStatus.Tag = AppData.State.CurrentConnectedAlohaPortName;
                // The first tick after connecting finds Tag null, so it loads the device's type
                // and mode into the radios and enables the group.
                if (saveName != (object)AppData.State.CurrentConnectedAlohaPortName)
                {
                    // The flag makes the radio handlers return at once, so showing the device's
                    // current state does not send it back as a change request. The finally block
                    // clears the flag even if an assignment throws.
                    m_ignoreSetteiTabChanged = true;
                    try{
                        this.radNumberDisplayNoSupported.Checked = AppData.State.IsCurrentAlohaTypeOn;
                        this.radNumberDisplaySupported.Checked = ! AppData.State.IsCurrentAlohaTypeOn;
                        
                        this.radNumberBlockMode.Checked = AppData.State.IsCurrentAlohaBlocMode;
                        this.radNumberAllowMode.Checked = ! AppData.State.IsCurrentAlohaBlocMode;
                    }finally{
                        m_ignoreSetteiTabChanged = false;
                    }
                    SetAlohaSetteiControlsEnabled(true);
                }
            }
        }
        /// <summary>
        /// Select port-name Changed
        /// </summary>
        private void cboAlohaND6Port_TextChanged(object sender, EventArgs e)
        {
            // Both the combo box TextChanged and the auto checkbox CheckedChanged run this
            // handler, so toggling auto also updates the stored port.
            this.cboAlohaND6Port.Enabled = !this.chkAutoAlohaConnection.Checked;
            if (this.chkAutoAlohaConnection.Checked) // 自動設定
            {
                AppData.State.CurrentSettings.AlohaND6Port = ""; // 自動設定はブランク
            }
            else
            {
                AppData.State.CurrentSettings.AlohaND6Port =  this.cboAlohaND6Port.Text.Trim();
            }
        }
        /// <summary>
        /// 接続リセットボタン
        /// </summary>
        private void btnResetAlohaConnection_Click(object sender, EventArgs e)
        {
            // This only raises the disconnect request flag. The resulting state shows up on later
            // ticks of the connection timer.
            AppData.AlohaRequest.IsDisconnectRequested = true;
        }
        /// <summary>
        /// Controls Enable/disable
        /// </summary>
        private void SetAlohaSetteiControlsEnabled(bool enabled)
        {
            // When enabled, section headings use the normal text colour, only the checked radio in
            // each pair is drawn normally and its partner in silver, and the notes turn red. When
            // disabled, everything turns silver. The colours read Checked at call time, so this is
            // called again after the radios change.
            if (enabled)
            {
                this.groupBoxAlohaSettei.Enabled = true;
                this.lblNumberDisplaySupport.ForeColor = SystemColors.ControlText;
                this.radNumberDisplayNoSupported.ForeColor = radNumberDisplayNoSupported.Checked ? SystemColors.ControlText : Color.Silver;
                this.radNumberDisplaySupported.ForeColor = radNumberDisplaySupported.Checked ? SystemColors.ControlText : Color.Silver;

                this.lblNumberBlockAndAllow.ForeColor = SystemColors.ControlText;
                this.radNumberBlockMode.ForeColor = radNumberBlockMode.Checked ? SystemColors.ControlText : Color.Silver;
                this.radNumberAllowMode.ForeColor = radNumberAllowMode.Checked ? SystemColors.ControlText : Color.Silver;

                this.lblBlocNumbTitle.ForeColor = SystemColors.ControlText;
                this.lblBlocTitle.ForeColor = SystemColors.ControlText;
                this.lblBlocNote.ForeColor = Color.Red;

                this.lblNumbTitle.ForeColor = SystemColors.ControlText;
                this.lblNumbNote.ForeColor = Color.Red;
                this.btnEditBlocNumberList.Enabled = true;
                this.btnEditNumbNumberList.Enabled = true;
            }
            else
            {
                this.groupBoxAlohaSettei.Enabled = false;
                
                this.lblNumberDisplaySupport.ForeColor = Color.Silver;
                this.radNumberDisplayNoSupported.ForeColor = Color.Silver;
                this.radNumberDisplaySupported.ForeColor = Color.Silver;

                this.lblNumberBlockAndAllow.ForeColor = Color.Silver;
                this.radNumberBlockMode.ForeColor = Color.Silver;
                this.radNumberAllowMode.ForeColor = Color.Silver;
                
                this.lblBlocNumbTitle.ForeColor = Color.Silver;
                this.lblBlocTitle.ForeColor = Color.Silver;
                this.lblBlocNote.ForeColor = Color.Silver;

                this.lblNumbTitle.ForeColor = Color.Silver;
                this.lblNumbNote.ForeColor = Color.Silver;
                this.btnEditBlocNumberList.Enabled = false;
                this.btnEditNumbNumberList.Enabled = false;
            }
        }
        /// <summary>
        /// is Setting Change by program-code 
        /// </summary>
        bool m_ignoreSetteiTabChanged = false;
        /// <summary>
        /// Seting Tab-Page Changed
        /// </summary>
        private void radNumberDisplayNoSupported_CheckedChanged(object sender, EventArgs e)
        {
            // Only the "not supported" button has this handler. Both buttons share panel8, so
            // checking either one toggles this button and raises the event once.
            if (m_ignoreSetteiTabChanged) return;

            // Disabling the group and stopping the state timer keep the DoEvents loop below from
            // running clicks on these controls, or a tick that rewrites the radios, while the
            // request is pending.
            SetAlohaSetteiControlsEnabled(false);
            this.progressAlohaReq.Show();
            this.timerAlohaConnectionStateCheck.Enabled = false;
            try
            {
                // The value is stored before the flag is raised, so whatever acts on the flag
                // already sees the requested type.
                AppData.AlohaRequest.IsTypeOn = this.radNumberDisplayNoSupported.Checked;
                AppData.AlohaRequest.IsChangeTypeRequested = true; // 要求...

                // Deadline is 150000 ms (150 s) from now on the Environment.TickCount clock. The
                // loop ends once the request flag is cleared or the deadline passes. The clock is
                // compared by difference, so its wrap past int.MaxValue does not end the wait.
                int waitTime = Environment.TickCount + 150000;
                while (AppData.AlohaRequest.IsChangeTypeRequested)
                {
                    if(Environment.TickCount - waitTime > 0)
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                // A flag that is still set means the deadline passed. Clearing it here withdraws
                // the request before the error is shown.
                if (AppData.AlohaRequest.IsChangeTypeRequested)
                {
                    AppData.AlohaRequest.IsChangeTypeRequested = false;
                    MessageBox.Show("処理が完了しないため中断しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                else
                {
                    // A completed request can still carry an error text in LastErrorMessage, and
                    // it is shown as is.
                    if (AppData.AlohaRequest.LastErrorMessage != null)
                    {
                        MessageBox.Show(AppData.AlohaRequest.LastErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                // The finally block restores the controls, the progress bar and the state timer on
                // every path, including exceptions.
                SetAlohaSetteiControlsEnabled(true);
                this.progressAlohaReq.Hide();
                this.timerAlohaConnectionStateCheck.Enabled = true;
            }
        }
        /// <summary>
        /// 着信拒否モード
        /// </summary>
        private void radNumberBlockMode_CheckedChanged(object sender, EventArgs e)
        {
            // This handler mirrors the type handler above for the panel9 pair. Only the block
            // button is wired, and toggling either button reaches it.
            if (m_ignoreSetteiTabChanged) return;

            SetAlohaSetteiControlsEnabled(false);
            this.progressAlohaReq.Show();
            this.timerAlohaConnectionStateCheck.Enabled = false;
            try
            {
                // True asks for blocking mode and false for allow mode, stored before the flag is
                // raised.
                AppData.AlohaRequest.IsBlocMode = this.radNumberBlockMode.Checked;
                AppData.AlohaRequest.IsChangeBlocNumbModeRequested = true; // 要求...

                // Same 150 s deadline and TickCount difference check as in the type handler.
                int waitTime = Environment.TickCount + 150000;
                while (AppData.AlohaRequest.IsChangeBlocNumbModeRequested)
                {
                    if (Environment.TickCount - waitTime > 0)
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                if (AppData.AlohaRequest.IsChangeBlocNumbModeRequested)
                {
                    AppData.AlohaRequest.IsChangeBlocNumbModeRequested = false;
                    MessageBox.Show("処理が完了しないため中断しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (AppData.AlohaRequest.LastErrorMessage != null)
                    {
                        MessageBox.Show(AppData.AlohaRequest.LastErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                SetAlohaSetteiControlsEnabled(true);
                this.progressAlohaReq.Hide();
                this.timerAlohaConnectionStateCheck.Enabled = true;
            }
        }
        /// <summary>
        /// Edited Aloha(tm) Bloc number list
        /// </summary>
        private void btnEditBlocNumberList_Click(object sender, EventArgs e)
        {
            List<string> numbers;
            // The edit dialog gets the device's current blocked numbers. A false return means
            // nothing was confirmed, and the method leaves before any request. The third argument
            // is true here and false in the allow-list handler.
            if (!HelloAloha3.FormBlocNumbNumberListEdit.ShowEdit(AppData.State.CurrentAlohaBlocNumbers, out numbers, true)) return;

            SetAlohaSetteiControlsEnabled(false);
            this.progressAlohaReq.Show();
            this.timerAlohaConnectionStateCheck.Enabled = false;
            try
            {
                // The list returned by the dialog is handed over as is, and then the flag raises
                // the request.
                AppData.AlohaRequest.ChangeBlocNumbers = numbers;
                AppData.AlohaRequest.IsChangeBlocNumbersRequested = true; // 要求...

                int waitTime = Environment.TickCount + 150000;
                while (AppData.AlohaRequest.IsChangeBlocNumbersRequested)
                {
                    if (Environment.TickCount - waitTime > 0)
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                // A flag that is still set means timeout, so it is cleared and the error is shown.
                // Otherwise any LastErrorMessage is shown.
                if (AppData.AlohaRequest.IsChangeBlocNumbersRequested)
                {
                    AppData.AlohaRequest.IsChangeBlocNumbersRequested = false;
                    MessageBox.Show("処理が完了しないため中断しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (AppData.AlohaRequest.LastErrorMessage != null)
                    {
                        MessageBox.Show(AppData.AlohaRequest.LastErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                SetAlohaSetteiControlsEnabled(true);
                this.progressAlohaReq.Hide();
                this.timerAlohaConnectionStateCheck.Enabled = true;
            }
        }
        /// <summary>
        /// Edite AlphaTM Numb number list
        /// </summary>
        private void btnEditNumbNumberList_Click(object sender, EventArgs e)
        {
            List<string> numbers;
            // Same flow as the blocked list, but with the allow list and false as the third
            // argument.
            if (!HelloAloha3.FormBlocNumbNumberListEdit.ShowEdit(AppData.State.CurrentAlohaNumbNumbers, out numbers, false)) return;

            SetAlohaSetteiControlsEnabled(false);
            this.progressAlohaReq.Show();
            this.timerAlohaConnectionStateCheck.Enabled = false;
            try
            {
                // The edited allow list is stored before the flag is raised.
                AppData.AlohaRequest.ChangeNumbNumbers = numbers;
                AppData.AlohaRequest.IsChangeNumbNumbersRequested = true; // 要求...

                int waitTime = Environment.TickCount + 150000;
                while (AppData.AlohaRequest.IsChangeNumbNumbersRequested)
                {
                    if (Environment.TickCount - waitTime > 0)
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                if (AppData.AlohaRequest.IsChangeNumbNumbersRequested)
                {
                    AppData.AlohaRequest.IsChangeNumbNumbersRequested = false;
                    MessageBox.Show("処理が完了しないため中断しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (AppData.AlohaRequest.LastErrorMessage != null)
                    {
                        MessageBox.Show(AppData.AlohaRequest.LastErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                SetAlohaSetteiControlsEnabled(true);
                this.progressAlohaReq.Hide();
                this.timerAlohaConnectionStateCheck.Enabled = true;
            }
        }
        /// <summary>
        /// 着信時の動作設定
        /// </summary>
        private void rboShowIncomingSimple_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, so switching raises it twice, once per button. Each
            // call stores the same result from the Simple button and recolours both.
            AppData.State.CurrentSettings.IsShowIncomingSimple =
                this.rboShowIncomingSimple.Checked;
            this.rboShowIncomingSimple.ForeColor = this.rboShowIncomingSimple.Checked ? SystemColors.ControlText : Color.Silver;
            this.rboShowIncomingDetail.ForeColor = this.rboShowIncomingDetail.Checked ? SystemColors.ControlText : Color.Silver;
        }
        /// <summary>
        /// 着信拒否番号は非通知
        /// </summary>
        private void chkIncomingBlockNoDisp_CheckedChanged(object sender, EventArgs e)
        {
            AppData.State.CurrentSettings.IsIncomingBlockNoDisp =
                this.chkIncomingBlockNoDisp.Checked;
        }
        /// <summary>
        /// PCから着信音を鳴動させる
        /// </summary>
        private void chkPlayIncomingSound_CheckedChanged(object sender, EventArgs e)
        {
            // When sound is turned off, everything below it is disabled and greyed. When it is
            // turned on, only the radios are enabled here, and the file box and select button are
            // left to the mode handler.
            AppData.State.CurrentSettings.IsPlayIncomingSound =
                this.chkPlayIncomingSound.Checked;
            if (this.chkPlayIncomingSound.Checked)
            {
                this.rboPlayIncomingSoundDefault.Enabled = true;
                this.rboPlayIncomingSoundSpecific.Enabled = true;
                // The mode handler decides whether the file box and select button are enabled.
                rboPlayIncomingSoundDefault_CheckedChanged(null, null);
            }
            else
            {
                this.rboPlayIncomingSoundDefault.Enabled = false;
                this.rboPlayIncomingSoundDefault.ForeColor = Color.Silver;
                this.rboPlayIncomingSoundSpecific.Enabled = false;
                this.rboPlayIncomingSoundSpecific.ForeColor = Color.Silver;
                this.txtIncomingSoundFileName.Enabled = false;
                this.txtIncomingSoundFileName.ForeColor = Color.Silver;
                this.btnSelectSoundFile.Enabled = false;
            }
        }
        /// <summary>
        /// 標準音声／指定音声ファイル
        /// </summary>
        private void rboPlayIncomingSoundDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Both mode radios share this handler. If neither is checked, nothing is stored or
            // recoloured.
            if (rboPlayIncomingSoundDefault.Checked)
            {
                AppData.State.CurrentSettings.PlayIncomingSoundMode = AppData.Const.IncomingPlaySoundMode.DefaultSound;
                this.rboPlayIncomingSoundDefault.ForeColor = this.rboPlayIncomingSoundDefault.Checked ? SystemColors.ControlText : Color.Silver;
                this.rboPlayIncomingSoundSpecific.ForeColor = this.rboPlayIncomingSoundSpecific.Checked ? SystemColors.ControlText : Color.Silver;
                // The file name only matters in specific mode, so the box and button are locked in
                // default mode.
                this.txtIncomingSoundFileName.Enabled = false;
                this.txtIncomingSoundFileName.ForeColor = Color.Silver;
                this.btnSelectSoundFile.Enabled = false;
            }
            else if (rboPlayIncomingSoundSpecific.Checked)
            {
                AppData.State.CurrentSettings.PlayIncomingSoundMode = AppData.Const.IncomingPlaySoundMode.SpecificSound;
                this.rboPlayIncomingSoundDefault.ForeColor = this.rboPlayIncomingSoundDefault.Checked ? SystemColors.ControlText : Color.Silver;
                this.rboPlayIncomingSoundSpecific.ForeColor = this.rboPlayIncomingSoundSpecific.Checked ? SystemColors.ControlText : Color.Silver;
                this.txtIncomingSoundFileName.Enabled = true;
                this.txtIncomingSoundFileName.ForeColor = SystemColors.ControlText;
                this.btnSelectSoundFile.Enabled = true;
            }
        }
        /// <summary>
        /// 指定音声ファイル名
        /// </summary>
        private void txtIncomingSoundFileName_TextChanged(object sender, EventArgs e)
        {
            // The name is stored trimmed, so for example "  a.wav " is saved as "a.wav".
            AppData.State.CurrentSettings.IncomingSoundFileName =
                this.txtIncomingSoundFileName.Text.Trim();
            // The name turns red when no file exists at the trimmed path. The mode handlers later
            // set Silver or ControlText and can overwrite this colour.
            this.txtIncomingSoundFileName.ForeColor = File.Exists(txtIncomingSoundFileName.Text.Trim()) ? SystemColors.ControlText : Color.Red;
        }
        /// <summary>
        /// 自動的にアロハ時刻設定
        /// </summary>
        private void chkAutoSetAlohaTime_CheckedChanged(object sender, EventArgs e)
        {
            // The hour and minute fields and their labels follow this checkbox. The set-now button
            // is not affected.
            AppData.State.CurrentSettings.IsAutoSetAlohaTime = this.chkAutoSetAlohaTime.Checked;
            this.nudExecSetAlohaTimeHour.Enabled = this.chkAutoSetAlohaTime.Checked;
            this.nudExecSetAlohaTimeHour.ForeColor = this.chkAutoSetAlohaTime.Checked ? SystemColors.ControlText : Color.Silver;
            this.nudExecSetAlohaTimeMinute.Enabled = this.chkAutoSetAlohaTime.Checked;
            this.nudExecSetAlohaTimeMinute.ForeColor = this.chkAutoSetAlohaTime.Checked ? SystemColors.ControlText : Color.Silver;
            this.lblHour.ForeColor = this.chkAutoSetAlohaTime.Checked ? SystemColors.ControlText : Color.Silver;
            this.lblMinute.ForeColor = this.chkAutoSetAlohaTime.Checked ? SystemColors.ControlText : Color.Silver;
        }
        /// <summary>
        /// 自動設定 時：分（格納）
        /// </summary>
        private void nudExecSetAlohaTimeHour_ValueChanged(object sender, EventArgs e)
        {
            // Both fields share this handler and store both values each time. The casts from
            // decimal are exact, since the designer limits the values to whole numbers from 0 to
            // 23 and 0 to 59.
            AppData.State.CurrentSettings.ExecSetAlohaTimeHour = (int)this.nudExecSetAlohaTimeHour.Value;
            AppData.State.CurrentSettings.ExecSetAlohaTimeMinute = (int)this.nudExecSetAlohaTimeMinute.Value;
        }
        /// <summary>
        /// 急いでアロハに時刻を書き込みます（アロハと接続後）
        /// </summary>
        private void btnSetAlohaTimeNow_Click(object sender, EventArgs e)
        {
            // The set-now button lies outside the device group box, so it is disabled separately
            // to block repeat clicks during the wait.
            SetAlohaSetteiControlsEnabled(false);
            this.btnSetAlohaTimeNow.Enabled = false;

            this.progressAlohaReq.Show();
            this.timerAlohaConnectionStateCheck.Enabled = false;
            try
            {
                // Unlike the other requests, only the flag is raised here, with no value stored
                // first.
                AppData.AlohaRequest.IsChangeTimeRequested = true; // 要求...

                // Same 150 s deadline as the other device requests.
                int waitTime = Environment.TickCount + 150000;
                while (AppData.AlohaRequest.IsChangeTimeRequested)
                {
                    if (Environment.TickCount - waitTime > 0)
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                // A timeout clears the flag and reports the error. Otherwise any LastErrorMessage
                // from the completed request is shown.
                if (AppData.AlohaRequest.IsChangeTimeRequested)
                {
                    AppData.AlohaRequest.IsChangeTimeRequested = false;
                    MessageBox.Show("処理が完了しないため中断しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                else if (AppData.AlohaRequest.LastErrorMessage != null)
                {
                    MessageBox.Show(AppData.AlohaRequest.LastErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                SetAlohaSetteiControlsEnabled(true);
                this.btnSetAlohaTimeNow.Enabled = true;

                this.progressAlohaReq.Hide();
                this.timerAlohaConnectionStateCheck.Enabled = true;
            }
        }
        /// <summary>
        /// 着信時、起動コマンド（カスタマコマンド）を発行する
        /// </summary>
        private void chkIncomingCommandExecuting_CheckedChanged(object sender, EventArgs e)
        {
            AppData.State.CurrentSettings.IsIncomingCommandExecuting = this.chkIncomingCommandExecuting.Checked;
        }

        /// <summary>
        /// 表示文字サイズの変更
        /// </summary>
        private void rboFontSizeSmall_CheckedChanged(object sender, EventArgs e)
        {
            // All three size buttons share this handler. Small is the fallback whenever neither
            // Medium nor Large is checked.
            if (rboFontSizeMedium.Checked)
                AppData.State.CurrentSettings.FontSize = AppData.Const.DisplayFontSize.FontSizeMiddle;
            else if (rboFontSizeLarge.Checked)
                AppData.State.CurrentSettings.FontSize = AppData.Const.DisplayFontSize.FontSizeLarge;
            else
                AppData.State.CurrentSettings.FontSize = AppData.Const.DisplayFontSize.FontSizeSmall;
        }
        /// <summary>
        /// メモの見出し文字列
        /// </summary>
        private void txtMemo1Name_TextChanged(object sender, EventArgs e)
        {
            // All five name boxes share this handler, so editing any one of them rewrites all five
            // names, each trimmed.
            AppData.State.CurrentSettings.Memo1Name = this.txtMemo1Name.Text.Trim();
            AppData.State.CurrentSettings.Memo2Name = this.txtMemo2Name.Text.Trim();
            AppData.State.CurrentSettings.Memo3Name = this.txtMemo3Name.Text.Trim();
            AppData.State.CurrentSettings.Memo4Name = this.txtMemo4Name.Text.Trim();
            AppData.State.CurrentSettings.Memo5Name = this.txtMemo5Name.Text.Trim();
        }

        /// <summary>
        /// 起動方法
        /// </summary>
        private void chkAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            AppData.State.CurrentSettings.IsAutoRun = this.chkAutoRun.Checked;
        }

        /// <summary>
        /// ＯＫボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.OK. A form opened with Show, as
            // ShowNormal does, is not closed by that alone, so Close is called, and FormClosing
            // then sees OK.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so FormClosing takes the revert
            // path.
            this.Close();
        }

        /// <summary>
        /// Form Closing
        /// </summary>
        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result saves the settings. Cancel and the window's close box both revert
            // CurrentSettings to the saved Default.
            if (this.DialogResult == DialogResult.OK)
            {
                AppSettings.Default = AppData.State.CurrentSettings.Clone();
                AppSettings.Default.SaveSettings();
            }
            else
            {
                AppData.State.CurrentSettings = AppSettings.Default.Clone();
            }
        }
        /// <summary>
        /// 音声ファイル指定
        /// </summary>
        private void btnSelectSoundFile_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning Text already runs the TextChanged handler, which stores the trimmed
                // name and recolours the box. The next line then stores the text as is.
                txtIncomingSoundFileName.Text = this.openFileDialog1.FileName;
                AppData.State.CurrentSettings.IncomingSoundFileName = txtIncomingSoundFileName.Text;
            }
        }
    }
}
