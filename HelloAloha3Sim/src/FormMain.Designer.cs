namespace HelloAloha3Sim
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.cboNumber = new System.Windows.Forms.ComboBox();
			this.btnSendAndCancel = new System.Windows.Forms.Button();
			this.btnMemory = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.btnOffHook = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOnHook = new System.Windows.Forms.Button();
			this.lblToOffHookLine = new System.Windows.Forms.Label();
			this.lblToOnHookLine = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblNoConnectionMsg = new System.Windows.Forms.Label();
			this.lblNumberBlocked = new System.Windows.Forms.Label();
			this.btnBlocNumb = new System.Windows.Forms.Button();
			this.timerLineBlink = new System.Windows.Forms.Timer(this.components);
			this.timerStateChange = new System.Windows.Forms.Timer(this.components);
			this.timerCheckClientConnection = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cboNumber);
			this.panel1.Controls.Add(this.btnSendAndCancel);
			this.panel1.Location = new System.Drawing.Point(22, 45);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(163, 118);
			this.panel1.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 12);
			this.label5.TabIndex = 5;
			this.label5.Text = "発信する電話番号";
			// 
			// cboNumber
			// 
			this.cboNumber.FormattingEnabled = true;
			this.cboNumber.Items.AddRange(new object[] {
            "P",
            "O",
            "C",
            "S"});
			this.cboNumber.Location = new System.Drawing.Point(12, 76);
			this.cboNumber.Name = "cboNumber";
			this.cboNumber.Size = new System.Drawing.Size(137, 20);
			this.cboNumber.TabIndex = 4;
			this.cboNumber.Text = "0123456789";
			// 
			// btnSendAndCancel
			// 
			this.btnSendAndCancel.Location = new System.Drawing.Point(30, 19);
			this.btnSendAndCancel.Name = "btnSendAndCancel";
			this.btnSendAndCancel.Size = new System.Drawing.Size(85, 26);
			this.btnSendAndCancel.TabIndex = 0;
			this.btnSendAndCancel.Text = "発信開始";
			this.btnSendAndCancel.UseVisualStyleBackColor = true;
			this.btnSendAndCancel.Click += new System.EventHandler(this.btnSendAndCancel_Click);
			// 
			// btnMemory
			// 
			this.btnMemory.Location = new System.Drawing.Point(63, 178);
			this.btnMemory.Name = "btnMemory";
			this.btnMemory.Size = new System.Drawing.Size(75, 23);
			this.btnMemory.TabIndex = 6;
			this.btnMemory.Text = "メモリ設定";
			this.btnMemory.UseVisualStyleBackColor = true;
			this.btnMemory.Click += new System.EventHandler(this.btnMemory_Click);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.btnOffHook);
			this.panel2.Location = new System.Drawing.Point(265, 45);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(132, 118);
			this.panel2.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.Location = new System.Drawing.Point(48, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 32);
			this.label4.TabIndex = 2;
			// 
			// btnOffHook
			// 
			this.btnOffHook.Location = new System.Drawing.Point(24, 19);
			this.btnOffHook.Name = "btnOffHook";
			this.btnOffHook.Size = new System.Drawing.Size(85, 26);
			this.btnOffHook.TabIndex = 0;
			this.btnOffHook.Text = "受話器を取る";
			this.btnOffHook.UseVisualStyleBackColor = true;
			this.btnOffHook.Click += new System.EventHandler(this.btnOffHook_Click);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.btnOnHook);
			this.panel3.Location = new System.Drawing.Point(477, 45);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(132, 118);
			this.panel3.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.Location = new System.Drawing.Point(53, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 32);
			this.label3.TabIndex = 1;
			// 
			// btnOnHook
			// 
			this.btnOnHook.Location = new System.Drawing.Point(24, 19);
			this.btnOnHook.Name = "btnOnHook";
			this.btnOnHook.Size = new System.Drawing.Size(85, 26);
			this.btnOnHook.TabIndex = 0;
			this.btnOnHook.Text = "受話器を置く";
			this.btnOnHook.UseVisualStyleBackColor = true;
			this.btnOnHook.Click += new System.EventHandler(this.btnOnHook_Click);
			// 
			// lblToOffHookLine
			// 
			this.lblToOffHookLine.BackColor = System.Drawing.Color.Orange;
			this.lblToOffHookLine.Location = new System.Drawing.Point(185, 110);
			this.lblToOffHookLine.Name = "lblToOffHookLine";
			this.lblToOffHookLine.Size = new System.Drawing.Size(80, 10);
			this.lblToOffHookLine.TabIndex = 5;
			this.lblToOffHookLine.Tag = "0";
			// 
			// lblToOnHookLine
			// 
			this.lblToOnHookLine.BackColor = System.Drawing.Color.Silver;
			this.lblToOnHookLine.Location = new System.Drawing.Point(397, 110);
			this.lblToOnHookLine.Name = "lblToOnHookLine";
			this.lblToOnHookLine.Size = new System.Drawing.Size(80, 10);
			this.lblToOnHookLine.TabIndex = 6;
			this.lblToOnHookLine.Tag = "0";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(12, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(214, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "Hello ALOHA III : アロハND6シミュレータ";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(520, 269);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(116, 27);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.White;
			this.groupBox1.Controls.Add(this.lblNoConnectionMsg);
			this.groupBox1.Controls.Add(this.lblNumberBlocked);
			this.groupBox1.Controls.Add(this.btnBlocNumb);
			this.groupBox1.Controls.Add(this.btnMemory);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.lblToOnHookLine);
			this.groupBox1.Controls.Add(this.lblToOffHookLine);
			this.groupBox1.Location = new System.Drawing.Point(18, 41);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(630, 209);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// lblNoConnectionMsg
			// 
			this.lblNoConnectionMsg.AutoSize = true;
			this.lblNoConnectionMsg.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblNoConnectionMsg.ForeColor = System.Drawing.Color.Red;
			this.lblNoConnectionMsg.Location = new System.Drawing.Point(176, 15);
			this.lblNoConnectionMsg.Name = "lblNoConnectionMsg";
			this.lblNoConnectionMsg.Size = new System.Drawing.Size(279, 15);
			this.lblNoConnectionMsg.TabIndex = 11;
			this.lblNoConnectionMsg.Text = "まだHello ALOHA Ⅲと接続していません。";
			this.lblNoConnectionMsg.Visible = false;
			// 
			// lblNumberBlocked
			// 
			this.lblNumberBlocked.AutoSize = true;
			this.lblNumberBlocked.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblNumberBlocked.ForeColor = System.Drawing.Color.Red;
			this.lblNumberBlocked.Location = new System.Drawing.Point(198, 95);
			this.lblNumberBlocked.Name = "lblNumberBlocked";
			this.lblNumberBlocked.Size = new System.Drawing.Size(57, 12);
			this.lblNumberBlocked.TabIndex = 10;
			this.lblNumberBlocked.Text = "着信拒否";
			this.lblNumberBlocked.Visible = false;
			// 
			// btnBlocNumb
			// 
			this.btnBlocNumb.Location = new System.Drawing.Point(160, 178);
			this.btnBlocNumb.Name = "btnBlocNumb";
			this.btnBlocNumb.Size = new System.Drawing.Size(105, 23);
			this.btnBlocNumb.TabIndex = 7;
			this.btnBlocNumb.Text = "着信拒否・許可";
			this.btnBlocNumb.UseVisualStyleBackColor = true;
			this.btnBlocNumb.Click += new System.EventHandler(this.btnBlocNumb_Click);
			// 
			// timerLineBlink
			// 
			this.timerLineBlink.Interval = 500;
			this.timerLineBlink.Tick += new System.EventHandler(this.timerLineBlink_Tick);
			// 
			// timerStateChange
			// 
			this.timerStateChange.Tick += new System.EventHandler(this.timerStateChange_Tick);
			// 
			// timerCheckClientConnection
			// 
			this.timerCheckClientConnection.Interval = 1000;
			this.timerCheckClientConnection.Tick += new System.EventHandler(this.timerCheckClientConnection_Tick);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Cornsilk;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(283, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(365, 35);
			this.label1.TabIndex = 10;
			this.label1.Text = "ここでは擬似的に電話番号を発信して、Hello ALOHA III で着信させます。";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(666, 304);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label6);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "アロハND6シミュレータ";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSendAndCancel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnOffHook;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOnHook;
		private System.Windows.Forms.Label lblToOffHookLine;
		private System.Windows.Forms.Label lblToOnHookLine;
		private System.Windows.Forms.ComboBox cboNumber;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnMemory;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Timer timerLineBlink;
		private System.Windows.Forms.Timer timerStateChange;
		private System.Windows.Forms.Button btnBlocNumb;
		private System.Windows.Forms.Label lblNumberBlocked;
		private System.Windows.Forms.Timer timerCheckClientConnection;
		private System.Windows.Forms.Label lblNoConnectionMsg;
		private System.Windows.Forms.Label label1;
	}
}
