using System;
using System.Windows.Forms;

namespace HelloAloha3
{
    partial class FormSettings
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSetsuzoku = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkAutoAlohaConnection = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboAlohaND6Port = new System.Windows.Forms.ComboBox();
            this.btnResetAlohaConnection = new System.Windows.Forms.Button();
            this.lblAlohaConnectionStatus = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageSettei = new System.Windows.Forms.TabPage();
            this.progressAlohaReq = new System.Windows.Forms.ProgressBar();
            this.groupBoxAlohaSettei = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radNumberBlockMode = new System.Windows.Forms.RadioButton();
            this.radNumberAllowMode = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radNumberDisplayNoSupported = new System.Windows.Forms.RadioButton();
            this.radNumberDisplaySupported = new System.Windows.Forms.RadioButton();
            this.lblNumbNote = new System.Windows.Forms.Label();
            this.lblBlocNote = new System.Windows.Forms.Label();
            this.btnEditNumbNumberList = new System.Windows.Forms.Button();
            this.lblNumbTitle = new System.Windows.Forms.Label();
            this.btnEditBlocNumberList = new System.Windows.Forms.Button();
            this.lblBlocTitle = new System.Windows.Forms.Label();
            this.lblBlocNumbTitle = new System.Windows.Forms.Label();
            this.lblNumberBlockAndAllow = new System.Windows.Forms.Label();
            this.lblNumberDisplaySupport = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageDousa = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.nudExecSetAlohaTimeMinute = new System.Windows.Forms.NumericUpDown();
            this.nudExecSetAlohaTimeHour = new System.Windows.Forms.NumericUpDown();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rboPlayIncomingSoundDefault = new System.Windows.Forms.RadioButton();
            this.rboPlayIncomingSoundSpecific = new System.Windows.Forms.RadioButton();
            this.chkPlayIncomingSound = new System.Windows.Forms.CheckBox();
            this.chkIncomingCommandExecuting = new System.Windows.Forms.CheckBox();
            this.txtIncomingSoundFileName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSelectSoundFile = new System.Windows.Forms.Button();
            this.lblMinute = new System.Windows.Forms.Label();
            this.chkAutoSetAlohaTime = new System.Windows.Forms.CheckBox();
            this.btnSetAlohaTimeNow = new System.Windows.Forms.Button();
            this.lblHour = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rboShowIncomingSimple = new System.Windows.Forms.RadioButton();
            this.rboShowIncomingDetail = new System.Windows.Forms.RadioButton();
            this.chkIncomingBlockNoDisp = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.tabPageHyouji = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtMemo5Name = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMemo4Name = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMemo3Name = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtMemo2Name = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtMemo1Name = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rboFontSizeLarge = new System.Windows.Forms.RadioButton();
            this.rboFontSizeMedium = new System.Windows.Forms.RadioButton();
            this.rboFontSizeSmall = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.tabPageKidou = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkAutoRun = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.timerAlohaConnectionStateCheck = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerPortNamesCheck = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabPageSetsuzoku.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageSettei.SuspendLayout();
            this.groupBoxAlohaSettei.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPageDousa.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecSetAlohaTimeMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecSetAlohaTimeHour)).BeginInit();
            this.panel6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageHyouji.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageKidou.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(543, 517);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 29);
            this.btnCancel.TabIndex = 102;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(423, 517);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(111, 29);
            this.btnOk.TabIndex = 101;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSetsuzoku);
            this.tabControlMain.Controls.Add(this.tabPageSettei);
            this.tabControlMain.Controls.Add(this.tabPageDousa);
            this.tabControlMain.Controls.Add(this.tabPageHyouji);
            this.tabControlMain.Controls.Add(this.tabPageKidou);
            this.tabControlMain.Location = new System.Drawing.Point(23, 21);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(642, 480);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPageSetsuzoku
            // 
            this.tabPageSetsuzoku.Controls.Add(this.label13);
            this.tabPageSetsuzoku.Controls.Add(this.groupBox4);
            this.tabPageSetsuzoku.Controls.Add(this.btnResetAlohaConnection);
            this.tabPageSetsuzoku.Controls.Add(this.lblAlohaConnectionStatus);
            this.tabPageSetsuzoku.Controls.Add(this.panel1);
            this.tabPageSetsuzoku.Location = new System.Drawing.Point(4, 24);
            this.tabPageSetsuzoku.Name = "tabPageSetsuzoku";
            this.tabPageSetsuzoku.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetsuzoku.Size = new System.Drawing.Size(634, 452);
            this.tabPageSetsuzoku.TabIndex = 0;
            this.tabPageSetsuzoku.Text = "接続";
            this.tabPageSetsuzoku.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(41, 172);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 15);
            this.label13.TabIndex = 79;
            this.label13.Text = "現在の状態";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkAutoAlohaConnection);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cboAlohaND6Port);
            this.groupBox4.Location = new System.Drawing.Point(29, 86);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(415, 68);
            this.groupBox4.TabIndex = 78;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "接続ポート";
            // 
            // chkAutoAlohaConnection
            // 
            this.chkAutoAlohaConnection.Location = new System.Drawing.Point(247, 29);
            this.chkAutoAlohaConnection.Name = "chkAutoAlohaConnection";
            this.chkAutoAlohaConnection.Size = new System.Drawing.Size(111, 26);
            this.chkAutoAlohaConnection.TabIndex = 11;
            this.chkAutoAlohaConnection.Text = "自動設定";
            this.chkAutoAlohaConnection.UseVisualStyleBackColor = true;
            this.chkAutoAlohaConnection.CheckedChanged += new System.EventHandler(this.cboAlohaND6Port_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "ポート名";
            // 
            // cboAlohaND6Port
            // 
            this.cboAlohaND6Port.FormattingEnabled = true;
            this.cboAlohaND6Port.Location = new System.Drawing.Point(85, 31);
            this.cboAlohaND6Port.Name = "cboAlohaND6Port";
            this.cboAlohaND6Port.Size = new System.Drawing.Size(146, 23);
            this.cboAlohaND6Port.TabIndex = 10;
            this.cboAlohaND6Port.Tag = "";
            this.cboAlohaND6Port.TextChanged += new System.EventHandler(this.cboAlohaND6Port_TextChanged);
            // 
            // btnResetAlohaConnection
            // 
            this.btnResetAlohaConnection.Location = new System.Drawing.Point(349, 164);
            this.btnResetAlohaConnection.Name = "btnResetAlohaConnection";
            this.btnResetAlohaConnection.Size = new System.Drawing.Size(97, 29);
            this.btnResetAlohaConnection.TabIndex = 12;
            this.btnResetAlohaConnection.Text = "接続リセット";
            this.btnResetAlohaConnection.UseVisualStyleBackColor = true;
            this.btnResetAlohaConnection.Click += new System.EventHandler(this.btnResetAlohaConnection_Click);
            // 
            // lblAlohaConnectionStatus
            // 
            this.lblAlohaConnectionStatus.AutoSize = true;
            this.lblAlohaConnectionStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblAlohaConnectionStatus.Location = new System.Drawing.Point(126, 172);
            this.lblAlohaConnectionStatus.Name = "lblAlohaConnectionStatus";
            this.lblAlohaConnectionStatus.Size = new System.Drawing.Size(131, 15);
            this.lblAlohaConnectionStatus.TabIndex = 47;
            this.lblAlohaConnectionStatus.Text = "アロハと接続中です。";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(25, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(586, 45);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(584, 43);
            this.label1.TabIndex = 0;
            this.label1.Text = "アロハの接続ポートを設定します";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageSettei
            // 
            this.tabPageSettei.Controls.Add(this.progressAlohaReq);
            this.tabPageSettei.Controls.Add(this.groupBoxAlohaSettei);
            this.tabPageSettei.Controls.Add(this.panel7);
            this.tabPageSettei.Location = new System.Drawing.Point(4, 24);
            this.tabPageSettei.Name = "tabPageSettei";
            this.tabPageSettei.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettei.Size = new System.Drawing.Size(634, 452);
            this.tabPageSettei.TabIndex = 4;
            this.tabPageSettei.Text = "設定";
            this.tabPageSettei.UseVisualStyleBackColor = true;
            // 
            // progressAlohaReq
            // 
            this.progressAlohaReq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressAlohaReq.Location = new System.Drawing.Point(549, 69);
            this.progressAlohaReq.Name = "progressAlohaReq";
            this.progressAlohaReq.Size = new System.Drawing.Size(61, 14);
            this.progressAlohaReq.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressAlohaReq.TabIndex = 77;
            this.progressAlohaReq.Visible = false;
            // 
            // groupBoxAlohaSettei
            // 
            this.groupBoxAlohaSettei.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAlohaSettei.Controls.Add(this.panel9);
            this.groupBoxAlohaSettei.Controls.Add(this.panel8);
            this.groupBoxAlohaSettei.Controls.Add(this.lblNumbNote);
            this.groupBoxAlohaSettei.Controls.Add(this.lblBlocNote);
            this.groupBoxAlohaSettei.Controls.Add(this.btnEditNumbNumberList);
            this.groupBoxAlohaSettei.Controls.Add(this.lblNumbTitle);
            this.groupBoxAlohaSettei.Controls.Add(this.btnEditBlocNumberList);
            this.groupBoxAlohaSettei.Controls.Add(this.lblBlocTitle);
            this.groupBoxAlohaSettei.Controls.Add(this.lblBlocNumbTitle);
            this.groupBoxAlohaSettei.Controls.Add(this.lblNumberBlockAndAllow);
            this.groupBoxAlohaSettei.Controls.Add(this.lblNumberDisplaySupport);
            this.groupBoxAlohaSettei.Enabled = false;
            this.groupBoxAlohaSettei.Location = new System.Drawing.Point(29, 85);
            this.groupBoxAlohaSettei.Name = "groupBoxAlohaSettei";
            this.groupBoxAlohaSettei.Size = new System.Drawing.Size(583, 326);
            this.groupBoxAlohaSettei.TabIndex = 4;
            this.groupBoxAlohaSettei.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.radNumberBlockMode);
            this.panel9.Controls.Add(this.radNumberAllowMode);
            this.panel9.Location = new System.Drawing.Point(35, 134);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(211, 26);
            this.panel9.TabIndex = 76;
            // 
            // radNumberBlockMode
            // 
            this.radNumberBlockMode.AutoSize = true;
            this.radNumberBlockMode.Location = new System.Drawing.Point(15, 3);
            this.radNumberBlockMode.Name = "radNumberBlockMode";
            this.radNumberBlockMode.Size = new System.Drawing.Size(85, 19);
            this.radNumberBlockMode.TabIndex = 12;
            this.radNumberBlockMode.TabStop = true;
            this.radNumberBlockMode.Text = "着信拒否";
            this.radNumberBlockMode.UseVisualStyleBackColor = true;
            this.radNumberBlockMode.CheckedChanged += new System.EventHandler(this.radNumberBlockMode_CheckedChanged);
            // 
            // radNumberAllowMode
            // 
            this.radNumberAllowMode.AutoSize = true;
            this.radNumberAllowMode.Location = new System.Drawing.Point(119, 3);
            this.radNumberAllowMode.Name = "radNumberAllowMode";
            this.radNumberAllowMode.Size = new System.Drawing.Size(85, 19);
            this.radNumberAllowMode.TabIndex = 13;
            this.radNumberAllowMode.TabStop = true;
            this.radNumberAllowMode.Text = "着信許可";
            this.radNumberAllowMode.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.radNumberDisplayNoSupported);
            this.panel8.Controls.Add(this.radNumberDisplaySupported);
            this.panel8.Location = new System.Drawing.Point(35, 40);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(404, 53);
            this.panel8.TabIndex = 75;
            // 
            // radNumberDisplayNoSupported
            // 
            this.radNumberDisplayNoSupported.AutoSize = true;
            this.radNumberDisplayNoSupported.Location = new System.Drawing.Point(13, 3);
            this.radNumberDisplayNoSupported.Name = "radNumberDisplayNoSupported";
            this.radNumberDisplayNoSupported.Size = new System.Drawing.Size(375, 19);
            this.radNumberDisplayNoSupported.TabIndex = 10;
            this.radNumberDisplayNoSupported.TabStop = true;
            this.radNumberDisplayNoSupported.Text = "電話機がナンバーディスプレイ対応していない（黒電話機等）";
            this.radNumberDisplayNoSupported.UseVisualStyleBackColor = true;
            this.radNumberDisplayNoSupported.CheckedChanged += new System.EventHandler(this.radNumberDisplayNoSupported_CheckedChanged);
            // 
            // radNumberDisplaySupported
            // 
            this.radNumberDisplaySupported.AutoSize = true;
            this.radNumberDisplaySupported.Location = new System.Drawing.Point(13, 28);
            this.radNumberDisplaySupported.Name = "radNumberDisplaySupported";
            this.radNumberDisplaySupported.Size = new System.Drawing.Size(341, 19);
            this.radNumberDisplaySupported.TabIndex = 11;
            this.radNumberDisplaySupported.TabStop = true;
            this.radNumberDisplaySupported.Text = "電話機がナンバーディスプレイ対応（電話番号を表示）";
            this.radNumberDisplaySupported.UseVisualStyleBackColor = true;
            // 
            // lblNumbNote
            // 
            this.lblNumbNote.AutoSize = true;
            this.lblNumbNote.ForeColor = System.Drawing.Color.Red;
            this.lblNumbNote.Location = new System.Drawing.Point(66, 286);
            this.lblNumbNote.Name = "lblNumbNote";
            this.lblNumbNote.Size = new System.Drawing.Size(245, 15);
            this.lblNumbNote.TabIndex = 74;
            this.lblNumbNote.Text = "注) 登録した電話番号のみ着信します。";
            // 
            // lblBlocNote
            // 
            this.lblBlocNote.AutoSize = true;
            this.lblBlocNote.ForeColor = System.Drawing.Color.Red;
            this.lblBlocNote.Location = new System.Drawing.Point(66, 230);
            this.lblBlocNote.Name = "lblBlocNote";
            this.lblBlocNote.Size = new System.Drawing.Size(245, 15);
            this.lblBlocNote.TabIndex = 73;
            this.lblBlocNote.Text = "注) 登録した電話番号は着信しません。";
            // 
            // btnEditNumbNumberList
            // 
            this.btnEditNumbNumberList.Location = new System.Drawing.Point(264, 254);
            this.btnEditNumbNumberList.Name = "btnEditNumbNumberList";
            this.btnEditNumbNumberList.Size = new System.Drawing.Size(92, 24);
            this.btnEditNumbNumberList.TabIndex = 15;
            this.btnEditNumbNumberList.Text = "許可メモリ";
            this.btnEditNumbNumberList.UseVisualStyleBackColor = true;
            this.btnEditNumbNumberList.Click += new System.EventHandler(this.btnEditNumbNumberList_Click);
            // 
            // lblNumbTitle
            // 
            this.lblNumbTitle.AutoSize = true;
            this.lblNumbTitle.Location = new System.Drawing.Point(43, 259);
            this.lblNumbTitle.Name = "lblNumbTitle";
            this.lblNumbTitle.Size = new System.Drawing.Size(215, 15);
            this.lblNumbTitle.TabIndex = 71;
            this.lblNumbTitle.Text = "着信許可メモリ30件の確認／登録";
            // 
            // btnEditBlocNumberList
            // 
            this.btnEditBlocNumberList.Location = new System.Drawing.Point(264, 203);
            this.btnEditBlocNumberList.Name = "btnEditBlocNumberList";
            this.btnEditBlocNumberList.Size = new System.Drawing.Size(92, 24);
            this.btnEditBlocNumberList.TabIndex = 14;
            this.btnEditBlocNumberList.Text = "拒否メモリ";
            this.btnEditBlocNumberList.UseVisualStyleBackColor = true;
            this.btnEditBlocNumberList.Click += new System.EventHandler(this.btnEditBlocNumberList_Click);
            // 
            // lblBlocTitle
            // 
            this.lblBlocTitle.AutoSize = true;
            this.lblBlocTitle.Location = new System.Drawing.Point(43, 208);
            this.lblBlocTitle.Name = "lblBlocTitle";
            this.lblBlocTitle.Size = new System.Drawing.Size(215, 15);
            this.lblBlocTitle.TabIndex = 7;
            this.lblBlocTitle.Text = "着信拒否メモリ30件の確認／登録";
            // 
            // lblBlocNumbTitle
            // 
            this.lblBlocNumbTitle.AutoSize = true;
            this.lblBlocNumbTitle.Location = new System.Drawing.Point(26, 183);
            this.lblBlocNumbTitle.Name = "lblBlocNumbTitle";
            this.lblBlocNumbTitle.Size = new System.Drawing.Size(124, 15);
            this.lblBlocNumbTitle.TabIndex = 6;
            this.lblBlocNumbTitle.Text = "メモリの確認／登録";
            // 
            // lblNumberBlockAndAllow
            // 
            this.lblNumberBlockAndAllow.AutoSize = true;
            this.lblNumberBlockAndAllow.Location = new System.Drawing.Point(26, 116);
            this.lblNumberBlockAndAllow.Name = "lblNumberBlockAndAllow";
            this.lblNumberBlockAndAllow.Size = new System.Drawing.Size(155, 15);
            this.lblNumberBlockAndAllow.TabIndex = 3;
            this.lblNumberBlockAndAllow.Text = "着信の設定（特定着信）";
            // 
            // lblNumberDisplaySupport
            // 
            this.lblNumberDisplaySupport.AutoSize = true;
            this.lblNumberDisplaySupport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNumberDisplaySupport.Location = new System.Drawing.Point(26, 22);
            this.lblNumberDisplaySupport.Name = "lblNumberDisplaySupport";
            this.lblNumberDisplaySupport.Size = new System.Drawing.Size(220, 15);
            this.lblNumberDisplaySupport.TabIndex = 0;
            this.lblNumberDisplaySupport.Text = "ご使用電話機について（タイプ設定）";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label2);
            this.panel7.Location = new System.Drawing.Point(25, 18);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(586, 45);
            this.panel7.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(584, 43);
            this.label2.TabIndex = 0;
            this.label2.Text = "アロハの設定を行います";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageDousa
            // 
            this.tabPageDousa.Controls.Add(this.groupBox7);
            this.tabPageDousa.Controls.Add(this.groupBox6);
            this.tabPageDousa.Controls.Add(this.panel2);
            this.tabPageDousa.Location = new System.Drawing.Point(4, 24);
            this.tabPageDousa.Name = "tabPageDousa";
            this.tabPageDousa.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDousa.Size = new System.Drawing.Size(634, 452);
            this.tabPageDousa.TabIndex = 1;
            this.tabPageDousa.Text = "動作";
            this.tabPageDousa.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.nudExecSetAlohaTimeMinute);
            this.groupBox7.Controls.Add(this.nudExecSetAlohaTimeHour);
            this.groupBox7.Controls.Add(this.panel6);
            this.groupBox7.Controls.Add(this.chkPlayIncomingSound);
            this.groupBox7.Controls.Add(this.chkIncomingCommandExecuting);
            this.groupBox7.Controls.Add(this.txtIncomingSoundFileName);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.btnSelectSoundFile);
            this.groupBox7.Controls.Add(this.lblMinute);
            this.groupBox7.Controls.Add(this.chkAutoSetAlohaTime);
            this.groupBox7.Controls.Add(this.btnSetAlohaTimeNow);
            this.groupBox7.Controls.Add(this.lblHour);
            this.groupBox7.Location = new System.Drawing.Point(25, 170);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(586, 262);
            this.groupBox7.TabIndex = 38;
            this.groupBox7.TabStop = false;
            // 
            // nudExecSetAlohaTimeMinute
            // 
            this.nudExecSetAlohaTimeMinute.Location = new System.Drawing.Point(284, 156);
            this.nudExecSetAlohaTimeMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudExecSetAlohaTimeMinute.Name = "nudExecSetAlohaTimeMinute";
            this.nudExecSetAlohaTimeMinute.Size = new System.Drawing.Size(40, 22);
            this.nudExecSetAlohaTimeMinute.TabIndex = 20;
            this.nudExecSetAlohaTimeMinute.ValueChanged += new System.EventHandler(this.nudExecSetAlohaTimeHour_ValueChanged);
            // 
            // nudExecSetAlohaTimeHour
            // 
            this.nudExecSetAlohaTimeHour.Location = new System.Drawing.Point(214, 155);
            this.nudExecSetAlohaTimeHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudExecSetAlohaTimeHour.Name = "nudExecSetAlohaTimeHour";
            this.nudExecSetAlohaTimeHour.Size = new System.Drawing.Size(40, 22);
            this.nudExecSetAlohaTimeHour.TabIndex = 19;
            this.nudExecSetAlohaTimeHour.ValueChanged += new System.EventHandler(this.nudExecSetAlohaTimeHour_ValueChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rboPlayIncomingSoundDefault);
            this.panel6.Controls.Add(this.rboPlayIncomingSoundSpecific);
            this.panel6.Location = new System.Drawing.Point(35, 53);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(136, 58);
            this.panel6.TabIndex = 33;
            // 
            // rboPlayIncomingSoundDefault
            // 
            this.rboPlayIncomingSoundDefault.AutoSize = true;
            this.rboPlayIncomingSoundDefault.Checked = true;
            this.rboPlayIncomingSoundDefault.Location = new System.Drawing.Point(3, 3);
            this.rboPlayIncomingSoundDefault.Name = "rboPlayIncomingSoundDefault";
            this.rboPlayIncomingSoundDefault.Size = new System.Drawing.Size(115, 19);
            this.rboPlayIncomingSoundDefault.TabIndex = 14;
            this.rboPlayIncomingSoundDefault.TabStop = true;
            this.rboPlayIncomingSoundDefault.Text = "標準音声使用";
            this.rboPlayIncomingSoundDefault.UseVisualStyleBackColor = true;
            this.rboPlayIncomingSoundDefault.CheckedChanged += new System.EventHandler(this.rboPlayIncomingSoundDefault_CheckedChanged);
            // 
            // rboPlayIncomingSoundSpecific
            // 
            this.rboPlayIncomingSoundSpecific.AutoSize = true;
            this.rboPlayIncomingSoundSpecific.Location = new System.Drawing.Point(3, 35);
            this.rboPlayIncomingSoundSpecific.Name = "rboPlayIncomingSoundSpecific";
            this.rboPlayIncomingSoundSpecific.Size = new System.Drawing.Size(127, 19);
            this.rboPlayIncomingSoundSpecific.TabIndex = 15;
            this.rboPlayIncomingSoundSpecific.Text = "音声ファイル指定";
            this.rboPlayIncomingSoundSpecific.UseVisualStyleBackColor = true;
            this.rboPlayIncomingSoundSpecific.CheckedChanged += new System.EventHandler(this.rboPlayIncomingSoundDefault_CheckedChanged);
            // 
            // chkPlayIncomingSound
            // 
            this.chkPlayIncomingSound.Location = new System.Drawing.Point(17, 28);
            this.chkPlayIncomingSound.Name = "chkPlayIncomingSound";
            this.chkPlayIncomingSound.Size = new System.Drawing.Size(176, 19);
            this.chkPlayIncomingSound.TabIndex = 13;
            this.chkPlayIncomingSound.Text = "着信時、PCから音を出す";
            this.chkPlayIncomingSound.UseVisualStyleBackColor = true;
            this.chkPlayIncomingSound.CheckedChanged += new System.EventHandler(this.chkPlayIncomingSound_CheckedChanged);
            // 
            // chkIncomingCommandExecuting
            // 
            this.chkIncomingCommandExecuting.Location = new System.Drawing.Point(17, 228);
            this.chkIncomingCommandExecuting.Name = "chkIncomingCommandExecuting";
            this.chkIncomingCommandExecuting.Size = new System.Drawing.Size(176, 28);
            this.chkIncomingCommandExecuting.TabIndex = 22;
            this.chkIncomingCommandExecuting.Text = "起動コマンドを実行する";
            this.chkIncomingCommandExecuting.UseVisualStyleBackColor = true;
            this.chkIncomingCommandExecuting.CheckedChanged += new System.EventHandler(this.chkIncomingCommandExecuting_CheckedChanged);
            // 
            // txtIncomingSoundFileName
            // 
            this.txtIncomingSoundFileName.Location = new System.Drawing.Point(56, 117);
            this.txtIncomingSoundFileName.Name = "txtIncomingSoundFileName";
            this.txtIncomingSoundFileName.Size = new System.Drawing.Size(430, 22);
            this.txtIncomingSoundFileName.TabIndex = 16;
            this.txtIncomingSoundFileName.TextChanged += new System.EventHandler(this.txtIncomingSoundFileName_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(35, 192);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 15);
            this.label11.TabIndex = 35;
            this.label11.Text = "手動で設定する";
            // 
            // btnSelectSoundFile
            // 
            this.btnSelectSoundFile.Location = new System.Drawing.Point(493, 116);
            this.btnSelectSoundFile.Name = "btnSelectSoundFile";
            this.btnSelectSoundFile.Size = new System.Drawing.Size(67, 23);
            this.btnSelectSoundFile.TabIndex = 17;
            this.btnSelectSoundFile.Text = "選択";
            this.btnSelectSoundFile.UseVisualStyleBackColor = true;
            this.btnSelectSoundFile.Click += new System.EventHandler(this.btnSelectSoundFile_Click);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(326, 159);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(118, 15);
            this.lblMinute.TabIndex = 28;
            this.lblMinute.Text = "分に自動設定する";
            // 
            // chkAutoSetAlohaTime
            // 
            this.chkAutoSetAlohaTime.Location = new System.Drawing.Point(17, 156);
            this.chkAutoSetAlohaTime.Name = "chkAutoSetAlohaTime";
            this.chkAutoSetAlohaTime.Size = new System.Drawing.Size(189, 19);
            this.chkAutoSetAlohaTime.TabIndex = 18;
            this.chkAutoSetAlohaTime.Text = "時刻設定をする（1日1回）";
            this.chkAutoSetAlohaTime.UseVisualStyleBackColor = true;
            this.chkAutoSetAlohaTime.CheckedChanged += new System.EventHandler(this.chkAutoSetAlohaTime_CheckedChanged);
            // 
            // btnSetAlohaTimeNow
            // 
            this.btnSetAlohaTimeNow.Location = new System.Drawing.Point(144, 187);
            this.btnSetAlohaTimeNow.Name = "btnSetAlohaTimeNow";
            this.btnSetAlohaTimeNow.Size = new System.Drawing.Size(115, 25);
            this.btnSetAlohaTimeNow.TabIndex = 21;
            this.btnSetAlohaTimeNow.Text = "時刻設定";
            this.btnSetAlohaTimeNow.UseVisualStyleBackColor = true;
            this.btnSetAlohaTimeNow.Click += new System.EventHandler(this.btnSetAlohaTimeNow_Click);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(256, 158);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(22, 15);
            this.lblHour.TabIndex = 26;
            this.lblHour.Text = "時";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panel5);
            this.groupBox6.Controls.Add(this.chkIncomingBlockNoDisp);
            this.groupBox6.Location = new System.Drawing.Point(25, 79);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(586, 85);
            this.groupBox6.TabIndex = 37;
            this.groupBox6.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rboShowIncomingSimple);
            this.panel5.Controls.Add(this.rboShowIncomingDetail);
            this.panel5.Location = new System.Drawing.Point(25, 21);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(482, 27);
            this.panel5.TabIndex = 32;
            // 
            // rboShowIncomingSimple
            // 
            this.rboShowIncomingSimple.AutoSize = true;
            this.rboShowIncomingSimple.Checked = true;
            this.rboShowIncomingSimple.Location = new System.Drawing.Point(13, 3);
            this.rboShowIncomingSimple.Name = "rboShowIncomingSimple";
            this.rboShowIncomingSimple.Size = new System.Drawing.Size(146, 19);
            this.rboShowIncomingSimple.TabIndex = 10;
            this.rboShowIncomingSimple.TabStop = true;
            this.rboShowIncomingSimple.Text = "簡易ウィンドウを出す";
            this.rboShowIncomingSimple.UseVisualStyleBackColor = true;
            this.rboShowIncomingSimple.CheckedChanged += new System.EventHandler(this.rboShowIncomingSimple_CheckedChanged);
            // 
            // rboShowIncomingDetail
            // 
            this.rboShowIncomingDetail.AutoSize = true;
            this.rboShowIncomingDetail.Location = new System.Drawing.Point(185, 3);
            this.rboShowIncomingDetail.Name = "rboShowIncomingDetail";
            this.rboShowIncomingDetail.Size = new System.Drawing.Size(146, 19);
            this.rboShowIncomingDetail.TabIndex = 11;
            this.rboShowIncomingDetail.Text = "詳細ウィンドウを出す";
            this.rboShowIncomingDetail.UseVisualStyleBackColor = true;
            this.rboShowIncomingDetail.CheckedChanged += new System.EventHandler(this.rboShowIncomingSimple_CheckedChanged);
            // 
            // chkIncomingBlockNoDisp
            // 
            this.chkIncomingBlockNoDisp.Location = new System.Drawing.Point(38, 54);
            this.chkIncomingBlockNoDisp.Name = "chkIncomingBlockNoDisp";
            this.chkIncomingBlockNoDisp.Size = new System.Drawing.Size(216, 19);
            this.chkIncomingBlockNoDisp.TabIndex = 12;
            this.chkIncomingBlockNoDisp.Text = "拒否番号からの通知をしない";
            this.chkIncomingBlockNoDisp.UseVisualStyleBackColor = true;
            this.chkIncomingBlockNoDisp.CheckedChanged += new System.EventHandler(this.chkIncomingBlockNoDisp_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label31);
            this.panel2.Location = new System.Drawing.Point(25, 18);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel2.Size = new System.Drawing.Size(586, 45);
            this.panel2.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(584, 43);
            this.label31.TabIndex = 0;
            this.label31.Text = "電話着信時の動作を設定します";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageHyouji
            // 
            this.tabPageHyouji.Controls.Add(this.groupBox2);
            this.tabPageHyouji.Controls.Add(this.groupBox1);
            this.tabPageHyouji.Controls.Add(this.panel3);
            this.tabPageHyouji.Location = new System.Drawing.Point(4, 24);
            this.tabPageHyouji.Name = "tabPageHyouji";
            this.tabPageHyouji.Size = new System.Drawing.Size(634, 452);
            this.tabPageHyouji.TabIndex = 2;
            this.tabPageHyouji.Text = "表示";
            this.tabPageHyouji.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtMemo5Name);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtMemo4Name);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtMemo3Name);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.txtMemo2Name);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.txtMemo1Name);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Location = new System.Drawing.Point(31, 211);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(579, 199);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "項目名";
            // 
            // txtMemo5Name
            // 
            this.txtMemo5Name.Location = new System.Drawing.Point(131, 160);
            this.txtMemo5Name.Name = "txtMemo5Name";
            this.txtMemo5Name.Size = new System.Drawing.Size(132, 22);
            this.txtMemo5Name.TabIndex = 17;
            this.txtMemo5Name.Text = "メモ５";
            this.txtMemo5Name.TextChanged += new System.EventHandler(this.txtMemo1Name_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(22, 164);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 15);
            this.label16.TabIndex = 8;
            this.label16.Text = "メモ５の表示名";
            // 
            // txtMemo4Name
            // 
            this.txtMemo4Name.Location = new System.Drawing.Point(131, 128);
            this.txtMemo4Name.Name = "txtMemo4Name";
            this.txtMemo4Name.Size = new System.Drawing.Size(132, 22);
            this.txtMemo4Name.TabIndex = 16;
            this.txtMemo4Name.Text = "メモ４";
            this.txtMemo4Name.TextChanged += new System.EventHandler(this.txtMemo1Name_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 132);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 15);
            this.label12.TabIndex = 6;
            this.label12.Text = "メモ４の表示名";
            // 
            // txtMemo3Name
            // 
            this.txtMemo3Name.Location = new System.Drawing.Point(131, 97);
            this.txtMemo3Name.Name = "txtMemo3Name";
            this.txtMemo3Name.Size = new System.Drawing.Size(132, 22);
            this.txtMemo3Name.TabIndex = 15;
            this.txtMemo3Name.Text = "メモ３";
            this.txtMemo3Name.TextChanged += new System.EventHandler(this.txtMemo1Name_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(22, 101);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(95, 15);
            this.label39.TabIndex = 4;
            this.label39.Text = "メモ３の表示名";
            // 
            // txtMemo2Name
            // 
            this.txtMemo2Name.Location = new System.Drawing.Point(131, 66);
            this.txtMemo2Name.Name = "txtMemo2Name";
            this.txtMemo2Name.Size = new System.Drawing.Size(132, 22);
            this.txtMemo2Name.TabIndex = 14;
            this.txtMemo2Name.Text = "メモ２";
            this.txtMemo2Name.TextChanged += new System.EventHandler(this.txtMemo1Name_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(22, 70);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(95, 15);
            this.label38.TabIndex = 2;
            this.label38.Text = "メモ２の表示名";
            // 
            // txtMemo1Name
            // 
            this.txtMemo1Name.Location = new System.Drawing.Point(131, 36);
            this.txtMemo1Name.Name = "txtMemo1Name";
            this.txtMemo1Name.Size = new System.Drawing.Size(132, 22);
            this.txtMemo1Name.TabIndex = 13;
            this.txtMemo1Name.Text = "メモ１";
            this.txtMemo1Name.TextChanged += new System.EventHandler(this.txtMemo1Name_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(22, 40);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(95, 15);
            this.label37.TabIndex = 0;
            this.label37.Text = "メモ１の表示名";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rboFontSizeLarge);
            this.groupBox1.Controls.Add(this.rboFontSizeMedium);
            this.groupBox1.Controls.Add(this.rboFontSizeSmall);
            this.groupBox1.Location = new System.Drawing.Point(31, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(579, 96);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文字サイズ";
            // 
            // rboFontSizeLarge
            // 
            this.rboFontSizeLarge.Appearance = System.Windows.Forms.Appearance.Button;
            this.rboFontSizeLarge.Location = new System.Drawing.Point(182, 44);
            this.rboFontSizeLarge.Name = "rboFontSizeLarge";
            this.rboFontSizeLarge.Size = new System.Drawing.Size(63, 30);
            this.rboFontSizeLarge.TabIndex = 12;
            this.rboFontSizeLarge.Tag = "2";
            this.rboFontSizeLarge.Text = "大";
            this.rboFontSizeLarge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rboFontSizeLarge.UseVisualStyleBackColor = true;
            this.rboFontSizeLarge.CheckedChanged += new System.EventHandler(this.rboFontSizeSmall_CheckedChanged);
            // 
            // rboFontSizeMedium
            // 
            this.rboFontSizeMedium.Appearance = System.Windows.Forms.Appearance.Button;
            this.rboFontSizeMedium.Location = new System.Drawing.Point(111, 44);
            this.rboFontSizeMedium.Name = "rboFontSizeMedium";
            this.rboFontSizeMedium.Size = new System.Drawing.Size(63, 30);
            this.rboFontSizeMedium.TabIndex = 11;
            this.rboFontSizeMedium.Tag = "1";
            this.rboFontSizeMedium.Text = "中";
            this.rboFontSizeMedium.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rboFontSizeMedium.UseVisualStyleBackColor = true;
            this.rboFontSizeMedium.CheckedChanged += new System.EventHandler(this.rboFontSizeSmall_CheckedChanged);
            // 
            // rboFontSizeSmall
            // 
            this.rboFontSizeSmall.Appearance = System.Windows.Forms.Appearance.Button;
            this.rboFontSizeSmall.Checked = true;
            this.rboFontSizeSmall.Location = new System.Drawing.Point(40, 44);
            this.rboFontSizeSmall.Name = "rboFontSizeSmall";
            this.rboFontSizeSmall.Size = new System.Drawing.Size(63, 30);
            this.rboFontSizeSmall.TabIndex = 10;
            this.rboFontSizeSmall.TabStop = true;
            this.rboFontSizeSmall.Tag = "0";
            this.rboFontSizeSmall.Text = "小";
            this.rboFontSizeSmall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rboFontSizeSmall.UseVisualStyleBackColor = true;
            this.rboFontSizeSmall.CheckedChanged += new System.EventHandler(this.rboFontSizeSmall_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label36);
            this.panel3.Location = new System.Drawing.Point(25, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(586, 45);
            this.panel3.TabIndex = 2;
            // 
            // label36
            // 
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.Location = new System.Drawing.Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(584, 43);
            this.label36.TabIndex = 0;
            this.label36.Text = "表示文字サイズを設定します";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageKidou
            // 
            this.tabPageKidou.Controls.Add(this.groupBox3);
            this.tabPageKidou.Controls.Add(this.panel4);
            this.tabPageKidou.Location = new System.Drawing.Point(4, 24);
            this.tabPageKidou.Name = "tabPageKidou";
            this.tabPageKidou.Size = new System.Drawing.Size(634, 452);
            this.tabPageKidou.TabIndex = 3;
            this.tabPageKidou.Text = "起動";
            this.tabPageKidou.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkAutoRun);
            this.groupBox3.Location = new System.Drawing.Point(35, 91);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(247, 84);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Windows起動・ログオン時";
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.Location = new System.Drawing.Point(31, 35);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(111, 26);
            this.chkAutoRun.TabIndex = 10;
            this.chkAutoRun.Text = "自動起動";
            this.chkAutoRun.UseVisualStyleBackColor = true;
            this.chkAutoRun.CheckedChanged += new System.EventHandler(this.chkAutoRun_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label40);
            this.panel4.Location = new System.Drawing.Point(25, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(586, 45);
            this.panel4.TabIndex = 3;
            // 
            // label40
            // 
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(584, 43);
            this.label40.TabIndex = 0;
            this.label40.Text = "本プログラム起動方法を設定します";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerAlohaConnectionStateCheck
            // 
            this.timerAlohaConnectionStateCheck.Enabled = true;
            this.timerAlohaConnectionStateCheck.Interval = 1000;
            this.timerAlohaConnectionStateCheck.Tick += new System.EventHandler(this.timerAlohaConnectionStateCheck_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "サウンドファイル (*.wav)|*.wav|MIDIファイル (*.mdi*.midi)|*.mid;*.midi|MP3ファイ" +
    "ル (*.mp3)|*.mp3|すべてのファイル (*.*)|*.*";
            this.openFileDialog1.Title = "音声ファイル名の選択";
            // 
            // timerPortNamesCheck
            // 
            this.timerPortNamesCheck.Interval = 1000;
            this.timerPortNamesCheck.Tick += new System.EventHandler(this.timerPortNamesCheck_Tick);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 556);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "各種設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSetsuzoku.ResumeLayout(false);
            this.tabPageSetsuzoku.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPageSettei.ResumeLayout(false);
            this.groupBoxAlohaSettei.ResumeLayout(false);
            this.groupBoxAlohaSettei.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.tabPageDousa.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecSetAlohaTimeMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecSetAlohaTimeHour)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabPageHyouji.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPageKidou.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageDousa;
        private System.Windows.Forms.Button btnSetAlohaTimeNow;
        private System.Windows.Forms.CheckBox chkAutoSetAlohaTime;
        private System.Windows.Forms.Button btnSelectSoundFile;
        private System.Windows.Forms.TextBox txtIncomingSoundFileName;
        private System.Windows.Forms.CheckBox chkPlayIncomingSound;
        private System.Windows.Forms.RadioButton rboShowIncomingDetail;
        private System.Windows.Forms.RadioButton rboShowIncomingSimple;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TabPage tabPageHyouji;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMemo3Name;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtMemo2Name;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtMemo1Name;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rboFontSizeLarge;
        private System.Windows.Forms.RadioButton rboFontSizeMedium;
        private System.Windows.Forms.RadioButton rboFontSizeSmall;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage tabPageKidou;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkAutoRun;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.RadioButton rboPlayIncomingSoundSpecific;
        private System.Windows.Forms.RadioButton rboPlayIncomingSoundDefault;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Timer timerAlohaConnectionStateCheck;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPageSetsuzoku;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkAutoAlohaConnection;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboAlohaND6Port;
        private System.Windows.Forms.Button btnResetAlohaConnection;
        private System.Windows.Forms.Label lblAlohaConnectionStatus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageSettei;
        private System.Windows.Forms.GroupBox groupBoxAlohaSettei;
        private System.Windows.Forms.Label lblNumbNote;
        private System.Windows.Forms.Label lblBlocNote;
        private System.Windows.Forms.Button btnEditNumbNumberList;
        private System.Windows.Forms.Label lblNumbTitle;
        private System.Windows.Forms.Button btnEditBlocNumberList;
        private System.Windows.Forms.Label lblBlocTitle;
        private System.Windows.Forms.Label lblBlocNumbTitle;
        private System.Windows.Forms.RadioButton radNumberAllowMode;
        private System.Windows.Forms.RadioButton radNumberBlockMode;
        private System.Windows.Forms.Label lblNumberBlockAndAllow;
        private System.Windows.Forms.RadioButton radNumberDisplaySupported;
        private System.Windows.Forms.RadioButton radNumberDisplayNoSupported;
        private System.Windows.Forms.Label lblNumberDisplaySupport;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkIncomingCommandExecuting;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkIncomingBlockNoDisp;
        private System.Windows.Forms.TextBox txtMemo5Name;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMemo4Name;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Timer timerPortNamesCheck;
        private System.Windows.Forms.ProgressBar progressAlohaReq;
        private NumericUpDown nudExecSetAlohaTimeHour;
        private NumericUpDown nudExecSetAlohaTimeMinute;

        /// <summary>
        ///  シングルトン設計の実装
        /// </summary>
        private static FormSettings s_instance = null;
        /// <summary>
        /// 画面表示（単一で表示される）
        /// </summary>
        public static void ShowNormal()
        {
            if (s_instance == null)
            {
                s_instance = new FormSettings();
                s_instance.Disposed += new EventHandler(s_instance_Disposed);
            }
            s_instance.Show();
            s_instance.BringToFront();
        }

        private static void s_instance_Disposed(object sender, EventArgs e)
        {
            s_instance = null;
        }
    }
}
