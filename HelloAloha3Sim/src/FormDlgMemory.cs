/*
 * A modal WinForms dialog that edits a list of up to thirty ND6MemoryData entries, shown as a grid
 * of thirty rows. Each row has a fixed number label, an incoming-time text box, a number combo
 * box, a time text box and a response-state drop-down. ShowModal creates the form and stores the
 * caller's list in m_memoryList, then calls ShowDialog. On Load, InitViewControls finds each row's
 * controls by name, resets them and fills them from AppSettings.Default.MemoryList. Pressing OK
 * runs CheckFieldValues from the FormClosing handler, and a failure keeps the dialog open. After
 * an OK close, GetFieldValues copies every row back into m_memoryList by index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using HelloAloha3.Common;

namespace HelloAloha3Sim
{
    /// <summary>
    /// ダイアログ"メモリの設定"
    /// </summary>
    public class FormDlgMemory : Form
    {
        /// <summary>
        /// [着信日時]コントロールのフィールド名
        /// </summary>
        private const string FLDNAME_INCOMING_TIME = "txtIncomingTime";
        /// <summary>
        /// [電話番号]コントロールのフィールド名
        /// </summary>
        private const string FLDNAME_NUMBER = "cboNumber";
        /// <summary>
        /// [日時]コントロールのフィールド名
        /// </summary>
        private const string FLDNAME_TIME = "txtTime";
        /// <summary>
        /// [応答状態]コントロールのフィールド名
        /// </summary>
        private const string FLDNAME_OF_UR = "cboOfUr";

        #region ViewControls

         //*****************************************************************************
        // VIEW CONTROLS
        //*****************************************************************************
        //▼ HARD-CODING BLOCK AREA ▼

        //---<panelContainer>---
        /// <summary>
        /// パネルコンテナ
        /// </summary>
        private Panel panelContainer;

        //***<row1>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime30;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr30;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber30;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label9;
        //***</row1>***

        //***<row2>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime29;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr29;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber29;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label17;
        //***</row2>***

        //***<row3>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime28;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr28;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber28;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label18;
        //***</row3>***

        //***<row4>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime27;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr27;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber27;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label19;
        //***</row4>***

        //***<row5>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime26;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr26;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber26;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label20;
        //***</row5>***

        //***<row6>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime25;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr25;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber25;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label21;
        //***</row6>***

        //***<row7>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime24;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr24;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber24;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label22;
        //***</row7>***

        //***<row8>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime23;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr23;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber23;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label23;
        //***</row8>***

        //***<row9>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime22;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr22;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber22;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label24;
        //***</row9>***

        //***<row10>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime21;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr21;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber21;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label25;
        //***</row10>***

        //***<row11>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime20;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr20;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber20;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label26;
        //***</row11>***

        //***<row12>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime19;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr19;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber19;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label27;
        //***</row12>***

        //***<row13>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime18;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr18;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber18;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label28;
        //***</row13>***

        //***<row14>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime17;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr17;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber17;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label29;
        //***</row14>***

        //***<row15>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime16;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr16;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber16;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label30;
        //***</row15>***

        //***<row16>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime15;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr15;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber15;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label10;
        //***</row16>***

        //***<row17>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime14;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr14;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber14;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label11;
        //***</row17>***

        //***<row18>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime13;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr13;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber13;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label12;
        //***</row18>***

        //***<row19>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime12;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr12;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber12;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label13;
        //***</row19>***

        //***<row20>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime11;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr11;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber11;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label14;
        //***</row20>***

        //***<row21>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime10;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr10;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber10;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label15;
        //***</row21>***

        //***<row22>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime09;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr09;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber09;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label16;
        //***</row22>***

        //***<row23>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime08;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr08;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber08;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label5;
        //***</row23>***

        //***<row24>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime07;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr07;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber07;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label6;
        //***</row24>***

        //***<row25>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime06;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr06;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber06;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label7;
        //***</row25>***

        //***<row26>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime05;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr05;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber05;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label8;
        //***</row26>***

        //***<row27>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime04;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr04;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber04;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label3;
        //***</row27>***

        //***<row28>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime03;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr03;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber03;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label4;
        //***</row28>***

        //***<row29>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime02;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr02;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber02;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label2;
        //***</row29>***

        //***<row30>***
        /// <summary>
        /// [着信日時]テキストボックス
        /// </summary>
        private TextBox txtIncomingTime01;
        /// <summary>
        /// [応答状態]フィールド
        /// </summary>
        private ComboBox cboOfUr01;
        /// <summary>
        /// [電話番号]フィールド
        /// </summary>
        private ComboBox cboNumber01;
        /// <summary>
        /// [行番号]ラベル
        /// </summary>
        private Label label1;
        //***</row30>***

        //---</panelContainer>---

        /// <summary>
        /// [OK]ボタン
        /// </summary>
        private Button btnOk;
        /// <summary>
        /// [キャンセル]ボタン
        /// </summary>
        private Button btnCancel;
        /// <summary>
        /// Column header labels placed at y=12 above the rows: label31 reads "No.", label32 着信日時 at
        /// x=51, label33 電話番号 at x=173 and label34 応答状態 at x=429.
        /// </summary>
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        /// <summary>
        /// [日時]テキストボックス
        /// </summary>
        private TextBox txtTime30;
        /// <summary>
        /// Time column boxes for rows 29 down to 1, all at x=305. Row n sits at y = 35 + 23·(n−1),
        /// so row 30 lands at 35 + 667 = 702. InitViewControls reaches them only through their Name
        /// values, so each Name must stay "txtTime" plus a two-digit row number.
        /// </summary>
        private TextBox txtTime29;
        private TextBox txtTime28;
        private TextBox txtTime27;
        private TextBox txtTime26;
        private TextBox txtTime25;
        private TextBox txtTime24;
        private TextBox txtTime23;
        private TextBox txtTime22;
        private TextBox txtTime21;
        private TextBox txtTime20;
        private TextBox txtTime19;
        private TextBox txtTime18;
        private TextBox txtTime17;
        private TextBox txtTime16;
        /// <summary>
        /// Header label for the 日時 column, at x=305 and y=12 like the other headers.
        /// </summary>
        private Label label35;
        private TextBox txtTime15;
        private TextBox txtTime14;
        private TextBox txtTime13;
        private TextBox txtTime12;
        private TextBox txtTime11;
        private TextBox txtTime10;
        private TextBox txtTime09;
        private TextBox txtTime08;
        private TextBox txtTime07;
        private TextBox txtTime06;
        private TextBox txtTime05;
        private TextBox txtTime04;
        private TextBox txtTime03;
        private TextBox txtTime02;
        private TextBox txtTime01;
        //▲ HARD-CODING BLOCK AREA ▲

        protected override void Dispose(bool disposing)
        {
            // components is only set by its null initializer in the shown code, so this branch
            // disposes nothing. The child controls are disposed through the form's own Controls
            // collection in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always call the base class so the form and its controls release their window
            // handles, whichever disposing value is passed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The 543×389 panel has AutoScroll, because rows reach y=702 and
        /// must be scrolled into view. The TabIndex values and placeholder texts set here are
        /// overwritten on Load. btnOk and btnCancel carry DialogResult values, so clicking them
        /// closes the modal dialog with OK or Cancel without any click handler. The Load event is
        /// wired to FormDlgMemory_Load.
        /// </summary>
        private void InitializeComponent()
        {
            panelContainer = new System.Windows.Forms.Panel();
            txtTime30 = new System.Windows.Forms.TextBox();
            txtTime29 = new System.Windows.Forms.TextBox();
            txtTime28 = new System.Windows.Forms.TextBox();
            txtTime27 = new System.Windows.Forms.TextBox();
            txtTime26 = new System.Windows.Forms.TextBox();
            txtTime25 = new System.Windows.Forms.TextBox();
            txtTime24 = new System.Windows.Forms.TextBox();
            txtTime23 = new System.Windows.Forms.TextBox();
            txtTime22 = new System.Windows.Forms.TextBox();
            txtTime21 = new System.Windows.Forms.TextBox();
            txtTime20 = new System.Windows.Forms.TextBox();
            txtTime19 = new System.Windows.Forms.TextBox();
            txtTime18 = new System.Windows.Forms.TextBox();
            txtTime17 = new System.Windows.Forms.TextBox();
            txtTime16 = new System.Windows.Forms.TextBox();
            label35 = new System.Windows.Forms.Label();
            txtTime15 = new System.Windows.Forms.TextBox();
            txtTime14 = new System.Windows.Forms.TextBox();
            txtTime13 = new System.Windows.Forms.TextBox();
            txtTime12 = new System.Windows.Forms.TextBox();
            txtTime11 = new System.Windows.Forms.TextBox();
            txtTime10 = new System.Windows.Forms.TextBox();
            txtTime09 = new System.Windows.Forms.TextBox();
            txtTime08 = new System.Windows.Forms.TextBox();
            txtTime07 = new System.Windows.Forms.TextBox();
            txtTime06 = new System.Windows.Forms.TextBox();
            txtTime05 = new System.Windows.Forms.TextBox();
            txtTime04 = new System.Windows.Forms.TextBox();
            txtTime03 = new System.Windows.Forms.TextBox();
            txtTime02 = new System.Windows.Forms.TextBox();
            txtTime01 = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            txtIncomingTime30 = new System.Windows.Forms.TextBox();
            cboOfUr30 = new System.Windows.Forms.ComboBox();
            cboNumber30 = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            txtIncomingTime29 = new System.Windows.Forms.TextBox();
            cboOfUr29 = new System.Windows.Forms.ComboBox();
            cboNumber29 = new System.Windows.Forms.ComboBox();
            label17 = new System.Windows.Forms.Label();
            txtIncomingTime28 = new System.Windows.Forms.TextBox();
            cboOfUr28 = new System.Windows.Forms.ComboBox();
            cboNumber28 = new System.Windows.Forms.ComboBox();
            label18 = new System.Windows.Forms.Label();
            txtIncomingTime27 = new System.Windows.Forms.TextBox();
            cboOfUr27 = new System.Windows.Forms.ComboBox();
            cboNumber27 = new System.Windows.Forms.ComboBox();
            label19 = new System.Windows.Forms.Label();
            txtIncomingTime26 = new System.Windows.Forms.TextBox();
            cboOfUr26 = new System.Windows.Forms.ComboBox();
            cboNumber26 = new System.Windows.Forms.ComboBox();
            label20 = new System.Windows.Forms.Label();
            txtIncomingTime25 = new System.Windows.Forms.TextBox();
            cboOfUr25 = new System.Windows.Forms.ComboBox();
            cboNumber25 = new System.Windows.Forms.ComboBox();
            label21 = new System.Windows.Forms.Label();
            txtIncomingTime24 = new System.Windows.Forms.TextBox();
            cboOfUr24 = new System.Windows.Forms.ComboBox();
            cboNumber24 = new System.Windows.Forms.ComboBox();
            label22 = new System.Windows.Forms.Label();
            txtIncomingTime23 = new System.Windows.Forms.TextBox();
            cboOfUr23 = new System.Windows.Forms.ComboBox();
            cboNumber23 = new System.Windows.Forms.ComboBox();
            label23 = new System.Windows.Forms.Label();
            txtIncomingTime22 = new System.Windows.Forms.TextBox();
            cboOfUr22 = new System.Windows.Forms.ComboBox();
            cboNumber22 = new System.Windows.Forms.ComboBox();
            label24 = new System.Windows.Forms.Label();
            txtIncomingTime21 = new System.Windows.Forms.TextBox();
            cboOfUr21 = new System.Windows.Forms.ComboBox();
            cboNumber21 = new System.Windows.Forms.ComboBox();
            label25 = new System.Windows.Forms.Label();
            txtIncomingTime20 = new System.Windows.Forms.TextBox();
            cboOfUr20 = new System.Windows.Forms.ComboBox();
            cboNumber20 = new System.Windows.Forms.ComboBox();
            label26 = new System.Windows.Forms.Label();
            txtIncomingTime19 = new System.Windows.Forms.TextBox();
            cboOfUr19 = new System.Windows.Forms.ComboBox();
            cboNumber19 = new System.Windows.Forms.ComboBox();
            label27 = new System.Windows.Forms.Label();
            txtIncomingTime18 = new System.Windows.Forms.TextBox();
            cboOfUr18 = new System.Windows.Forms.ComboBox();
            cboNumber18 = new System.Windows.Forms.ComboBox();
            label28 = new System.Windows.Forms.Label();
            txtIncomingTime17 = new System.Windows.Forms.TextBox();
            cboOfUr17 = new System.Windows.Forms.ComboBox();
            cboNumber17 = new System.Windows.Forms.ComboBox();
            label29 = new System.Windows.Forms.Label();
            txtIncomingTime16 = new System.Windows.Forms.TextBox();
            cboOfUr16 = new System.Windows.Forms.ComboBox();
            cboNumber16 = new System.Windows.Forms.ComboBox();
            label30 = new System.Windows.Forms.Label();
            txtIncomingTime15 = new System.Windows.Forms.TextBox();
            cboOfUr15 = new System.Windows.Forms.ComboBox();
            cboNumber15 = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            txtIncomingTime14 = new System.Windows.Forms.TextBox();
            cboOfUr14 = new System.Windows.Forms.ComboBox();
            cboNumber14 = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            txtIncomingTime13 = new System.Windows.Forms.TextBox();
            cboOfUr13 = new System.Windows.Forms.ComboBox();
            cboNumber13 = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            txtIncomingTime12 = new System.Windows.Forms.TextBox();
            cboOfUr12 = new System.Windows.Forms.ComboBox();
            cboNumber12 = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            txtIncomingTime11 = new System.Windows.Forms.TextBox();
            cboOfUr11 = new System.Windows.Forms.ComboBox();
            cboNumber11 = new System.Windows.Forms.ComboBox();
            label14 = new System.Windows.Forms.Label();
            txtIncomingTime10 = new System.Windows.Forms.TextBox();
            cboOfUr10 = new System.Windows.Forms.ComboBox();
            cboNumber10 = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            txtIncomingTime09 = new System.Windows.Forms.TextBox();
            cboOfUr09 = new System.Windows.Forms.ComboBox();
            cboNumber09 = new System.Windows.Forms.ComboBox();
            label16 = new System.Windows.Forms.Label();
            txtIncomingTime08 = new System.Windows.Forms.TextBox();
            cboOfUr08 = new System.Windows.Forms.ComboBox();
            cboNumber08 = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            txtIncomingTime07 = new System.Windows.Forms.TextBox();
            cboOfUr07 = new System.Windows.Forms.ComboBox();
            cboNumber07 = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            txtIncomingTime06 = new System.Windows.Forms.TextBox();
            cboOfUr06 = new System.Windows.Forms.ComboBox();
            cboNumber06 = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            txtIncomingTime05 = new System.Windows.Forms.TextBox();
            cboOfUr05 = new System.Windows.Forms.ComboBox();
            cboNumber05 = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            txtIncomingTime04 = new System.Windows.Forms.TextBox();
            cboOfUr04 = new System.Windows.Forms.ComboBox();
            cboNumber04 = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            txtIncomingTime03 = new System.Windows.Forms.TextBox();
            cboOfUr03 = new System.Windows.Forms.ComboBox();
            cboNumber03 = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            txtIncomingTime02 = new System.Windows.Forms.TextBox();
            cboOfUr02 = new System.Windows.Forms.ComboBox();
            cboNumber02 = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            txtIncomingTime01 = new System.Windows.Forms.TextBox();
            cboOfUr01 = new System.Windows.Forms.ComboBox();
            cboNumber01 = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            panelContainer.AutoScroll = true;
            panelContainer.AutoScrollMargin = new System.Drawing.Size(0, 20);
            panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelContainer.Controls.Add(txtTime30);
            panelContainer.Controls.Add(txtTime29);
            panelContainer.Controls.Add(txtTime28);
            panelContainer.Controls.Add(txtTime27);
            panelContainer.Controls.Add(txtTime26);
            panelContainer.Controls.Add(txtTime25);
            panelContainer.Controls.Add(txtTime24);
            panelContainer.Controls.Add(txtTime23);
            panelContainer.Controls.Add(txtTime22);
            panelContainer.Controls.Add(txtTime21);
            panelContainer.Controls.Add(txtTime20);
            panelContainer.Controls.Add(txtTime19);
            panelContainer.Controls.Add(txtTime18);
            panelContainer.Controls.Add(txtTime17);
            panelContainer.Controls.Add(txtTime16);
            panelContainer.Controls.Add(label35);
            panelContainer.Controls.Add(txtTime15);
            panelContainer.Controls.Add(txtTime14);
            panelContainer.Controls.Add(txtTime13);
            panelContainer.Controls.Add(txtTime12);
            panelContainer.Controls.Add(txtTime11);
            panelContainer.Controls.Add(txtTime10);
            panelContainer.Controls.Add(txtTime09);
            panelContainer.Controls.Add(txtTime08);
            panelContainer.Controls.Add(txtTime07);
            panelContainer.Controls.Add(txtTime06);
            panelContainer.Controls.Add(txtTime05);
            panelContainer.Controls.Add(txtTime04);
            panelContainer.Controls.Add(txtTime03);
            panelContainer.Controls.Add(txtTime02);
            panelContainer.Controls.Add(txtTime01);
            panelContainer.Controls.Add(label34);
            panelContainer.Controls.Add(label33);
            panelContainer.Controls.Add(label32);
            panelContainer.Controls.Add(label31);
            panelContainer.Controls.Add(txtIncomingTime30);
            panelContainer.Controls.Add(cboOfUr30);
            panelContainer.Controls.Add(cboNumber30);
            panelContainer.Controls.Add(label9);
            panelContainer.Controls.Add(txtIncomingTime29);
            panelContainer.Controls.Add(cboOfUr29);
            panelContainer.Controls.Add(cboNumber29);
            panelContainer.Controls.Add(label17);
            panelContainer.Controls.Add(txtIncomingTime28);
            panelContainer.Controls.Add(cboOfUr28);
            panelContainer.Controls.Add(cboNumber28);
            panelContainer.Controls.Add(label18);
            panelContainer.Controls.Add(txtIncomingTime27);
            panelContainer.Controls.Add(cboOfUr27);
            panelContainer.Controls.Add(cboNumber27);
            panelContainer.Controls.Add(label19);
            panelContainer.Controls.Add(txtIncomingTime26);
            panelContainer.Controls.Add(cboOfUr26);
            panelContainer.Controls.Add(cboNumber26);
            panelContainer.Controls.Add(label20);
            panelContainer.Controls.Add(txtIncomingTime25);
            panelContainer.Controls.Add(cboOfUr25);
            panelContainer.Controls.Add(cboNumber25);
            panelContainer.Controls.Add(label21);
            panelContainer.Controls.Add(txtIncomingTime24);
            panelContainer.Controls.Add(cboOfUr24);
            panelContainer.Controls.Add(cboNumber24);
            panelContainer.Controls.Add(label22);
            panelContainer.Controls.Add(txtIncomingTime23);
            panelContainer.Controls.Add(cboOfUr23);
            panelContainer.Controls.Add(cboNumber23);
            panelContainer.Controls.Add(label23);
            panelContainer.Controls.Add(txtIncomingTime22);
            panelContainer.Controls.Add(cboOfUr22);
            panelContainer.Controls.Add(cboNumber22);
            panelContainer.Controls.Add(label24);
            panelContainer.Controls.Add(txtIncomingTime21);
            panelContainer.Controls.Add(cboOfUr21);
            panelContainer.Controls.Add(cboNumber21);
            panelContainer.Controls.Add(label25);
            panelContainer.Controls.Add(txtIncomingTime20);
            panelContainer.Controls.Add(cboOfUr20);
            panelContainer.Controls.Add(cboNumber20);
            panelContainer.Controls.Add(label26);
            panelContainer.Controls.Add(txtIncomingTime19);
            panelContainer.Controls.Add(cboOfUr19);
            panelContainer.Controls.Add(cboNumber19);
            panelContainer.Controls.Add(label27);
            panelContainer.Controls.Add(txtIncomingTime18);
            panelContainer.Controls.Add(cboOfUr18);
            panelContainer.Controls.Add(cboNumber18);
            panelContainer.Controls.Add(label28);
            panelContainer.Controls.Add(txtIncomingTime17);
            panelContainer.Controls.Add(cboOfUr17);
            panelContainer.Controls.Add(cboNumber17);
            panelContainer.Controls.Add(label29);
            panelContainer.Controls.Add(txtIncomingTime16);
            panelContainer.Controls.Add(cboOfUr16);
            panelContainer.Controls.Add(cboNumber16);
            panelContainer.Controls.Add(label30);
            panelContainer.Controls.Add(txtIncomingTime15);
            panelContainer.Controls.Add(cboOfUr15);
            panelContainer.Controls.Add(cboNumber15);
            panelContainer.Controls.Add(label10);
            panelContainer.Controls.Add(txtIncomingTime14);
            panelContainer.Controls.Add(cboOfUr14);
            panelContainer.Controls.Add(cboNumber14);
            panelContainer.Controls.Add(label11);
            panelContainer.Controls.Add(txtIncomingTime13);
            panelContainer.Controls.Add(cboOfUr13);
            panelContainer.Controls.Add(cboNumber13);
            panelContainer.Controls.Add(label12);
            panelContainer.Controls.Add(txtIncomingTime12);
            panelContainer.Controls.Add(cboOfUr12);
            panelContainer.Controls.Add(cboNumber12);
            panelContainer.Controls.Add(label13);
            panelContainer.Controls.Add(txtIncomingTime11);
            panelContainer.Controls.Add(cboOfUr11);
            panelContainer.Controls.Add(cboNumber11);
            panelContainer.Controls.Add(label14);
            panelContainer.Controls.Add(txtIncomingTime10);
            panelContainer.Controls.Add(cboOfUr10);
            panelContainer.Controls.Add(cboNumber10);
            panelContainer.Controls.Add(label15);
            panelContainer.Controls.Add(txtIncomingTime09);
            panelContainer.Controls.Add(cboOfUr09);
            panelContainer.Controls.Add(cboNumber09);
            panelContainer.Controls.Add(label16);
            panelContainer.Controls.Add(txtIncomingTime08);
            panelContainer.Controls.Add(cboOfUr08);
            panelContainer.Controls.Add(cboNumber08);
            panelContainer.Controls.Add(label5);
            panelContainer.Controls.Add(txtIncomingTime07);
            panelContainer.Controls.Add(cboOfUr07);
            panelContainer.Controls.Add(cboNumber07);
            panelContainer.Controls.Add(label6);
            panelContainer.Controls.Add(txtIncomingTime06);
            panelContainer.Controls.Add(cboOfUr06);
            panelContainer.Controls.Add(cboNumber06);
            panelContainer.Controls.Add(label7);
            panelContainer.Controls.Add(txtIncomingTime05);
            panelContainer.Controls.Add(cboOfUr05);
            panelContainer.Controls.Add(cboNumber05);
            panelContainer.Controls.Add(label8);
            panelContainer.Controls.Add(txtIncomingTime04);
            panelContainer.Controls.Add(cboOfUr04);
            panelContainer.Controls.Add(cboNumber04);
            panelContainer.Controls.Add(label3);
            panelContainer.Controls.Add(txtIncomingTime03);
            panelContainer.Controls.Add(cboOfUr03);
            panelContainer.Controls.Add(cboNumber03);
            panelContainer.Controls.Add(label4);
            panelContainer.Controls.Add(txtIncomingTime02);
            panelContainer.Controls.Add(cboOfUr02);
            panelContainer.Controls.Add(cboNumber02);
            panelContainer.Controls.Add(label2);
            panelContainer.Controls.Add(txtIncomingTime01);
            panelContainer.Controls.Add(cboOfUr01);
            panelContainer.Controls.Add(cboNumber01);
            panelContainer.Controls.Add(label1);
            panelContainer.Location = new System.Drawing.Point(12, 12);
            panelContainer.Name = "panelContainer";
            panelContainer.Size = new System.Drawing.Size(543, 389);
            panelContainer.TabIndex = 0;
            // 
            // txtTime30
            // 
            txtTime30.Location = new System.Drawing.Point(305, 702);
            txtTime30.Name = "txtTime30";
            txtTime30.Size = new System.Drawing.Size(118, 19);
            txtTime30.TabIndex = 154;
            txtTime30.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime29
            // 
            txtTime29.Location = new System.Drawing.Point(305, 679);
            txtTime29.Name = "txtTime29";
            txtTime29.Size = new System.Drawing.Size(118, 19);
            txtTime29.TabIndex = 153;
            txtTime29.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime28
            // 
            txtTime28.Location = new System.Drawing.Point(305, 656);
            txtTime28.Name = "txtTime28";
            txtTime28.Size = new System.Drawing.Size(118, 19);
            txtTime28.TabIndex = 152;
            txtTime28.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime27
            // 
            txtTime27.Location = new System.Drawing.Point(305, 633);
            txtTime27.Name = "txtTime27";
            txtTime27.Size = new System.Drawing.Size(118, 19);
            txtTime27.TabIndex = 151;
            txtTime27.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime26
            // 
            txtTime26.Location = new System.Drawing.Point(305, 610);
            txtTime26.Name = "txtTime26";
            txtTime26.Size = new System.Drawing.Size(118, 19);
            txtTime26.TabIndex = 150;
            txtTime26.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime25
            // 
            txtTime25.Location = new System.Drawing.Point(305, 587);
            txtTime25.Name = "txtTime25";
            txtTime25.Size = new System.Drawing.Size(118, 19);
            txtTime25.TabIndex = 149;
            txtTime25.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime24
            // 
            txtTime24.Location = new System.Drawing.Point(305, 564);
            txtTime24.Name = "txtTime24";
            txtTime24.Size = new System.Drawing.Size(118, 19);
            txtTime24.TabIndex = 148;
            txtTime24.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime23
            // 
            txtTime23.Location = new System.Drawing.Point(305, 541);
            txtTime23.Name = "txtTime23";
            txtTime23.Size = new System.Drawing.Size(118, 19);
            txtTime23.TabIndex = 147;
            txtTime23.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime22
            // 
            txtTime22.Location = new System.Drawing.Point(305, 518);
            txtTime22.Name = "txtTime22";
            txtTime22.Size = new System.Drawing.Size(118, 19);
            txtTime22.TabIndex = 146;
            txtTime22.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime21
            // 
            txtTime21.Location = new System.Drawing.Point(305, 495);
            txtTime21.Name = "txtTime21";
            txtTime21.Size = new System.Drawing.Size(118, 19);
            txtTime21.TabIndex = 145;
            txtTime21.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime20
            // 
            txtTime20.Location = new System.Drawing.Point(305, 472);
            txtTime20.Name = "txtTime20";
            txtTime20.Size = new System.Drawing.Size(118, 19);
            txtTime20.TabIndex = 144;
            txtTime20.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime19
            // 
            txtTime19.Location = new System.Drawing.Point(305, 449);
            txtTime19.Name = "txtTime19";
            txtTime19.Size = new System.Drawing.Size(118, 19);
            txtTime19.TabIndex = 143;
            txtTime19.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime18
            // 
            txtTime18.Location = new System.Drawing.Point(305, 426);
            txtTime18.Name = "txtTime18";
            txtTime18.Size = new System.Drawing.Size(118, 19);
            txtTime18.TabIndex = 142;
            txtTime18.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime17
            // 
            txtTime17.Location = new System.Drawing.Point(305, 403);
            txtTime17.Name = "txtTime17";
            txtTime17.Size = new System.Drawing.Size(118, 19);
            txtTime17.TabIndex = 141;
            txtTime17.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime16
            // 
            txtTime16.Location = new System.Drawing.Point(305, 380);
            txtTime16.Name = "txtTime16";
            txtTime16.Size = new System.Drawing.Size(118, 19);
            txtTime16.TabIndex = 140;
            txtTime16.Text = "XXXX/XX/XX YY:YY";
            // 
            // label35
            // 
            label35.BackColor = System.Drawing.Color.Gray;
            label35.ForeColor = System.Drawing.Color.White;
            label35.Location = new System.Drawing.Point(305, 12);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(118, 19);
            label35.TabIndex = 139;
            label35.Text = "日時";
            label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime15
            // 
            txtTime15.Location = new System.Drawing.Point(305, 357);
            txtTime15.Name = "txtTime15";
            txtTime15.Size = new System.Drawing.Size(118, 19);
            txtTime15.TabIndex = 138;
            txtTime15.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime14
            // 
            txtTime14.Location = new System.Drawing.Point(305, 334);
            txtTime14.Name = "txtTime14";
            txtTime14.Size = new System.Drawing.Size(118, 19);
            txtTime14.TabIndex = 137;
            txtTime14.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime13
            // 
            txtTime13.Location = new System.Drawing.Point(305, 311);
            txtTime13.Name = "txtTime13";
            txtTime13.Size = new System.Drawing.Size(118, 19);
            txtTime13.TabIndex = 136;
            txtTime13.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime12
            // 
            txtTime12.Location = new System.Drawing.Point(305, 288);
            txtTime12.Name = "txtTime12";
            txtTime12.Size = new System.Drawing.Size(118, 19);
            txtTime12.TabIndex = 135;
            txtTime12.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime11
            // 
            txtTime11.Location = new System.Drawing.Point(305, 265);
            txtTime11.Name = "txtTime11";
            txtTime11.Size = new System.Drawing.Size(118, 19);
            txtTime11.TabIndex = 134;
            txtTime11.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime10
            // 
            txtTime10.Location = new System.Drawing.Point(305, 242);
            txtTime10.Name = "txtTime10";
            txtTime10.Size = new System.Drawing.Size(118, 19);
            txtTime10.TabIndex = 133;
            txtTime10.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime09
            // 
            txtTime09.Location = new System.Drawing.Point(305, 219);
            txtTime09.Name = "txtTime09";
            txtTime09.Size = new System.Drawing.Size(118, 19);
            txtTime09.TabIndex = 132;
            txtTime09.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime08
            // 
            txtTime08.Location = new System.Drawing.Point(305, 196);
            txtTime08.Name = "txtTime08";
            txtTime08.Size = new System.Drawing.Size(118, 19);
            txtTime08.TabIndex = 131;
            txtTime08.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime07
            // 
            txtTime07.Location = new System.Drawing.Point(305, 173);
            txtTime07.Name = "txtTime07";
            txtTime07.Size = new System.Drawing.Size(118, 19);
            txtTime07.TabIndex = 130;
            txtTime07.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime06
            // 
            txtTime06.Location = new System.Drawing.Point(305, 150);
            txtTime06.Name = "txtTime06";
            txtTime06.Size = new System.Drawing.Size(118, 19);
            txtTime06.TabIndex = 129;
            txtTime06.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime05
            // 
            txtTime05.Location = new System.Drawing.Point(305, 127);
            txtTime05.Name = "txtTime05";
            txtTime05.Size = new System.Drawing.Size(118, 19);
            txtTime05.TabIndex = 128;
            txtTime05.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime04
            // 
            txtTime04.Location = new System.Drawing.Point(305, 104);
            txtTime04.Name = "txtTime04";
            txtTime04.Size = new System.Drawing.Size(118, 19);
            txtTime04.TabIndex = 127;
            txtTime04.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime03
            // 
            txtTime03.Location = new System.Drawing.Point(305, 81);
            txtTime03.Name = "txtTime03";
            txtTime03.Size = new System.Drawing.Size(118, 19);
            txtTime03.TabIndex = 126;
            txtTime03.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime02
            // 
            txtTime02.Location = new System.Drawing.Point(305, 58);
            txtTime02.Name = "txtTime02";
            txtTime02.Size = new System.Drawing.Size(118, 19);
            txtTime02.TabIndex = 125;
            txtTime02.Text = "XXXX/XX/XX YY:YY";
            // 
            // txtTime01
            // 
            txtTime01.Location = new System.Drawing.Point(305, 35);
            txtTime01.Name = "txtTime01";
            txtTime01.Size = new System.Drawing.Size(118, 19);
            txtTime01.TabIndex = 12;
            txtTime01.Text = "XXXX/XX/XX YY:YY";
            // 
            // label34
            // 
            label34.BackColor = System.Drawing.Color.Gray;
            label34.ForeColor = System.Drawing.Color.White;
            label34.Location = new System.Drawing.Point(429, 12);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(80, 19);
            label34.TabIndex = 123;
            label34.Text = "応答状態";
            label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.Gray;
            label33.ForeColor = System.Drawing.Color.White;
            label33.Location = new System.Drawing.Point(173, 12);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(126, 19);
            label33.TabIndex = 122;
            label33.Text = "電話番号";
            label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            label32.BackColor = System.Drawing.Color.Gray;
            label32.ForeColor = System.Drawing.Color.White;
            label32.Location = new System.Drawing.Point(51, 12);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(118, 19);
            label32.TabIndex = 121;
            label32.Text = "着信日時";
            label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            label31.BackColor = System.Drawing.Color.Gray;
            label31.ForeColor = System.Drawing.Color.White;
            label31.Location = new System.Drawing.Point(15, 12);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(30, 19);
            label31.TabIndex = 120;
            label31.Text = "No.";
            label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime30
            // 
            txtIncomingTime30.Location = new System.Drawing.Point(51, 702);
            txtIncomingTime30.Name = "txtIncomingTime30";
            txtIncomingTime30.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime30.TabIndex = 119;
            txtIncomingTime30.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr30
            // 
            cboOfUr30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr30.FormattingEnabled = true;
            cboOfUr30.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr30.Location = new System.Drawing.Point(429, 702);
            cboOfUr30.Name = "cboOfUr30";
            cboOfUr30.Size = new System.Drawing.Size(80, 20);
            cboOfUr30.TabIndex = 118;
            // 
            // cboNumber30
            // 
            cboNumber30.FormattingEnabled = true;
            cboNumber30.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber30.Location = new System.Drawing.Point(175, 702);
            cboNumber30.Name = "cboNumber30";
            cboNumber30.Size = new System.Drawing.Size(124, 20);
            cboNumber30.TabIndex = 117;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.Gray;
            label9.ForeColor = System.Drawing.Color.White;
            label9.Location = new System.Drawing.Point(15, 702);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(30, 19);
            label9.TabIndex = 116;
            label9.Text = "30";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime29
            // 
            txtIncomingTime29.Location = new System.Drawing.Point(51, 679);
            txtIncomingTime29.Name = "txtIncomingTime29";
            txtIncomingTime29.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime29.TabIndex = 115;
            txtIncomingTime29.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr29
            // 
            cboOfUr29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr29.FormattingEnabled = true;
            cboOfUr29.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr29.Location = new System.Drawing.Point(429, 679);
            cboOfUr29.Name = "cboOfUr29";
            cboOfUr29.Size = new System.Drawing.Size(80, 20);
            cboOfUr29.TabIndex = 114;
            // 
            // cboNumber29
            // 
            cboNumber29.FormattingEnabled = true;
            cboNumber29.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber29.Location = new System.Drawing.Point(175, 679);
            cboNumber29.Name = "cboNumber29";
            cboNumber29.Size = new System.Drawing.Size(124, 20);
            cboNumber29.TabIndex = 113;
            // 
            // label17
            // 
            label17.BackColor = System.Drawing.Color.Gray;
            label17.ForeColor = System.Drawing.Color.White;
            label17.Location = new System.Drawing.Point(15, 679);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(30, 19);
            label17.TabIndex = 112;
            label17.Text = "29";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime28
            // 
            txtIncomingTime28.Location = new System.Drawing.Point(51, 656);
            txtIncomingTime28.Name = "txtIncomingTime28";
            txtIncomingTime28.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime28.TabIndex = 111;
            txtIncomingTime28.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr28
            // 
            cboOfUr28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr28.FormattingEnabled = true;
            cboOfUr28.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr28.Location = new System.Drawing.Point(429, 656);
            cboOfUr28.Name = "cboOfUr28";
            cboOfUr28.Size = new System.Drawing.Size(80, 20);
            cboOfUr28.TabIndex = 110;
            // 
            // cboNumber28
            // 
            cboNumber28.FormattingEnabled = true;
            cboNumber28.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber28.Location = new System.Drawing.Point(175, 656);
            cboNumber28.Name = "cboNumber28";
            cboNumber28.Size = new System.Drawing.Size(124, 20);
            cboNumber28.TabIndex = 109;
            // 
            // label18
            // 
            label18.BackColor = System.Drawing.Color.Gray;
            label18.ForeColor = System.Drawing.Color.White;
            label18.Location = new System.Drawing.Point(15, 656);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(30, 19);
            label18.TabIndex = 108;
            label18.Text = "28";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime27
            // 
            txtIncomingTime27.Location = new System.Drawing.Point(51, 633);
            txtIncomingTime27.Name = "txtIncomingTime27";
            txtIncomingTime27.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime27.TabIndex = 107;
            txtIncomingTime27.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr27
            // 
            cboOfUr27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr27.FormattingEnabled = true;
            cboOfUr27.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr27.Location = new System.Drawing.Point(429, 633);
            cboOfUr27.Name = "cboOfUr27";
            cboOfUr27.Size = new System.Drawing.Size(80, 20);
            cboOfUr27.TabIndex = 106;
            // 
            // cboNumber27
            // 
            cboNumber27.FormattingEnabled = true;
            cboNumber27.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber27.Location = new System.Drawing.Point(175, 633);
            cboNumber27.Name = "cboNumber27";
            cboNumber27.Size = new System.Drawing.Size(124, 20);
            cboNumber27.TabIndex = 105;
            // 
            // label19
            // 
            label19.BackColor = System.Drawing.Color.Gray;
            label19.ForeColor = System.Drawing.Color.White;
            label19.Location = new System.Drawing.Point(15, 633);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(30, 19);
            label19.TabIndex = 104;
            label19.Text = "27";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime26
            // 
            txtIncomingTime26.Location = new System.Drawing.Point(51, 610);
            txtIncomingTime26.Name = "txtIncomingTime26";
            txtIncomingTime26.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime26.TabIndex = 103;
            txtIncomingTime26.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr26
            // 
            cboOfUr26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr26.FormattingEnabled = true;
            cboOfUr26.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr26.Location = new System.Drawing.Point(429, 610);
            cboOfUr26.Name = "cboOfUr26";
            cboOfUr26.Size = new System.Drawing.Size(80, 20);
            cboOfUr26.TabIndex = 102;
            // 
            // cboNumber26
            // 
            cboNumber26.FormattingEnabled = true;
            cboNumber26.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber26.Location = new System.Drawing.Point(175, 610);
            cboNumber26.Name = "cboNumber26";
            cboNumber26.Size = new System.Drawing.Size(124, 20);
            cboNumber26.TabIndex = 101;
            // 
            // label20
            // 
            label20.BackColor = System.Drawing.Color.Gray;
            label20.ForeColor = System.Drawing.Color.White;
            label20.Location = new System.Drawing.Point(15, 610);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(30, 19);
            label20.TabIndex = 100;
            label20.Text = "26";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime25
            // 
            txtIncomingTime25.Location = new System.Drawing.Point(51, 587);
            txtIncomingTime25.Name = "txtIncomingTime25";
            txtIncomingTime25.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime25.TabIndex = 99;
            txtIncomingTime25.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr25
            // 
            cboOfUr25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr25.FormattingEnabled = true;
            cboOfUr25.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr25.Location = new System.Drawing.Point(429, 587);
            cboOfUr25.Name = "cboOfUr25";
            cboOfUr25.Size = new System.Drawing.Size(80, 20);
            cboOfUr25.TabIndex = 98;
            // 
            // cboNumber25
            // 
            cboNumber25.FormattingEnabled = true;
            cboNumber25.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber25.Location = new System.Drawing.Point(175, 587);
            cboNumber25.Name = "cboNumber25";
            cboNumber25.Size = new System.Drawing.Size(124, 20);
            cboNumber25.TabIndex = 97;
            // 
            // label21
            // 
            label21.BackColor = System.Drawing.Color.Gray;
            label21.ForeColor = System.Drawing.Color.White;
            label21.Location = new System.Drawing.Point(15, 587);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(30, 19);
            label21.TabIndex = 96;
            label21.Text = "25";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime24
            // 
            txtIncomingTime24.Location = new System.Drawing.Point(51, 564);
            txtIncomingTime24.Name = "txtIncomingTime24";
            txtIncomingTime24.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime24.TabIndex = 95;
            txtIncomingTime24.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr24
            // 
            cboOfUr24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr24.FormattingEnabled = true;
            cboOfUr24.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr24.Location = new System.Drawing.Point(429, 564);
            cboOfUr24.Name = "cboOfUr24";
            cboOfUr24.Size = new System.Drawing.Size(80, 20);
            cboOfUr24.TabIndex = 94;
            // 
            // cboNumber24
            // 
            cboNumber24.FormattingEnabled = true;
            cboNumber24.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber24.Location = new System.Drawing.Point(175, 564);
            cboNumber24.Name = "cboNumber24";
            cboNumber24.Size = new System.Drawing.Size(124, 20);
            cboNumber24.TabIndex = 93;
            // 
            // label22
            // 
            label22.BackColor = System.Drawing.Color.Gray;
            label22.ForeColor = System.Drawing.Color.White;
            label22.Location = new System.Drawing.Point(15, 564);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(30, 19);
            label22.TabIndex = 92;
            label22.Text = "24";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime23
            // 
            txtIncomingTime23.Location = new System.Drawing.Point(51, 541);
            txtIncomingTime23.Name = "txtIncomingTime23";
            txtIncomingTime23.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime23.TabIndex = 91;
            txtIncomingTime23.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr23
            // 
            cboOfUr23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr23.FormattingEnabled = true;
            cboOfUr23.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr23.Location = new System.Drawing.Point(429, 541);
            cboOfUr23.Name = "cboOfUr23";
            cboOfUr23.Size = new System.Drawing.Size(80, 20);
            cboOfUr23.TabIndex = 90;
            // 
            // cboNumber23
            // 
            cboNumber23.FormattingEnabled = true;
            cboNumber23.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber23.Location = new System.Drawing.Point(175, 541);
            cboNumber23.Name = "cboNumber23";
            cboNumber23.Size = new System.Drawing.Size(124, 20);
            cboNumber23.TabIndex = 89;
            // 
            // label23
            // 
            label23.BackColor = System.Drawing.Color.Gray;
            label23.ForeColor = System.Drawing.Color.White;
            label23.Location = new System.Drawing.Point(15, 541);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(30, 19);
            label23.TabIndex = 88;
            label23.Text = "23";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime22
            // 
            txtIncomingTime22.Location = new System.Drawing.Point(51, 518);
            txtIncomingTime22.Name = "txtIncomingTime22";
            txtIncomingTime22.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime22.TabIndex = 87;
            txtIncomingTime22.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr22
            // 
            cboOfUr22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr22.FormattingEnabled = true;
            cboOfUr22.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr22.Location = new System.Drawing.Point(429, 518);
            cboOfUr22.Name = "cboOfUr22";
            cboOfUr22.Size = new System.Drawing.Size(80, 20);
            cboOfUr22.TabIndex = 86;
            // 
            // cboNumber22
            // 
            cboNumber22.FormattingEnabled = true;
            cboNumber22.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber22.Location = new System.Drawing.Point(175, 518);
            cboNumber22.Name = "cboNumber22";
            cboNumber22.Size = new System.Drawing.Size(124, 20);
            cboNumber22.TabIndex = 85;
            // 
            // label24
            // 
            label24.BackColor = System.Drawing.Color.Gray;
            label24.ForeColor = System.Drawing.Color.White;
            label24.Location = new System.Drawing.Point(15, 518);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(30, 19);
            label24.TabIndex = 84;
            label24.Text = "22";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime21
            // 
            txtIncomingTime21.Location = new System.Drawing.Point(51, 495);
            txtIncomingTime21.Name = "txtIncomingTime21";
            txtIncomingTime21.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime21.TabIndex = 83;
            txtIncomingTime21.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr21
            // 
            cboOfUr21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr21.FormattingEnabled = true;
            cboOfUr21.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr21.Location = new System.Drawing.Point(429, 495);
            cboOfUr21.Name = "cboOfUr21";
            cboOfUr21.Size = new System.Drawing.Size(80, 20);
            cboOfUr21.TabIndex = 82;
            // 
            // cboNumber21
            // 
            cboNumber21.FormattingEnabled = true;
            cboNumber21.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber21.Location = new System.Drawing.Point(175, 495);
            cboNumber21.Name = "cboNumber21";
            cboNumber21.Size = new System.Drawing.Size(124, 20);
            cboNumber21.TabIndex = 81;
            // 
            // label25
            // 
            label25.BackColor = System.Drawing.Color.Gray;
            label25.ForeColor = System.Drawing.Color.White;
            label25.Location = new System.Drawing.Point(15, 495);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(30, 19);
            label25.TabIndex = 80;
            label25.Text = "21";
            label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime20
            // 
            txtIncomingTime20.Location = new System.Drawing.Point(51, 472);
            txtIncomingTime20.Name = "txtIncomingTime20";
            txtIncomingTime20.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime20.TabIndex = 79;
            txtIncomingTime20.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr20
            // 
            cboOfUr20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr20.FormattingEnabled = true;
            cboOfUr20.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr20.Location = new System.Drawing.Point(429, 472);
            cboOfUr20.Name = "cboOfUr20";
            cboOfUr20.Size = new System.Drawing.Size(80, 20);
            cboOfUr20.TabIndex = 78;
            // 
            // cboNumber20
            // 
            cboNumber20.FormattingEnabled = true;
            cboNumber20.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber20.Location = new System.Drawing.Point(175, 472);
            cboNumber20.Name = "cboNumber20";
            cboNumber20.Size = new System.Drawing.Size(124, 20);
            cboNumber20.TabIndex = 77;
            // 
            // label26
            // 
            label26.BackColor = System.Drawing.Color.Gray;
            label26.ForeColor = System.Drawing.Color.White;
            label26.Location = new System.Drawing.Point(15, 472);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(30, 19);
            label26.TabIndex = 76;
            label26.Text = "20";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime19
            // 
            txtIncomingTime19.Location = new System.Drawing.Point(51, 449);
            txtIncomingTime19.Name = "txtIncomingTime19";
            txtIncomingTime19.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime19.TabIndex = 75;
            txtIncomingTime19.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr19
            // 
            cboOfUr19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr19.FormattingEnabled = true;
            cboOfUr19.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr19.Location = new System.Drawing.Point(429, 449);
            cboOfUr19.Name = "cboOfUr19";
            cboOfUr19.Size = new System.Drawing.Size(80, 20);
            cboOfUr19.TabIndex = 74;
            // 
            // cboNumber19
            // 
            cboNumber19.FormattingEnabled = true;
            cboNumber19.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber19.Location = new System.Drawing.Point(175, 449);
            cboNumber19.Name = "cboNumber19";
            cboNumber19.Size = new System.Drawing.Size(124, 20);
            cboNumber19.TabIndex = 73;
            // 
            // label27
            // 
            label27.BackColor = System.Drawing.Color.Gray;
            label27.ForeColor = System.Drawing.Color.White;
            label27.Location = new System.Drawing.Point(15, 449);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(30, 19);
            label27.TabIndex = 72;
            label27.Text = "19";
            label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime18
            // 
            txtIncomingTime18.Location = new System.Drawing.Point(51, 426);
            txtIncomingTime18.Name = "txtIncomingTime18";
            txtIncomingTime18.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime18.TabIndex = 71;
            txtIncomingTime18.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr18
            // 
            cboOfUr18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr18.FormattingEnabled = true;
            cboOfUr18.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr18.Location = new System.Drawing.Point(429, 426);
            cboOfUr18.Name = "cboOfUr18";
            cboOfUr18.Size = new System.Drawing.Size(80, 20);
            cboOfUr18.TabIndex = 70;
            // 
            // cboNumber18
            // 
            cboNumber18.FormattingEnabled = true;
            cboNumber18.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber18.Location = new System.Drawing.Point(175, 426);
            cboNumber18.Name = "cboNumber18";
            cboNumber18.Size = new System.Drawing.Size(124, 20);
            cboNumber18.TabIndex = 69;
            // 
            // label28
            // 
            label28.BackColor = System.Drawing.Color.Gray;
            label28.ForeColor = System.Drawing.Color.White;
            label28.Location = new System.Drawing.Point(15, 426);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(30, 19);
            label28.TabIndex = 68;
            label28.Text = "18";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime17
            // 
            txtIncomingTime17.Location = new System.Drawing.Point(51, 403);
            txtIncomingTime17.Name = "txtIncomingTime17";
            txtIncomingTime17.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime17.TabIndex = 67;
            txtIncomingTime17.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr17
            // 
            cboOfUr17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr17.FormattingEnabled = true;
            cboOfUr17.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr17.Location = new System.Drawing.Point(429, 403);
            cboOfUr17.Name = "cboOfUr17";
            cboOfUr17.Size = new System.Drawing.Size(80, 20);
            cboOfUr17.TabIndex = 66;
            // 
            // cboNumber17
            // 
            cboNumber17.FormattingEnabled = true;
            cboNumber17.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber17.Location = new System.Drawing.Point(175, 403);
            cboNumber17.Name = "cboNumber17";
            cboNumber17.Size = new System.Drawing.Size(124, 20);
            cboNumber17.TabIndex = 65;
            // 
            // label29
            // 
            label29.BackColor = System.Drawing.Color.Gray;
            label29.ForeColor = System.Drawing.Color.White;
            label29.Location = new System.Drawing.Point(15, 403);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(30, 19);
            label29.TabIndex = 64;
            label29.Text = "17";
            label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime16
            // 
            txtIncomingTime16.Location = new System.Drawing.Point(51, 380);
            txtIncomingTime16.Name = "txtIncomingTime16";
            txtIncomingTime16.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime16.TabIndex = 63;
            txtIncomingTime16.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr16
            // 
            cboOfUr16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr16.FormattingEnabled = true;
            cboOfUr16.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr16.Location = new System.Drawing.Point(429, 380);
            cboOfUr16.Name = "cboOfUr16";
            cboOfUr16.Size = new System.Drawing.Size(80, 20);
            cboOfUr16.TabIndex = 62;
            // 
            // cboNumber16
            // 
            cboNumber16.FormattingEnabled = true;
            cboNumber16.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber16.Location = new System.Drawing.Point(175, 380);
            cboNumber16.Name = "cboNumber16";
            cboNumber16.Size = new System.Drawing.Size(124, 20);
            cboNumber16.TabIndex = 61;
            cboNumber16.Text = "1234567890123456";
            // 
            // label30
            // 
            label30.BackColor = System.Drawing.Color.Gray;
            label30.ForeColor = System.Drawing.Color.White;
            label30.Location = new System.Drawing.Point(15, 380);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(30, 19);
            label30.TabIndex = 60;
            label30.Text = "16";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime15
            // 
            txtIncomingTime15.Location = new System.Drawing.Point(51, 357);
            txtIncomingTime15.Name = "txtIncomingTime15";
            txtIncomingTime15.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime15.TabIndex = 59;
            txtIncomingTime15.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr15
            // 
            cboOfUr15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr15.FormattingEnabled = true;
            cboOfUr15.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr15.Location = new System.Drawing.Point(429, 357);
            cboOfUr15.Name = "cboOfUr15";
            cboOfUr15.Size = new System.Drawing.Size(80, 20);
            cboOfUr15.TabIndex = 58;
            // 
            // cboNumber15
            // 
            cboNumber15.FormattingEnabled = true;
            cboNumber15.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber15.Location = new System.Drawing.Point(175, 357);
            cboNumber15.Name = "cboNumber15";
            cboNumber15.Size = new System.Drawing.Size(124, 20);
            cboNumber15.TabIndex = 57;
            // 
            // label10
            // 
            label10.BackColor = System.Drawing.Color.Gray;
            label10.ForeColor = System.Drawing.Color.White;
            label10.Location = new System.Drawing.Point(15, 357);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(30, 19);
            label10.TabIndex = 56;
            label10.Text = "15";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime14
            // 
            txtIncomingTime14.Location = new System.Drawing.Point(51, 334);
            txtIncomingTime14.Name = "txtIncomingTime14";
            txtIncomingTime14.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime14.TabIndex = 55;
            txtIncomingTime14.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr14
            // 
            cboOfUr14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr14.FormattingEnabled = true;
            cboOfUr14.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr14.Location = new System.Drawing.Point(429, 334);
            cboOfUr14.Name = "cboOfUr14";
            cboOfUr14.Size = new System.Drawing.Size(80, 20);
            cboOfUr14.TabIndex = 54;
            // 
            // cboNumber14
            // 
            cboNumber14.FormattingEnabled = true;
            cboNumber14.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber14.Location = new System.Drawing.Point(175, 334);
            cboNumber14.Name = "cboNumber14";
            cboNumber14.Size = new System.Drawing.Size(124, 20);
            cboNumber14.TabIndex = 53;
            // 
            // label11
            // 
            label11.BackColor = System.Drawing.Color.Gray;
            label11.ForeColor = System.Drawing.Color.White;
            label11.Location = new System.Drawing.Point(15, 334);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(30, 19);
            label11.TabIndex = 52;
            label11.Text = "14";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime13
            // 
            txtIncomingTime13.Location = new System.Drawing.Point(51, 311);
            txtIncomingTime13.Name = "txtIncomingTime13";
            txtIncomingTime13.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime13.TabIndex = 51;
            txtIncomingTime13.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr13
            // 
            cboOfUr13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr13.FormattingEnabled = true;
            cboOfUr13.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr13.Location = new System.Drawing.Point(429, 311);
            cboOfUr13.Name = "cboOfUr13";
            cboOfUr13.Size = new System.Drawing.Size(80, 20);
            cboOfUr13.TabIndex = 50;
            // 
            // cboNumber13
            // 
            cboNumber13.FormattingEnabled = true;
            cboNumber13.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber13.Location = new System.Drawing.Point(175, 311);
            cboNumber13.Name = "cboNumber13";
            cboNumber13.Size = new System.Drawing.Size(124, 20);
            cboNumber13.TabIndex = 49;
            // 
            // label12
            // 
            label12.BackColor = System.Drawing.Color.Gray;
            label12.ForeColor = System.Drawing.Color.White;
            label12.Location = new System.Drawing.Point(15, 311);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(30, 19);
            label12.TabIndex = 48;
            label12.Text = "13";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime12
            // 
            txtIncomingTime12.Location = new System.Drawing.Point(51, 288);
            txtIncomingTime12.Name = "txtIncomingTime12";
            txtIncomingTime12.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime12.TabIndex = 47;
            txtIncomingTime12.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr12
            // 
            cboOfUr12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr12.FormattingEnabled = true;
            cboOfUr12.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr12.Location = new System.Drawing.Point(429, 288);
            cboOfUr12.Name = "cboOfUr12";
            cboOfUr12.Size = new System.Drawing.Size(80, 20);
            cboOfUr12.TabIndex = 46;
            // 
            // cboNumber12
            // 
            cboNumber12.FormattingEnabled = true;
            cboNumber12.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber12.Location = new System.Drawing.Point(175, 288);
            cboNumber12.Name = "cboNumber12";
            cboNumber12.Size = new System.Drawing.Size(124, 20);
            cboNumber12.TabIndex = 45;
            // 
            // label13
            // 
            label13.BackColor = System.Drawing.Color.Gray;
            label13.ForeColor = System.Drawing.Color.White;
            label13.Location = new System.Drawing.Point(15, 288);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(30, 19);
            label13.TabIndex = 44;
            label13.Text = "12";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime11
            // 
            txtIncomingTime11.Location = new System.Drawing.Point(51, 265);
            txtIncomingTime11.Name = "txtIncomingTime11";
            txtIncomingTime11.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime11.TabIndex = 43;
            txtIncomingTime11.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr11
            // 
            cboOfUr11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr11.FormattingEnabled = true;
            cboOfUr11.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr11.Location = new System.Drawing.Point(429, 265);
            cboOfUr11.Name = "cboOfUr11";
            cboOfUr11.Size = new System.Drawing.Size(80, 20);
            cboOfUr11.TabIndex = 42;
            // 
            // cboNumber11
            // 
            cboNumber11.FormattingEnabled = true;
            cboNumber11.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber11.Location = new System.Drawing.Point(175, 265);
            cboNumber11.Name = "cboNumber11";
            cboNumber11.Size = new System.Drawing.Size(124, 20);
            cboNumber11.TabIndex = 41;
            // 
            // label14
            // 
            label14.BackColor = System.Drawing.Color.Gray;
            label14.ForeColor = System.Drawing.Color.White;
            label14.Location = new System.Drawing.Point(15, 265);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(30, 19);
            label14.TabIndex = 40;
            label14.Text = "11";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime10
            // 
            txtIncomingTime10.Location = new System.Drawing.Point(51, 242);
            txtIncomingTime10.Name = "txtIncomingTime10";
            txtIncomingTime10.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime10.TabIndex = 39;
            txtIncomingTime10.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr10
            // 
            cboOfUr10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr10.FormattingEnabled = true;
            cboOfUr10.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr10.Location = new System.Drawing.Point(429, 242);
            cboOfUr10.Name = "cboOfUr10";
            cboOfUr10.Size = new System.Drawing.Size(80, 20);
            cboOfUr10.TabIndex = 38;
            // 
            // cboNumber10
            // 
            cboNumber10.FormattingEnabled = true;
            cboNumber10.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber10.Location = new System.Drawing.Point(175, 242);
            cboNumber10.Name = "cboNumber10";
            cboNumber10.Size = new System.Drawing.Size(124, 20);
            cboNumber10.TabIndex = 37;
            // 
            // label15
            // 
            label15.BackColor = System.Drawing.Color.Gray;
            label15.ForeColor = System.Drawing.Color.White;
            label15.Location = new System.Drawing.Point(15, 242);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(30, 19);
            label15.TabIndex = 36;
            label15.Text = "10";
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime09
            // 
            txtIncomingTime09.Location = new System.Drawing.Point(51, 219);
            txtIncomingTime09.Name = "txtIncomingTime09";
            txtIncomingTime09.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime09.TabIndex = 35;
            txtIncomingTime09.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr09
            // 
            cboOfUr09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr09.FormattingEnabled = true;
            cboOfUr09.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr09.Location = new System.Drawing.Point(429, 219);
            cboOfUr09.Name = "cboOfUr09";
            cboOfUr09.Size = new System.Drawing.Size(80, 20);
            cboOfUr09.TabIndex = 34;
            // 
            // cboNumber09
            // 
            cboNumber09.FormattingEnabled = true;
            cboNumber09.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber09.Location = new System.Drawing.Point(175, 219);
            cboNumber09.Name = "cboNumber09";
            cboNumber09.Size = new System.Drawing.Size(124, 20);
            cboNumber09.TabIndex = 33;
            // 
            // label16
            // 
            label16.BackColor = System.Drawing.Color.Gray;
            label16.ForeColor = System.Drawing.Color.White;
            label16.Location = new System.Drawing.Point(15, 219);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(30, 19);
            label16.TabIndex = 32;
            label16.Text = "9";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime08
            // 
            txtIncomingTime08.Location = new System.Drawing.Point(51, 196);
            txtIncomingTime08.Name = "txtIncomingTime08";
            txtIncomingTime08.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime08.TabIndex = 31;
            txtIncomingTime08.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr08
            // 
            cboOfUr08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr08.FormattingEnabled = true;
            cboOfUr08.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr08.Location = new System.Drawing.Point(429, 196);
            cboOfUr08.Name = "cboOfUr08";
            cboOfUr08.Size = new System.Drawing.Size(80, 20);
            cboOfUr08.TabIndex = 30;
            // 
            // cboNumber08
            // 
            cboNumber08.FormattingEnabled = true;
            cboNumber08.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber08.Location = new System.Drawing.Point(175, 196);
            cboNumber08.Name = "cboNumber08";
            cboNumber08.Size = new System.Drawing.Size(124, 20);
            cboNumber08.TabIndex = 29;
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.Gray;
            label5.ForeColor = System.Drawing.Color.White;
            label5.Location = new System.Drawing.Point(15, 196);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(30, 19);
            label5.TabIndex = 28;
            label5.Text = "8";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime07
            // 
            txtIncomingTime07.Location = new System.Drawing.Point(51, 173);
            txtIncomingTime07.Name = "txtIncomingTime07";
            txtIncomingTime07.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime07.TabIndex = 27;
            txtIncomingTime07.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr07
            // 
            cboOfUr07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr07.FormattingEnabled = true;
            cboOfUr07.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr07.Location = new System.Drawing.Point(429, 173);
            cboOfUr07.Name = "cboOfUr07";
            cboOfUr07.Size = new System.Drawing.Size(80, 20);
            cboOfUr07.TabIndex = 26;
            // 
            // cboNumber07
            // 
            cboNumber07.FormattingEnabled = true;
            cboNumber07.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber07.Location = new System.Drawing.Point(175, 173);
            cboNumber07.Name = "cboNumber07";
            cboNumber07.Size = new System.Drawing.Size(124, 20);
            cboNumber07.TabIndex = 25;
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.Gray;
            label6.ForeColor = System.Drawing.Color.White;
            label6.Location = new System.Drawing.Point(15, 173);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(30, 19);
            label6.TabIndex = 24;
            label6.Text = "7";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime06
            // 
            txtIncomingTime06.Location = new System.Drawing.Point(51, 150);
            txtIncomingTime06.Name = "txtIncomingTime06";
            txtIncomingTime06.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime06.TabIndex = 23;
            txtIncomingTime06.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr06
            // 
            cboOfUr06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr06.FormattingEnabled = true;
            cboOfUr06.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr06.Location = new System.Drawing.Point(429, 150);
            cboOfUr06.Name = "cboOfUr06";
            cboOfUr06.Size = new System.Drawing.Size(80, 20);
            cboOfUr06.TabIndex = 22;
            // 
            // cboNumber06
            // 
            cboNumber06.FormattingEnabled = true;
            cboNumber06.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber06.Location = new System.Drawing.Point(175, 150);
            cboNumber06.Name = "cboNumber06";
            cboNumber06.Size = new System.Drawing.Size(124, 20);
            cboNumber06.TabIndex = 21;
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.Color.Gray;
            label7.ForeColor = System.Drawing.Color.White;
            label7.Location = new System.Drawing.Point(15, 150);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(30, 19);
            label7.TabIndex = 20;
            label7.Text = "6";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime05
            // 
            txtIncomingTime05.Location = new System.Drawing.Point(51, 127);
            txtIncomingTime05.Name = "txtIncomingTime05";
            txtIncomingTime05.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime05.TabIndex = 19;
            txtIncomingTime05.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr05
            // 
            cboOfUr05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr05.FormattingEnabled = true;
            cboOfUr05.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr05.Location = new System.Drawing.Point(429, 127);
            cboOfUr05.Name = "cboOfUr05";
            cboOfUr05.Size = new System.Drawing.Size(80, 20);
            cboOfUr05.TabIndex = 18;
            // 
            // cboNumber05
            // 
            cboNumber05.FormattingEnabled = true;
            cboNumber05.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber05.Location = new System.Drawing.Point(175, 127);
            cboNumber05.Name = "cboNumber05";
            cboNumber05.Size = new System.Drawing.Size(124, 20);
            cboNumber05.TabIndex = 17;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.Gray;
            label8.ForeColor = System.Drawing.Color.White;
            label8.Location = new System.Drawing.Point(15, 127);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(30, 19);
            label8.TabIndex = 16;
            label8.Text = "5";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime04
            // 
            txtIncomingTime04.Location = new System.Drawing.Point(51, 104);
            txtIncomingTime04.Name = "txtIncomingTime04";
            txtIncomingTime04.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime04.TabIndex = 15;
            txtIncomingTime04.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr04
            // 
            cboOfUr04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr04.FormattingEnabled = true;
            cboOfUr04.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr04.Location = new System.Drawing.Point(429, 104);
            cboOfUr04.Name = "cboOfUr04";
            cboOfUr04.Size = new System.Drawing.Size(80, 20);
            cboOfUr04.TabIndex = 14;
            // 
            // cboNumber04
            // 
            cboNumber04.FormattingEnabled = true;
            cboNumber04.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber04.Location = new System.Drawing.Point(175, 104);
            cboNumber04.Name = "cboNumber04";
            cboNumber04.Size = new System.Drawing.Size(124, 20);
            cboNumber04.TabIndex = 13;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Gray;
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(15, 104);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(30, 19);
            label3.TabIndex = 12;
            label3.Text = "4";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime03
            // 
            txtIncomingTime03.Location = new System.Drawing.Point(51, 81);
            txtIncomingTime03.Name = "txtIncomingTime03";
            txtIncomingTime03.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime03.TabIndex = 11;
            txtIncomingTime03.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr03
            // 
            cboOfUr03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr03.FormattingEnabled = true;
            cboOfUr03.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr03.Location = new System.Drawing.Point(429, 81);
            cboOfUr03.Name = "cboOfUr03";
            cboOfUr03.Size = new System.Drawing.Size(80, 20);
            cboOfUr03.TabIndex = 10;
            // 
            // cboNumber03
            // 
            cboNumber03.FormattingEnabled = true;
            cboNumber03.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber03.Location = new System.Drawing.Point(175, 81);
            cboNumber03.Name = "cboNumber03";
            cboNumber03.Size = new System.Drawing.Size(124, 20);
            cboNumber03.TabIndex = 9;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Gray;
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(15, 81);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(30, 19);
            label4.TabIndex = 8;
            label4.Text = "3";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime02
            // 
            txtIncomingTime02.Location = new System.Drawing.Point(51, 58);
            txtIncomingTime02.Name = "txtIncomingTime02";
            txtIncomingTime02.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime02.TabIndex = 7;
            txtIncomingTime02.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr02
            // 
            cboOfUr02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr02.FormattingEnabled = true;
            cboOfUr02.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr02.Location = new System.Drawing.Point(429, 58);
            cboOfUr02.Name = "cboOfUr02";
            cboOfUr02.Size = new System.Drawing.Size(80, 20);
            cboOfUr02.TabIndex = 6;
            // 
            // cboNumber02
            // 
            cboNumber02.FormattingEnabled = true;
            cboNumber02.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber02.Location = new System.Drawing.Point(175, 58);
            cboNumber02.Name = "cboNumber02";
            cboNumber02.Size = new System.Drawing.Size(124, 20);
            cboNumber02.TabIndex = 5;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Gray;
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(15, 58);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(30, 19);
            label2.TabIndex = 4;
            label2.Text = "2";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIncomingTime01
            // 
            txtIncomingTime01.Location = new System.Drawing.Point(51, 35);
            txtIncomingTime01.Name = "txtIncomingTime01";
            txtIncomingTime01.Size = new System.Drawing.Size(118, 19);
            txtIncomingTime01.TabIndex = 10;
            txtIncomingTime01.Text = "XXXX/XX/XX YY:YY";
            // 
            // cboOfUr01
            // 
            cboOfUr01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOfUr01.FormattingEnabled = true;
            cboOfUr01.Items.AddRange(new object[] {
            "未応答",
            "応答"});
            cboOfUr01.Location = new System.Drawing.Point(429, 35);
            cboOfUr01.Name = "cboOfUr01";
            cboOfUr01.Size = new System.Drawing.Size(80, 20);
            cboOfUr01.TabIndex = 13;
            // 
            // cboNumber01
            // 
            cboNumber01.FormattingEnabled = true;
            cboNumber01.Items.AddRange(new object[] {
            "",
            "P",
            "O",
            "S",
            "C"});
            cboNumber01.Location = new System.Drawing.Point(175, 35);
            cboNumber01.Name = "cboNumber01";
            cboNumber01.Size = new System.Drawing.Size(124, 20);
            cboNumber01.TabIndex = 11;
            cboNumber01.Text = "1234567890123456";
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Gray;
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(15, 35);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(30, 19);
            label1.TabIndex = 0;
            label1.Text = "1";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(338, 411);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(99, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(443, 411);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(99, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormDlgMemory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 442);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOk);
            this.Controls.Add(panelContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDlgMemory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "アロハND6メモリ";
            this.Load += new System.EventHandler(this.FormDlgMemory_Load);
            panelContainer.ResumeLayout(false);
            panelContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer container, checked for null in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Ctor
        //*****************************************************************************
        // CONSTRUCTOR
        //*****************************************************************************
        public FormDlgMemory()
        {
            // Controls must exist before anything else runs, because every later method looks them
            // up by name in panelContainer.
            InitializeComponent();
            // Hooks the validation gate that can stop an OK close.
            this.FormClosing += new FormClosingEventHandler(this.FormDlgMemory_FormClosing);
        }
        #endregion

        /// <summary>
        /// ビュー作成後イベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント情報を格納した<see cref="System.EventArgs"/></param>
        private void FormDlgMemory_Load(object sender, EventArgs e)
        {
            // Runs when the form is first shown, after ShowModal has assigned m_memoryList. The
            // grid itself is filled from AppSettings.Default.MemoryList, not from that list.
            InitViewControls();
        }

        /// <summary>
        /// ビュー初期化
        /// </summary>
        private void InitViewControls()
        {
            // Tab order runs row by row, four stops per row, starting at 1. Row 1 gets 1–4 and row
            // 30 gets 117–120, replacing the designer's scattered TabIndex values.
            int iTabIndex = 1;

            // i is zero-based here and indexes MemoryList directly. The row names use i+1.
            for (int i = 0; i < 30; i++)
            {
                // Two-digit suffix that matches the designer Names: i=0 gives "01" and i=29 gives
                // "30".
                string strN = (i + 1).ToString("00");

                // Controls[string] looks a child up by its Name, and the as-cast gives null if no
                // control matches. Every prefix plus suffix must therefore exist, or the
                // assignments below throw outside the try block.
                var ctrlIncomingTime = panelContainer.Controls[FLDNAME_INCOMING_TIME + strN] as TextBox;
                var ctrlNum = panelContainer.Controls[FLDNAME_NUMBER + strN] as ComboBox;
                var ctrlTime = panelContainer.Controls[FLDNAME_TIME + strN] as TextBox;
                var ctrlOfUr = panelContainer.Controls[FLDNAME_OF_UR + strN] as ComboBox;

                // The order within a row is incoming time, number, time, response state, so Tab
                // moves left to right and then down.
                ctrlIncomingTime.TabIndex = iTabIndex++;
                // Clears the "XXXX/XX/XX YY:YY" placeholder left by the designer, so unused rows
                // show empty.
                ctrlIncomingTime.Text = "";
                ctrlNum.TabIndex = iTabIndex++;
                ctrlNum.Text = "";
                ctrlTime.TabIndex = iTabIndex++;
                ctrlTime.Text = "";
                ctrlOfUr.TabIndex = iTabIndex++;
                // -1 leaves the DropDownList with no selection. CheckFieldValues reads this as
                // "not chosen".
                ctrlOfUr.SelectedIndex = -1;

                ND6MemoryData memoryData;
                // Any exception while reading entry i is swallowed. Examples are an index past the
                // end of MemoryList, or an OfUr value outside 0–1, since SelectedIndex rejects
                // out-of-range values. The row then keeps whatever was set before the exception.
                try
                {
                    memoryData = AppSettings.Default.MemoryList[i];
                    // An entry whose IncomingTime is empty counts as an unused slot and leaves the
                    // row blank. GetFieldValues writes "" for rows whose incoming time does not
                    // parse, which matches this rule.
                    if (memoryData.IncomingTime != "")
                    {
                        ctrlIncomingTime.Text = memoryData.IncomingTime;
                        ctrlNum.Text = memoryData.Number;
                        ctrlTime.Text = memoryData.Time;
                        // OfUr is used directly as the list position: 0 selects 未応答 and 1 selects
                        // 応答.
                        ctrlOfUr.SelectedIndex = memoryData.OfUr;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// OKで閉じるときは入力をチェックし、不備があれば閉じない
        /// </summary>
        private void FormDlgMemory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation runs only when the close carries DialogResult.OK, which btnOk sets.
            // Cancel or any other close skips the checks. Setting e.Cancel keeps the dialog open
            // so the user can correct the row named in the error.
            if (this.DialogResult == DialogResult.OK && !CheckFieldValues()) e.Cancel = true;
        }

        /// <summary>
        /// エラーダイアログ表示
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        private void ShowErrorDlg(string msg)
        {
            // Blocks until the user dismisses it, so the closing handler resumes only after the
            // message has been acknowledged.
            MessageBox.Show(msg, "エラー", MessageBoxButtons.OK);
        }

        /// <summary>
        /// フィールド値チェック
        /// </summary>
        /// <returns>値に不備があったら<see cref="false"/></returns>
        private bool CheckFieldValues()
        {
            // One-based here, unlike InitViewControls, so i serves both as the name suffix and as
            // the "No." in the messages.
            for (int i = 1; i <= 30; i++)
            {
                string strN = i.ToString("00");

                var ctrlIncomingTime = panelContainer.Controls[FLDNAME_INCOMING_TIME + strN] as TextBox;
                var ctrlNum = panelContainer.Controls[FLDNAME_NUMBER + strN] as ComboBox;
                var ctrlTime = panelContainer.Controls[FLDNAME_TIME + strN] as TextBox;
                var ctrlOfUr = panelContainer.Controls[FLDNAME_OF_UR + strN] as ComboBox;

                // Only rows with a non-blank number are checked. A row with an empty number passes
                // however its other fields are filled.
                if (ctrlNum.Text.Trim() != "")
                {
                    // Checks run in a fixed order: incoming time present, incoming time parseable,
                    // time present, state chosen. The first failing check in the lowest-numbered
                    // row produces the only message, and the method returns straight away.
                    if (ctrlIncomingTime.Text.Trim() == "")
                    {
                        // For row 7 the message reads "No.7 の着信日時を入力して下さい。", since {0} is the
                        // plain row number without the zero padding used in names.
                        var msg = string.Format("No.{0} の着信日時を入力して下さい。", i);
                        ShowErrorDlg(msg);
                        return false;
                    }

                    DateTime dt;
                    // TryParse uses the current culture's date formats. Text it cannot read, such
                    // as the designer placeholder, is rejected here.
                    if (!DateTime.TryParse(ctrlIncomingTime.Text.Trim(), out dt))
                    {
                        var msg = string.Format("No.{0} の着信日時を確認して下さい。", i);
                        ShowErrorDlg(msg);
                        return false;
                    }

                    // The time field is only required to be non-blank here; it is not parsed.
                    if (ctrlTime.Text.Trim() == "")
                    {
                        var msg = string.Format("No.{0} の日時を入力して下さい。", i);
                        ShowErrorDlg(msg);
                        return false;
                    }

                    // The drop-down cannot hold typed text, so -1 is the only "nothing chosen"
                    // state.
                    if (ctrlOfUr.SelectedIndex == -1)
                    {
                        var msg = string.Format("No.{0} の応答状態を確認して下さい。", i);
                        ShowErrorDlg(msg);
                        return false;
                    }
                }
            }
            // Reached only when every row with a number has passed all four checks.
            return true;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        private void GetFieldValues()
        {
            // Writes all thirty rows, including blank ones, so m_memoryList must hold at least 30
            // entries or indexing i-1 throws.
            for (int i = 1; i <= 30; i++)
            {
                string strN = i.ToString("00");

                var ctrlIncomingTime = panelContainer.Controls[FLDNAME_INCOMING_TIME + strN] as TextBox;
                var ctrlNum = panelContainer.Controls[FLDNAME_NUMBER + strN] as ComboBox;
                var ctrlTime = panelContainer.Controls[FLDNAME_TIME + strN] as TextBox;
                var ctrlOfUr = panelContainer.Controls[FLDNAME_OF_UR + strN] as ComboBox;

                // Row i maps to list index i-1, so row 1 is entry 0. The properties below are
                // assigned on the entry fetched here.
                var data = m_memoryList[i - 1];
                DateTime dt;

                // The incoming time is rewritten as "yyyy/MM/dd HH:mm", so a single-digit month or
                // hour gains a leading zero. The "/" in this custom format is replaced by the
                // current culture's date separator. Unparseable or blank text becomes "", which
                // Load treats as an empty slot.
                if (DateTime.TryParse(ctrlIncomingTime.Text.Trim(), out dt))
                    data.IncomingTime = dt.ToString("yyyy/MM/dd HH:mm");
                else
                    data.IncomingTime = "";
                // The number is stored trimmed, whether it was typed or picked from the combo
                // list.
                data.Number = ctrlNum.Text.Trim();
                // Time has no else branch: when the text does not parse, data.Time keeps the value
                // it had before.
                if (DateTime.TryParse(ctrlTime.Text.Trim(), out dt))
                    data.Time = dt.ToString("yyyy/MM/dd HH:mm");
                // Stores the list position as-is, so -1 is saved for a row with no state chosen.
                data.OfUr = ctrlOfUr.SelectedIndex;
            }
        }

        /// <summary>
        /// 表示モーダル
        /// </summary>
        /// <param name="memoryList">着信メモリのリスト</param>
        /// <returns>表示完了したら<see cref="true"/></returns>
        public static bool ShowModal(List<ND6MemoryData> memoryList)
        {
            // The using block disposes the form after GetFieldValues has run. The controls are
            // still readable after ShowDialog returns, because a closed modal form is only hidden.
            using (FormDlgMemory dlgMemory = new FormDlgMemory())
            {
                // Must be set before ShowDialog, because GetFieldValues reads it after the dialog
                // closes.
                dlgMemory.m_memoryList = memoryList;

                // Any result other than OK returns false and leaves the list untouched. An OK
                // result is only reached once CheckFieldValues has passed.
                if (dlgMemory.ShowDialog() != DialogResult.OK)
                    return false;
                // Copies the validated grid back into the caller's list entries.
                dlgMemory.GetFieldValues();
            }
            // True means the user confirmed with OK and the rows were written back.
            return true;
        }

        /// <summary>
        /// ダイアログのデータリスト
        /// </summary>
        private List<ND6MemoryData> m_memoryList;
    }
}
