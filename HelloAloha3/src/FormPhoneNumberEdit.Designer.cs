namespace HelloAloha3
{
	partial class FormPhoneNumberEdit
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhoneNumberEdit));
			this.timerIncomingCheck = new System.Windows.Forms.Timer(this.components);
			this.panelContentContainer = new HelloAloha3.Common.LormetixHAPanel();
			this.lblNameTitle = new System.Windows.Forms.Label();
			this.btnKensaku = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.panelIncomingContainer = new HelloAloha3.Common.LormetixHAPanel();
			this.txtIncomingPhoneNumber = new System.Windows.Forms.TextBox();
			this.lblIncomingPhoneNumberTitle = new System.Windows.Forms.Label();
			this.txtPrevIncomingTime = new System.Windows.Forms.TextBox();
			this.lblPrevIncomingTimeTitle = new System.Windows.Forms.Label();
			this.txtIncomingTime = new System.Windows.Forms.TextBox();
			this.lblIncomingTimeTitle = new System.Windows.Forms.Label();
			this.lblMemo5Title = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.lblMemo1Title = new System.Windows.Forms.Label();
			this.lblPhoneNumberTitle = new System.Windows.Forms.Label();
			this.lblMemo4Title = new System.Windows.Forms.Label();
			this.lblExecCmdTitle = new System.Windows.Forms.Label();
			this.txtMemo1 = new System.Windows.Forms.TextBox();
			this.txtOffHookSeconds = new System.Windows.Forms.TextBox();
			this.txtMemo4 = new System.Windows.Forms.TextBox();
			this.txtExecCmd = new System.Windows.Forms.TextBox();
			this.txtMemo3 = new System.Windows.Forms.TextBox();
			this.lblOffHookSecondsTitle = new System.Windows.Forms.Label();
			this.txtMemo5 = new System.Windows.Forms.TextBox();
			this.lblMemo3Title = new System.Windows.Forms.Label();
			this.txtMemo2 = new System.Windows.Forms.TextBox();
			this.lblOnHookSecondsTitle = new System.Windows.Forms.Label();
			this.txtOnHookSeconds = new System.Windows.Forms.TextBox();
			this.lblMemo2Title = new System.Windows.Forms.Label();
			this.panelMenuContainer = new HelloAloha3.Common.LormetixHAPanel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnList = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.panelTitleContainer = new HelloAloha3.Common.LormetixHAPanel();
			this.lblIncomingBlockedMsg = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panelContentContainer.SuspendLayout();
			this.panelIncomingContainer.SuspendLayout();
			this.panelMenuContainer.SuspendLayout();
			this.panelTitleContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerIncomingCheck
			// 
			this.timerIncomingCheck.Interval = 500;
			this.timerIncomingCheck.Tick += new System.EventHandler(this.timerIncomingCheck_Tick);
			// 
			// panelContentContainer
			// 
			this.panelContentContainer.AutoScroll = true;
			this.panelContentContainer.AutoScrollMargin = new System.Drawing.Size(0, 5);
			this.panelContentContainer.BackColor = System.Drawing.Color.FromArgb(223, 227, 230);
			this.panelContentContainer.BorderColor = System.Drawing.Color.DarkOliveGreen;
			this.panelContentContainer.Controls.Add(this.lblNameTitle);
			this.panelContentContainer.Controls.Add(this.btnKensaku);
			this.panelContentContainer.Controls.Add(this.txtName);
			this.panelContentContainer.Controls.Add(this.panelIncomingContainer);
			this.panelContentContainer.Controls.Add(this.lblMemo5Title);
			this.panelContentContainer.Controls.Add(this.txtPhoneNumber);
			this.panelContentContainer.Controls.Add(this.lblMemo1Title);
			this.panelContentContainer.Controls.Add(this.lblPhoneNumberTitle);
			this.panelContentContainer.Controls.Add(this.lblMemo4Title);
			this.panelContentContainer.Controls.Add(this.lblExecCmdTitle);
			this.panelContentContainer.Controls.Add(this.txtMemo1);
			this.panelContentContainer.Controls.Add(this.txtOffHookSeconds);
			this.panelContentContainer.Controls.Add(this.txtMemo4);
			this.panelContentContainer.Controls.Add(this.txtExecCmd);
			this.panelContentContainer.Controls.Add(this.txtMemo3);
			this.panelContentContainer.Controls.Add(this.lblOffHookSecondsTitle);
			this.panelContentContainer.Controls.Add(this.txtMemo5);
			this.panelContentContainer.Controls.Add(this.lblMemo3Title);
			this.panelContentContainer.Controls.Add(this.txtMemo2);
			this.panelContentContainer.Controls.Add(this.lblOnHookSecondsTitle);
			this.panelContentContainer.Controls.Add(this.txtOnHookSeconds);
			this.panelContentContainer.Controls.Add(this.lblMemo2Title);
			this.panelContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContentContainer.GradientColorOne = System.Drawing.Color.Beige;
			this.panelContentContainer.GradientColorTwo = System.Drawing.Color.LemonChiffon;
			this.panelContentContainer.Location = new System.Drawing.Point(0, 34);
			this.panelContentContainer.Name = "panelContentContainer";
			this.panelContentContainer.Size = new System.Drawing.Size(667, 420);
			this.panelContentContainer.TabIndex = 4;
			// 
			// lblNameTitle
			// 
			this.lblNameTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblNameTitle.ForeColor = System.Drawing.Color.White;
			this.lblNameTitle.Location = new System.Drawing.Point(12, 48);
			this.lblNameTitle.Name = "lblNameTitle";
			this.lblNameTitle.Size = new System.Drawing.Size(93, 19);
			this.lblNameTitle.TabIndex = 185;
			this.lblNameTitle.Text = "名前";
			this.lblNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnKensaku
			// 
			this.btnKensaku.BackColor = System.Drawing.Color.White;
			this.btnKensaku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnKensaku.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnKensaku.Location = new System.Drawing.Point(251, 354);
			this.btnKensaku.Name = "btnKensaku";
			this.btnKensaku.Size = new System.Drawing.Size(66, 21);
			this.btnKensaku.TabIndex = 9;
			this.btnKensaku.Text = "検索";
			this.btnKensaku.UseVisualStyleBackColor = false;
			this.btnKensaku.Click += new System.EventHandler(this.btnKensaku_Click);
			// 
			// txtName
			// 
			this.txtName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtName.Location = new System.Drawing.Point(111, 48);
			this.txtName.MaxLength = 40;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(496, 19);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "山田\u3000";
			// 
			// panelIncomingContainer
			// 
			this.panelIncomingContainer.BackColor = System.Drawing.Color.FromArgb(244, 255, 202);
			this.panelIncomingContainer.BorderColor = System.Drawing.Color.FromArgb(155, 171, 178);
			this.panelIncomingContainer.BorderEdgeBottom = true;
			this.panelIncomingContainer.Controls.Add(this.txtIncomingPhoneNumber);
			this.panelIncomingContainer.Controls.Add(this.lblIncomingPhoneNumberTitle);
			this.panelIncomingContainer.Controls.Add(this.txtPrevIncomingTime);
			this.panelIncomingContainer.Controls.Add(this.lblPrevIncomingTimeTitle);
			this.panelIncomingContainer.Controls.Add(this.txtIncomingTime);
			this.panelIncomingContainer.Controls.Add(this.lblIncomingTimeTitle);
			this.panelIncomingContainer.GradientColorOne = System.Drawing.Color.Honeydew;
			this.panelIncomingContainer.GradientColorTwo = System.Drawing.Color.FromArgb(244, 255, 202);
			this.panelIncomingContainer.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panelIncomingContainer.Location = new System.Drawing.Point(0, 0);
			this.panelIncomingContainer.Name = "panelIncomingContainer";
			this.panelIncomingContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.panelIncomingContainer.Size = new System.Drawing.Size(664, 34);
			this.panelIncomingContainer.TabIndex = 241;
			// 
			// txtIncomingPhoneNumber
			// 
			this.txtIncomingPhoneNumber.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtIncomingPhoneNumber.Location = new System.Drawing.Point(111, 7);
			this.txtIncomingPhoneNumber.MaxLength = 20;
			this.txtIncomingPhoneNumber.Name = "txtIncomingPhoneNumber";
			this.txtIncomingPhoneNumber.ReadOnly = true;
			this.txtIncomingPhoneNumber.Size = new System.Drawing.Size(137, 19);
			this.txtIncomingPhoneNumber.TabIndex = 192;
			this.txtIncomingPhoneNumber.TabStop = false;
			this.txtIncomingPhoneNumber.Text = "12345678901234567890";
			// 
			// lblIncomingPhoneNumberTitle
			// 
			this.lblIncomingPhoneNumberTitle.BackColor = System.Drawing.Color.Olive;
			this.lblIncomingPhoneNumberTitle.ForeColor = System.Drawing.Color.White;
			this.lblIncomingPhoneNumberTitle.Location = new System.Drawing.Point(12, 7);
			this.lblIncomingPhoneNumberTitle.Name = "lblIncomingPhoneNumberTitle";
			this.lblIncomingPhoneNumberTitle.Size = new System.Drawing.Size(93, 19);
			this.lblIncomingPhoneNumberTitle.TabIndex = 191;
			this.lblIncomingPhoneNumberTitle.Text = "着信番号";
			this.lblIncomingPhoneNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPrevIncomingTime
			// 
			this.txtPrevIncomingTime.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtPrevIncomingTime.Location = new System.Drawing.Point(514, 7);
			this.txtPrevIncomingTime.MaxLength = 20;
			this.txtPrevIncomingTime.Name = "txtPrevIncomingTime";
			this.txtPrevIncomingTime.ReadOnly = true;
			this.txtPrevIncomingTime.Size = new System.Drawing.Size(123, 19);
			this.txtPrevIncomingTime.TabIndex = 190;
			this.txtPrevIncomingTime.TabStop = false;
			this.txtPrevIncomingTime.Text = "2015/02/01 00:00:00";
			// 
			// lblPrevIncomingTimeTitle
			// 
			this.lblPrevIncomingTimeTitle.BackColor = System.Drawing.Color.Olive;
			this.lblPrevIncomingTimeTitle.ForeColor = System.Drawing.Color.White;
			this.lblPrevIncomingTimeTitle.Location = new System.Drawing.Point(415, 7);
			this.lblPrevIncomingTimeTitle.Name = "lblPrevIncomingTimeTitle";
			this.lblPrevIncomingTimeTitle.Size = new System.Drawing.Size(93, 19);
			this.lblPrevIncomingTimeTitle.TabIndex = 189;
			this.lblPrevIncomingTimeTitle.Text = "前回着信日時";
			this.lblPrevIncomingTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtIncomingTime
			// 
			this.txtIncomingTime.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtIncomingTime.Location = new System.Drawing.Point(353, 7);
			this.txtIncomingTime.MaxLength = 20;
			this.txtIncomingTime.Name = "txtIncomingTime";
			this.txtIncomingTime.ReadOnly = true;
			this.txtIncomingTime.Size = new System.Drawing.Size(56, 19);
			this.txtIncomingTime.TabIndex = 188;
			this.txtIncomingTime.TabStop = false;
			this.txtIncomingTime.Text = "00:00:00";
			// 
			// lblIncomingTimeTitle
			// 
			this.lblIncomingTimeTitle.BackColor = System.Drawing.Color.Olive;
			this.lblIncomingTimeTitle.ForeColor = System.Drawing.Color.White;
			this.lblIncomingTimeTitle.Location = new System.Drawing.Point(254, 7);
			this.lblIncomingTimeTitle.Name = "lblIncomingTimeTitle";
			this.lblIncomingTimeTitle.Size = new System.Drawing.Size(93, 19);
			this.lblIncomingTimeTitle.TabIndex = 187;
			this.lblIncomingTimeTitle.Text = "着信時刻";
			this.lblIncomingTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMemo5Title
			// 
			this.lblMemo5Title.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMemo5Title.ForeColor = System.Drawing.Color.White;
			this.lblMemo5Title.Location = new System.Drawing.Point(12, 278);
			this.lblMemo5Title.Name = "lblMemo5Title";
			this.lblMemo5Title.Size = new System.Drawing.Size(93, 45);
			this.lblMemo5Title.TabIndex = 261;
			this.lblMemo5Title.Text = "メモ5";
			this.lblMemo5Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtPhoneNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtPhoneNumber.Location = new System.Drawing.Point(111, 355);
			this.txtPhoneNumber.MaxLength = 20;
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(137, 19);
			this.txtPhoneNumber.TabIndex = 8;
			this.txtPhoneNumber.TextChanged += new System.EventHandler(this.txtPhoneNumber_TextChanged);
			// 
			// lblMemo1Title
			// 
			this.lblMemo1Title.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMemo1Title.ForeColor = System.Drawing.Color.White;
			this.lblMemo1Title.Location = new System.Drawing.Point(12, 73);
			this.lblMemo1Title.Name = "lblMemo1Title";
			this.lblMemo1Title.Size = new System.Drawing.Size(93, 45);
			this.lblMemo1Title.TabIndex = 243;
			this.lblMemo1Title.Text = "メモ1";
			this.lblMemo1Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPhoneNumberTitle
			// 
			this.lblPhoneNumberTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblPhoneNumberTitle.ForeColor = System.Drawing.Color.White;
			this.lblPhoneNumberTitle.Location = new System.Drawing.Point(12, 355);
			this.lblPhoneNumberTitle.Name = "lblPhoneNumberTitle";
			this.lblPhoneNumberTitle.Size = new System.Drawing.Size(93, 19);
			this.lblPhoneNumberTitle.TabIndex = 252;
			this.lblPhoneNumberTitle.Text = "電話番号";
			this.lblPhoneNumberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMemo4Title
			// 
			this.lblMemo4Title.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMemo4Title.ForeColor = System.Drawing.Color.White;
			this.lblMemo4Title.Location = new System.Drawing.Point(12, 226);
			this.lblMemo4Title.Name = "lblMemo4Title";
			this.lblMemo4Title.Size = new System.Drawing.Size(93, 45);
			this.lblMemo4Title.TabIndex = 260;
			this.lblMemo4Title.Text = "メモ4";
			this.lblMemo4Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblExecCmdTitle
			// 
			this.lblExecCmdTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblExecCmdTitle.ForeColor = System.Drawing.Color.White;
			this.lblExecCmdTitle.Location = new System.Drawing.Point(12, 330);
			this.lblExecCmdTitle.Name = "lblExecCmdTitle";
			this.lblExecCmdTitle.Size = new System.Drawing.Size(93, 19);
			this.lblExecCmdTitle.TabIndex = 250;
			this.lblExecCmdTitle.Text = "起動コマンド";
			this.lblExecCmdTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtMemo1
			// 
			this.txtMemo1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMemo1.Location = new System.Drawing.Point(111, 73);
			this.txtMemo1.MaxLength = 500;
			this.txtMemo1.Multiline = true;
			this.txtMemo1.Name = "txtMemo1";
			this.txtMemo1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo1.Size = new System.Drawing.Size(496, 45);
			this.txtMemo1.TabIndex = 2;
			this.txtMemo1.Text = "1\r\n2\r\n3";
			// 
			// txtOffHookSeconds
			// 
			this.txtOffHookSeconds.BackColor = System.Drawing.Color.LightSteelBlue;
			this.txtOffHookSeconds.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtOffHookSeconds.Location = new System.Drawing.Point(111, 380);
			this.txtOffHookSeconds.Name = "txtOffHookSeconds";
			this.txtOffHookSeconds.ReadOnly = true;
			this.txtOffHookSeconds.Size = new System.Drawing.Size(56, 19);
			this.txtOffHookSeconds.TabIndex = 253;
			this.txtOffHookSeconds.TabStop = false;
			// 
			// txtMemo4
			// 
			this.txtMemo4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMemo4.Location = new System.Drawing.Point(111, 226);
			this.txtMemo4.MaxLength = 500;
			this.txtMemo4.Multiline = true;
			this.txtMemo4.Name = "txtMemo4";
			this.txtMemo4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo4.Size = new System.Drawing.Size(496, 45);
			this.txtMemo4.TabIndex = 5;
			this.txtMemo4.Text = "1\r\n2\r\n3";
			// 
			// txtExecCmd
			// 
			this.txtExecCmd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtExecCmd.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtExecCmd.Location = new System.Drawing.Point(111, 330);
			this.txtExecCmd.MaxLength = 260;
			this.txtExecCmd.Name = "txtExecCmd";
			this.txtExecCmd.Size = new System.Drawing.Size(496, 19);
			this.txtExecCmd.TabIndex = 7;
			// 
			// txtMemo3
			// 
			this.txtMemo3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMemo3.Location = new System.Drawing.Point(111, 175);
			this.txtMemo3.MaxLength = 500;
			this.txtMemo3.Multiline = true;
			this.txtMemo3.Name = "txtMemo3";
			this.txtMemo3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo3.Size = new System.Drawing.Size(496, 45);
			this.txtMemo3.TabIndex = 4;
			this.txtMemo3.Text = "1\r\n2\r\n3";
			// 
			// lblOffHookSecondsTitle
			// 
			this.lblOffHookSecondsTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblOffHookSecondsTitle.ForeColor = System.Drawing.Color.White;
			this.lblOffHookSecondsTitle.Location = new System.Drawing.Point(12, 380);
			this.lblOffHookSecondsTitle.Name = "lblOffHookSecondsTitle";
			this.lblOffHookSecondsTitle.Size = new System.Drawing.Size(93, 19);
			this.lblOffHookSecondsTitle.TabIndex = 254;
			this.lblOffHookSecondsTitle.Text = "応答までの時間";
			this.lblOffHookSecondsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtMemo5
			// 
			this.txtMemo5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMemo5.Location = new System.Drawing.Point(111, 279);
			this.txtMemo5.MaxLength = 500;
			this.txtMemo5.Multiline = true;
			this.txtMemo5.Name = "txtMemo5";
			this.txtMemo5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo5.Size = new System.Drawing.Size(496, 45);
			this.txtMemo5.TabIndex = 6;
			this.txtMemo5.Text = "1\r\n2\r\n3";
			// 
			// lblMemo3Title
			// 
			this.lblMemo3Title.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMemo3Title.ForeColor = System.Drawing.Color.White;
			this.lblMemo3Title.Location = new System.Drawing.Point(12, 174);
			this.lblMemo3Title.Name = "lblMemo3Title";
			this.lblMemo3Title.Size = new System.Drawing.Size(93, 45);
			this.lblMemo3Title.TabIndex = 248;
			this.lblMemo3Title.Text = "メモ3";
			this.lblMemo3Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtMemo2
			// 
			this.txtMemo2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtMemo2.Location = new System.Drawing.Point(111, 124);
			this.txtMemo2.MaxLength = 500;
			this.txtMemo2.Multiline = true;
			this.txtMemo2.Name = "txtMemo2";
			this.txtMemo2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMemo2.Size = new System.Drawing.Size(496, 45);
			this.txtMemo2.TabIndex = 3;
			this.txtMemo2.Text = "1\r\n2\r\n3";
			// 
			// lblOnHookSecondsTitle
			// 
			this.lblOnHookSecondsTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblOnHookSecondsTitle.ForeColor = System.Drawing.Color.White;
			this.lblOnHookSecondsTitle.Location = new System.Drawing.Point(173, 380);
			this.lblOnHookSecondsTitle.Name = "lblOnHookSecondsTitle";
			this.lblOnHookSecondsTitle.Size = new System.Drawing.Size(93, 19);
			this.lblOnHookSecondsTitle.TabIndex = 256;
			this.lblOnHookSecondsTitle.Text = "通話時間";
			this.lblOnHookSecondsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtOnHookSeconds
			// 
			this.txtOnHookSeconds.BackColor = System.Drawing.Color.LightSteelBlue;
			this.txtOnHookSeconds.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtOnHookSeconds.Location = new System.Drawing.Point(272, 380);
			this.txtOnHookSeconds.Name = "txtOnHookSeconds";
			this.txtOnHookSeconds.ReadOnly = true;
			this.txtOnHookSeconds.Size = new System.Drawing.Size(56, 19);
			this.txtOnHookSeconds.TabIndex = 257;
			this.txtOnHookSeconds.TabStop = false;
			// 
			// lblMemo2Title
			// 
			this.lblMemo2Title.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMemo2Title.ForeColor = System.Drawing.Color.White;
			this.lblMemo2Title.Location = new System.Drawing.Point(12, 124);
			this.lblMemo2Title.Name = "lblMemo2Title";
			this.lblMemo2Title.Size = new System.Drawing.Size(93, 45);
			this.lblMemo2Title.TabIndex = 247;
			this.lblMemo2Title.Text = "メモ2";
			this.lblMemo2Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelMenuContainer
			// 
			this.panelMenuContainer.BackColor = System.Drawing.Color.FromArgb(223, 227, 230);
			this.panelMenuContainer.BorderColor = System.Drawing.Color.Gray;
			this.panelMenuContainer.BorderEdgeTop = true;
			this.panelMenuContainer.Controls.Add(this.statusStrip1);
			this.panelMenuContainer.Controls.Add(this.btnSave);
			this.panelMenuContainer.Controls.Add(this.btnList);
			this.panelMenuContainer.Controls.Add(this.btnEdit);
			this.panelMenuContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelMenuContainer.GradientColorOne = System.Drawing.Color.FromArgb(155, 171, 178);
			this.panelMenuContainer.GradientColorTwo = System.Drawing.Color.FromArgb(97, 116, 126);
			this.panelMenuContainer.GradientEnabled = true;
			this.panelMenuContainer.Location = new System.Drawing.Point(0, 454);
			this.panelMenuContainer.Name = "panelMenuContainer";
			this.panelMenuContainer.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.panelMenuContainer.Size = new System.Drawing.Size(667, 29);
			this.panelMenuContainer.TabIndex = 3;
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Right;
			this.statusStrip1.Location = new System.Drawing.Point(643, 1);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(24, 28);
			this.statusStrip1.TabIndex = 6;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSave.Location = new System.Drawing.Point(181, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(83, 21);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "保存";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnList
			// 
			this.btnList.BackColor = System.Drawing.Color.White;
			this.btnList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnList.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnList.Location = new System.Drawing.Point(96, 4);
			this.btnList.Name = "btnList";
			this.btnList.Size = new System.Drawing.Size(83, 21);
			this.btnList.TabIndex = 11;
			this.btnList.Text = "一覧表示";
			this.btnList.UseVisualStyleBackColor = false;
			this.btnList.Click += new System.EventHandler(this.btnList_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.Color.White;
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEdit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnEdit.Location = new System.Drawing.Point(11, 4);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(83, 21);
			this.btnEdit.TabIndex = 10;
			this.btnEdit.Text = "編集";
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// panelTitleContainer
			// 
			this.panelTitleContainer.BorderColor = System.Drawing.Color.FromArgb(155, 171, 178);
			this.panelTitleContainer.BorderEdgeBottom = true;
			this.panelTitleContainer.Controls.Add(this.lblIncomingBlockedMsg);
			this.panelTitleContainer.Controls.Add(this.label3);
			this.panelTitleContainer.Controls.Add(this.lblTitle);
			this.panelTitleContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitleContainer.GradientColorTwo = System.Drawing.Color.LightSteelBlue;
			this.panelTitleContainer.GradientEnabled = true;
			this.panelTitleContainer.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panelTitleContainer.Location = new System.Drawing.Point(0, 0);
			this.panelTitleContainer.Name = "panelTitleContainer";
			this.panelTitleContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.panelTitleContainer.Size = new System.Drawing.Size(667, 34);
			this.panelTitleContainer.TabIndex = 2;
			// 
			// lblIncomingBlockedMsg
			// 
			this.lblIncomingBlockedMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblIncomingBlockedMsg.AutoSize = true;
			this.lblIncomingBlockedMsg.BackColor = System.Drawing.Color.Transparent;
			this.lblIncomingBlockedMsg.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblIncomingBlockedMsg.ForeColor = System.Drawing.Color.Red;
			this.lblIncomingBlockedMsg.Location = new System.Drawing.Point(478, 9);
			this.lblIncomingBlockedMsg.Name = "lblIncomingBlockedMsg";
			this.lblIncomingBlockedMsg.Size = new System.Drawing.Size(177, 19);
			this.lblIncomingBlockedMsg.TabIndex = 3;
			this.lblIncomingBlockedMsg.Text = "拒否番号からの着信";
			this.lblIncomingBlockedMsg.Visible = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.DodgerBlue;
			this.label3.Location = new System.Drawing.Point(12, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(8, 22);
			this.label3.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(24, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(258, 19);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "電話番号情報表示および編集";
			// 
			// FormPhoneNumberEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(667, 483);
			this.Controls.Add(this.panelContentContainer);
			this.Controls.Add(this.panelMenuContainer);
			this.Controls.Add(this.panelTitleContainer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormPhoneNumberEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "電話番号情報表示および編集";
			this.Load += new System.EventHandler(this.FormPhoneNumberEdit_Load);
			this.panelContentContainer.ResumeLayout(false);
			this.panelContentContainer.PerformLayout();
			this.panelIncomingContainer.ResumeLayout(false);
			this.panelIncomingContainer.PerformLayout();
			this.panelMenuContainer.ResumeLayout(false);
			this.panelMenuContainer.PerformLayout();
			this.panelTitleContainer.ResumeLayout(false);
			this.panelTitleContainer.PerformLayout();
			this.ResumeLayout(false);

		}

		private HelloAloha3.Common.LormetixHAPanel panelTitleContainer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblTitle;
		private HelloAloha3.Common.LormetixHAPanel panelMenuContainer;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnList;
		private System.Windows.Forms.Button btnEdit;
		private HelloAloha3.Common.LormetixHAPanel panelContentContainer;
		private System.Windows.Forms.Label lblIncomingTimeTitle;
		private System.Windows.Forms.Label lblNameTitle;
		private HelloAloha3.Common.LormetixHAPanel panelIncomingContainer;
		private System.Windows.Forms.TextBox txtIncomingTime;
		private System.Windows.Forms.TextBox txtPrevIncomingTime;
		private System.Windows.Forms.Label lblPrevIncomingTimeTitle;
		private System.Windows.Forms.Label lblMemo1Title;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtMemo1;
		private System.Windows.Forms.TextBox txtMemo2;
		private System.Windows.Forms.TextBox txtMemo3;
		private System.Windows.Forms.Label lblMemo3Title;
		private System.Windows.Forms.Label lblMemo2Title;
		private System.Windows.Forms.Label lblExecCmdTitle;
		private System.Windows.Forms.TextBox txtExecCmd;
		private System.Windows.Forms.Label lblPhoneNumberTitle;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.TextBox txtOffHookSeconds;
		private System.Windows.Forms.Label lblOffHookSecondsTitle;
		private System.Windows.Forms.Label lblOnHookSecondsTitle;
		private System.Windows.Forms.TextBox txtOnHookSeconds;
		private System.Windows.Forms.Label lblMemo5Title;
		private System.Windows.Forms.Label lblMemo4Title;
		private System.Windows.Forms.TextBox txtMemo4;
		private System.Windows.Forms.TextBox txtMemo5;
		private System.Windows.Forms.Timer timerIncomingCheck;
		private System.Windows.Forms.Label lblIncomingBlockedMsg;
		private System.Windows.Forms.Button btnKensaku;
		private System.Windows.Forms.TextBox txtIncomingPhoneNumber;
		private System.Windows.Forms.Label lblIncomingPhoneNumberTitle;
	}
}
