/*
 * Provides a modal dialog for editing a list of up to 30 phone-number entries, with one text box
 * per entry. The static ShowEdit creates the form, places it at the saved position, fills the
 * boxes and shows it; it returns true with the 30 box values only when the dialog ends with OK.
 * The same form serves two modes: block mode keeps the designer's title and hint, and the other
 * mode replaces them. On Load, the designer bounds of the controls are recorded so
 * RearrangeControls can scale every control from those originals. Key presses are limited to
 * digits and P, O, C, S, and import and export move the entries to and from a text file with one
 * entry per line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;

using LormetixHA = HelloAloha3.Common;

namespace HelloAloha3 {
    /// <summary>
    /// "指定番号着信許可薄"と"着信拒否番号リスト"の編集GUI
    /// </summary>
    public class FormBlocNumbNumberListEdit
        :HelloAloha2BaseForm{
        private static readonly ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// フォームを編集フォームを表示する
        /// </summary>
        /// <param name="initNumberList">編集フォームを表示する際、編集フォームの入力フィールドに表示したい値</param>
        /// <param name="editedNumberList"></param>
        /// <returns>"アロハ着信許可のOK"ボタンを押されたかどうか。Cancelボタンが押されるか、窓を閉じるならfalseを返却。OKボタンが押されるならtrue</returns>
        public static bool ShowEdit(
            List<string> initNumberList,
            out List<string> editedNumberList,
            bool isBlockMode) {
            FormBlocNumbNumberListEdit f = new FormBlocNumbNumberListEdit();
            Rectangle bounds = WindowsPosSize.FormBlocNumbNumberListEdit;
            // An all-zero rectangle is treated as no saved position, and the form opens at the
            // screen origin; only the location is restored, never the size.
            if (bounds.X == 0 && bounds.Y == 0 && bounds.Width == 0 && bounds.Height == 0)
            {
                f.Location = new Point(0, 0);
            }
            else if ( bounds.X < -100 || bounds.Y < -100 )
            {   // 移動しようとした先のx/yポジションが -100未満の場合は移動しない
                f.Location = new Point(0, 0);
            }
            else
            {
                f.Location = bounds.Location;
            }
            // This runs before ShowDialog and so before Load; the boxes already exist because the
            // constructor ran InitializeComponent. This call also attaches the key filter and
            // fills m_txtBlocNumberXXList, so a form shown without it has neither.
            f.InitFieldValues(initNumberList, isBlockMode);
            if (f.ShowDialog() == DialogResult.OK) {
                // OKボタンを押された。
                editedNumberList = f.GetFieldValues();
                // Bounds are saved on both the OK and the cancel path, so the next open reuses the
                // last position either way. A form shown with ShowDialog is not disposed on close,
                // hence the explicit Dispose.
                WindowsPosSize.FormBlocNumbNumberListEdit = f.Bounds;
                f.Dispose();
                return true;
            }
            else {
                // OKボタンを押されていない。
                editedNumberList = initNumberList;  // 出力引数もセットしておく。
                WindowsPosSize.FormBlocNumbNumberListEdit = f.Bounds;
                f.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Holds each recorded control's designer bounds; entries are set by indexer, so recording
        /// a control again overwrites rather than throws.
        /// </summary>
        public class LayoutInfo{
            public Dictionary<Control, Rectangle> BoundsItems = new Dictionary<Control,Rectangle>();
        }
        private LayoutInfo m_layoutInfo = new LayoutInfo();
        /// <summary>
        /// Boxes 01 to 30 in order, so index i is box i+1; null until InitFieldValues runs.
        /// </summary>
        private List<TextBox> m_txtBlocNumberXXList;
        private System.ComponentModel.IContainer components = null;

        public FormBlocNumbNumberListEdit() {
            InitializeComponent();
        }

        #region フォーム全体に関わるイベント

        private void FormBlocNumbNumberListEdit_Load(object sender, EventArgs e) {
            InitLayoutInfo();
            InitViewControls();
        }

        #endregion

        #region レイアウト制御

        /// <summary>
        /// Must run before RearrangeControls, which reads panelMenuContainer from the dictionary
        /// and would throw KeyNotFoundException if it were missing. Only direct children of
        /// panelContentContainer are recorded, so lblHint inside panelHint is not.
        /// </summary>
        private void InitLayoutInfo() {
            m_layoutInfo.BoundsItems[panelMenuContainer] = panelMenuContainer.Bounds;
            m_layoutInfo.BoundsItems[btnImport] = btnImport.Bounds;
            m_layoutInfo.BoundsItems[btnExport] = btnExport.Bounds;
            m_layoutInfo.BoundsItems[btnOk] = btnOk.Bounds;
            m_layoutInfo.BoundsItems[btnCancel] = btnCancel.Bounds;
            foreach (Control container in panelContentContainer.Controls)
            {
                m_layoutInfo.BoundsItems[container] = container.Bounds;
                // A single-line TextBox with AutoSize sizes its height from the font; turning it
                // off keeps the scaled height set later.
                if (container is TextBox) ((TextBox)container).AutoSize = false;
            }
        }

        /// <summary>
        /// Each font size has a magnification equal to its point size over 9, and the default is
        /// 1.0 at 9 pt. Example at the middle size (16/9): txtBlocNumber01 at (52,102,126,19)
        /// becomes (92,181,224,33), each value truncated.
        /// </summary>
        protected override void RearrangeControls()
        {
            double magnification = 1.0;
            int fontSize = 9;
            if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeSmall)
            {
                magnification = 4 / 3d;
                fontSize = 12;
            }
            else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeMiddle)
            {
                magnification = 16 / 9d;
                fontSize = 16;
            }
            else if (CurrentDispFontSize == AppData.Const.DisplayFontSize.FontSizeLarge)
            {
                magnification = 20 / 9d;
                fontSize = 20;
            }
            int gapBetweenFrameLabelRight = (int)(10 * magnification);
            int gapBetweenFrameLabelBottom = (int)(10 * magnification);

            int currentMenuContainerHeight = m_layoutInfo.BoundsItems[panelMenuContainer].Height;
            panelMenuContainer.Height = (int)(currentMenuContainerHeight * magnification);

            // Scaling always starts from the recorded originals, so repeated calls do not
            // compound.
            foreach (var pair in m_layoutInfo.BoundsItems)
            {
                Control control = pair.Key;
                Rectangle orgRect = pair.Value;
                // position and size
                control.Bounds = new Rectangle(
                    (int)(orgRect.Left * magnification),
                    (int)(orgRect.Top * magnification),
                    (int)(orgRect.Width * magnification),
                    (int)(orgRect.Height * magnification));
                // font
                control.Font = new Font(control.Font.FontFamily, fontSize);
            }
            // lblHint is not in the dictionary, so its font is set on its own; it is docked to
            // fill panelHint, which is scaled.
            lblHint.Font = new Font(lblHint.Font.FontFamily, fontSize);
            // 横幅を必要なだけ広げる
            this.Width = lblBlocNumberPhone_3.Right + gapBetweenFrameLabelRight * 2;
            // 高さを必要なだけ広げる
            this.Height =
                txtBlocNumber30.Bottom +
                panelTitleContainer.Height +
                panelMenuContainer.Height +
                gapBetweenFrameLabelBottom + 40;
        }

        #endregion

        #region 画面の表示項目

        private void InitViewControls() {
        }
        #endregion

        #region フィールドの値を一括設定・取得

        /// <summary>
        /// フィールドの値を一括設定
        /// </summary>
        /// <param name="initNumberList"></param>
        private void InitFieldValues(List<string> initNumberList, bool isBlockMode) {
            // In block mode the designer's refusal title and hint stay; otherwise the permission
            // texts replace them.
            if ( isBlockMode == false )
            {
                // 着信許可設定メモリの場合
                this.Text = "アロハ着信許可メモリ";
                lblTitle.Text = "アロハ着信許可メモリ";
                lblHint.Text = "電話番号以外の許可方法は下記の記号を入力\r\n「非通知」許可：P\u3000\u3000 「公衆電話」許可：C\r\n「表示圏外」および「サービス競合」許可：O";
            }
            List<TextBox> txtBlocNumberXXList = new List<TextBox>();
            for (int i = 1; i <= 30; i++) {
                // Boxes are found by name, for example i = 1 gives "txtBlocNumber01"; renaming a
                // box makes this lookup return null.
                TextBox txtBlocNumberXX = (TextBox)panelContentContainer.Controls["txtBlocNumber" + i.ToString("00")];
                txtBlocNumberXXList.Add(txtBlocNumberXX);
                txtBlocNumberXX.KeyPress += new KeyPressEventHandler(txtBlocNumberXX_KeyPress);
            }
            m_txtBlocNumberXXList = txtBlocNumberXXList;
            // Entries past the 30th are ignored; boxes past the end of a shorter list keep their
            // designer text.
            for (int i = 0; i < 30 && i < initNumberList.Count; i++) txtBlocNumberXXList[i].Text = initNumberList[i];
        }

        /// <summary>
        /// フィールドの値を一括取得
        /// </summary>
        /// <returns></returns>
        private List<string> GetFieldValues() {
            List<string> numberList = new List<string>();
            // Always returns 30 strings in box order, untrimmed, with empty strings for empty
            // boxes.
            for (int i = 0; i < 30; i++) numberList.Add(m_txtBlocNumberXXList[i].Text);
            return numberList;
        }
        
        /// <summary>
        /// フィールドにキーが打たれた時のイベントハンドラー。
        /// フォーカスの移動、および値の制限を行う。
        /// </summary>
        private void txtBlocNumberXX_KeyPress(object sender, KeyPressEventArgs e) {
            const char BACK_SPACE = (char)8;    // Backspace:抹消
            const char COPY       = (char)3;    // Ctrlc:コピー
            const char PASTE      = (char)22;   // Ctrlv:貼付
            const char CUT        = (char)24;   // Ctrlx:切り取り
            const char ENTER      = (char)13;   // Enter:決定　※このキーに関する値の制限はしない。

            // These control characters pass unchanged so backspace, copy, paste and cut keep
            // working; any other control character is rejected in the else branch. Pasted text is
            // not checked by this filter.
            if (e.KeyChar == BACK_SPACE || e.KeyChar == COPY || e.KeyChar == PASTE || e.KeyChar == CUT) return;
            if (e.KeyChar == ENTER) {
                // A sender not in the list gives -1, and Enter is then left to the default
                // handling.
                int idx = m_txtBlocNumberXXList.IndexOf(sender as TextBox);
                if (idx != -1) {
                    // Enter moves focus to the next box, and from box 30 (index 29) it wraps to
                    // box 1; Handled stops the key from reaching the box.
                    if (idx < 29) {
                        m_txtBlocNumberXXList[idx+1].Select();  // フォーカスを移動させる。
                        e.Handled = true;                       // イベントをキャンセルする。
                    }
                    else if (idx == 29) {
                        m_txtBlocNumberXXList[0].Select();      // フォーカスを移動させる。
                        e.Handled = true;                       // イベントをキャンセルする。
                    }
                }
            }
            else {
                string validChars = "0123456789POCSpocs";
                int idx = validChars.IndexOf(e.KeyChar);    // 入力許可文字からすでに入力されたキーのインデックスを探す。
                // Both strings share positions, so a lowercase letter maps to its uppercase form:
                // 'p' is at index 14 and maps to 'P'. Any character not in the first string is
                // dropped.
                if (idx != -1) e.KeyChar = "0123456789POCSPOCS"[idx];   // 大文字に変換をする。
                else e.Handled = true;                      // イベントをキャンセルする。
            }
        }

        #endregion

        #region メニューの各ボタンのクリックイベントハンドラ

        /// <summary>
        /// 指定ファイルからインポートする。
        /// 
        /// CSV ファイルを選択するダイアログを表示し、その CSVファイルを編集データとして読み込み、編集画面に表示する。
        /// 
        /// データは先頭から順に表示される。
        /// 
        /// データに 30行より多い行があっても、31行目以降はインポートされない。
        /// 
        /// 20文字を超える行がある場合は以下のメッセージを表示する。
        /// 「インポートできないファイルです。」
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e) {
            // Cancelling the file dialog leaves every box unchanged.
            if (openFileDialogCsv.ShowDialog() != DialogResult.OK) return;
            // import
            string[] lines;
            // A file that cannot be read, for example one that another program holds open, gets
            // the same message as a file that cannot be imported.
            try {
                lines = File.ReadAllLines(openFileDialogCsv.FileName);
            }
            catch (Exception) {
                MessageBox.Show("インポートできないファイルです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Every line is checked, including lines past the 30th, before any box changes, so a
            // rejected file leaves all boxes as they were. Length is measured after Trim, so
            // surrounding spaces do not count toward 20.
            for (int i = 0; i < lines.Length; i++) {
                if (lines[i].Trim().Length > 20) {
                    MessageBox.Show("インポートできないファイルです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #region 内容を画面にセットする
            // Only as many boxes as there are lines are overwritten; with 5 lines, boxes 1 to 5
            // change and 6 to 30 keep their text. Imported text does not pass through the key
            // filter.
            for (int i = 0; i < 30 && i < lines.Length; i++) {
                TextBox txtBlocNumberXX = (TextBox)panelContentContainer.Controls["txtBlocNumber" + (i + 1).ToString("00")];
                txtBlocNumberXX.Text = lines[i].Trim();
            }
            #endregion
        }
        /// <summary>
        /// インポートと同じ CSV形式で着信許可薄データをエクスポートする。
        /// エクスポート先は CSV ファイルを保存するダイアログで選択し、拡張子 .csv に限定する。
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e) {
            if (saveFileDialogCsv.ShowDialog() != DialogResult.OK) return;
            // Always writes 30 lines, each trimmed and ending in CRLF, with empty boxes as empty
            // lines, so importing the file puts every entry back in the same box.
            string fileContent = "";
            foreach (TextBox text in m_txtBlocNumberXXList) {
                fileContent += text.Text.Trim() + "\r\n";
            }
            // A file that cannot be written, for example one that another program holds open,
            // shows the reason instead of ending the program.
            try {
                File.WriteAllText(saveFileDialogCsv.FileName, fileContent);
            }
            catch (Exception ex) {
                MessageBox.Show("エクスポートできませんでした。\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード


        // メモ:以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更してください。
        // コード エディタを使って変更しないでください。

        private SaveFileDialog saveFileDialogCsv;
        private OpenFileDialog openFileDialogCsv;


        /// <summary>
        /// btnOk and btnCancel set DialogResult, which closes ShowDialog without a Click handler.
        /// StartPosition Manual lets the Location from ShowEdit take effect, and each box's
        /// MaxLength of 20 matches the import length limit.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlocNumbNumberListEdit));
            this.saveFileDialogCsv = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogCsv = new System.Windows.Forms.OpenFileDialog();
            this.panelContentContainer = new HelloAloha3.Common.LormetixHAPanel();
            this.lblBlocNumberNo_1 = new System.Windows.Forms.Label();
            this.lblBlocNumberPhone_3 = new System.Windows.Forms.Label();
            this.lblBlocNumberNo_3 = new System.Windows.Forms.Label();
            this.lblBlocNumberPhone_2 = new System.Windows.Forms.Label();
            this.lblBlocNumberNo_2 = new System.Windows.Forms.Label();
            this.txtBlocNumber30 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber29 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber28 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber27 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber26 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber25 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber24 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber23 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber22 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber21 = new System.Windows.Forms.TextBox();
            this.lblBlocNumber30 = new System.Windows.Forms.Label();
            this.lblBlocNumber29 = new System.Windows.Forms.Label();
            this.lblBlocNumber28 = new System.Windows.Forms.Label();
            this.lblBlocNumber27 = new System.Windows.Forms.Label();
            this.lblBlocNumber26 = new System.Windows.Forms.Label();
            this.lblBlocNumber25 = new System.Windows.Forms.Label();
            this.lblBlocNumber24 = new System.Windows.Forms.Label();
            this.lblBlocNumber21 = new System.Windows.Forms.Label();
            this.lblBlocNumber23 = new System.Windows.Forms.Label();
            this.lblBlocNumber22 = new System.Windows.Forms.Label();
            this.txtBlocNumber20 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber19 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber18 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber17 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber16 = new System.Windows.Forms.TextBox();
            this.lblBlocNumber16 = new System.Windows.Forms.Label();
            this.lblBlocNumber17 = new System.Windows.Forms.Label();
            this.lblBlocNumber18 = new System.Windows.Forms.Label();
            this.lblBlocNumber19 = new System.Windows.Forms.Label();
            this.lblBlocNumber20 = new System.Windows.Forms.Label();
            this.txtBlocNumber15 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber14 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber13 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber12 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber11 = new System.Windows.Forms.TextBox();
            this.lblBlocNumber15 = new System.Windows.Forms.Label();
            this.lblBlocNumber14 = new System.Windows.Forms.Label();
            this.lblBlocNumber13 = new System.Windows.Forms.Label();
            this.lblBlocNumber12 = new System.Windows.Forms.Label();
            this.lblBlocNumber11 = new System.Windows.Forms.Label();
            this.txtBlocNumber10 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber09 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber08 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber07 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber06 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber05 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber04 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber03 = new System.Windows.Forms.TextBox();
            this.txtBlocNumber02 = new System.Windows.Forms.TextBox();
            this.lblBlocNumberPhone_1 = new System.Windows.Forms.Label();
            this.txtBlocNumber01 = new System.Windows.Forms.TextBox();
            this.lblBlocNumber01 = new System.Windows.Forms.Label();
            this.lblBlocNumber02 = new System.Windows.Forms.Label();
            this.lblBlocNumber03 = new System.Windows.Forms.Label();
            this.lblBlocNumber04 = new System.Windows.Forms.Label();
            this.lblBlocNumber10 = new System.Windows.Forms.Label();
            this.lblBlocNumber05 = new System.Windows.Forms.Label();
            this.lblBlocNumber09 = new System.Windows.Forms.Label();
            this.lblBlocNumber06 = new System.Windows.Forms.Label();
            this.lblBlocNumber08 = new System.Windows.Forms.Label();
            this.lblBlocNumber07 = new System.Windows.Forms.Label();
            this.panelHint = new System.Windows.Forms.Panel();
            this.lblHint = new System.Windows.Forms.Label();
            this.panelMenuContainer = new HelloAloha3.Common.LormetixHAPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panelTitleContainer = new HelloAloha3.Common.LormetixHAPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelContentContainer.SuspendLayout();
            this.panelHint.SuspendLayout();
            this.panelMenuContainer.SuspendLayout();
            this.panelTitleContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialogCsv
            // 
            this.saveFileDialogCsv.DefaultExt = "csv";
            this.saveFileDialogCsv.Filter = "CSV ファイル(*.csv)|*.csv";
            this.saveFileDialogCsv.Title = "エクスポートデータの保存先ファイル";
            // 
            // openFileDialogCsv
            // 
            this.openFileDialogCsv.DefaultExt = "csv";
            this.openFileDialogCsv.Filter = "CSV ファイル(*.csv)|*.csv";
            // 
            // panelContentContainer
            // 
            this.panelContentContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(227)))), ((int)(((byte)(230)))));
            this.panelContentContainer.BorderColor = System.Drawing.Color.DarkOliveGreen;
            this.panelContentContainer.Controls.Add(this.lblBlocNumberNo_1);
            this.panelContentContainer.Controls.Add(this.lblBlocNumberPhone_3);
            this.panelContentContainer.Controls.Add(this.lblBlocNumberNo_3);
            this.panelContentContainer.Controls.Add(this.lblBlocNumberPhone_2);
            this.panelContentContainer.Controls.Add(this.lblBlocNumberNo_2);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber30);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber29);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber28);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber27);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber26);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber25);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber24);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber23);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber22);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber21);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber30);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber29);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber28);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber27);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber26);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber25);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber24);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber21);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber23);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber22);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber20);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber19);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber18);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber17);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber16);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber16);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber17);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber18);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber19);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber20);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber15);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber14);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber13);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber12);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber11);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber15);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber14);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber13);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber12);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber11);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber10);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber09);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber08);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber07);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber06);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber05);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber04);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber03);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber02);
            this.panelContentContainer.Controls.Add(this.lblBlocNumberPhone_1);
            this.panelContentContainer.Controls.Add(this.txtBlocNumber01);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber01);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber02);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber03);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber04);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber10);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber05);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber09);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber06);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber08);
            this.panelContentContainer.Controls.Add(this.lblBlocNumber07);
            this.panelContentContainer.Controls.Add(this.panelHint);
            this.panelContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContentContainer.GradientColorOne = System.Drawing.Color.Beige;
            this.panelContentContainer.GradientColorTwo = System.Drawing.Color.LemonChiffon;
            this.panelContentContainer.Location = new System.Drawing.Point(0, 34);
            this.panelContentContainer.Name = "panelContentContainer";
            this.panelContentContainer.Size = new System.Drawing.Size(550, 350);
            this.panelContentContainer.TabIndex = 4;
            // 
            // lblBlocNumberNo_1
            // 
            this.lblBlocNumberNo_1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumberNo_1.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumberNo_1.Location = new System.Drawing.Point(16, 79);
            this.lblBlocNumberNo_1.Name = "lblBlocNumberNo_1";
            this.lblBlocNumberNo_1.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumberNo_1.TabIndex = 241;
            this.lblBlocNumberNo_1.Text = "No.";
            this.lblBlocNumberNo_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumberPhone_3
            // 
            this.lblBlocNumberPhone_3.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumberPhone_3.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumberPhone_3.Location = new System.Drawing.Point(409, 79);
            this.lblBlocNumberPhone_3.Name = "lblBlocNumberPhone_3";
            this.lblBlocNumberPhone_3.Size = new System.Drawing.Size(126, 19);
            this.lblBlocNumberPhone_3.TabIndex = 240;
            this.lblBlocNumberPhone_3.Text = "電話番号";
            this.lblBlocNumberPhone_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumberNo_3
            // 
            this.lblBlocNumberNo_3.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumberNo_3.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumberNo_3.Location = new System.Drawing.Point(373, 79);
            this.lblBlocNumberNo_3.Name = "lblBlocNumberNo_3";
            this.lblBlocNumberNo_3.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumberNo_3.TabIndex = 239;
            this.lblBlocNumberNo_3.Text = "No.";
            this.lblBlocNumberNo_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumberPhone_2
            // 
            this.lblBlocNumberPhone_2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumberPhone_2.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumberPhone_2.Location = new System.Drawing.Point(231, 79);
            this.lblBlocNumberPhone_2.Name = "lblBlocNumberPhone_2";
            this.lblBlocNumberPhone_2.Size = new System.Drawing.Size(126, 19);
            this.lblBlocNumberPhone_2.TabIndex = 238;
            this.lblBlocNumberPhone_2.Text = "電話番号";
            this.lblBlocNumberPhone_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumberNo_2
            // 
            this.lblBlocNumberNo_2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumberNo_2.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumberNo_2.Location = new System.Drawing.Point(195, 79);
            this.lblBlocNumberNo_2.Name = "lblBlocNumberNo_2";
            this.lblBlocNumberNo_2.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumberNo_2.TabIndex = 237;
            this.lblBlocNumberNo_2.Text = "No.";
            this.lblBlocNumberNo_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBlocNumber30
            // 
            this.txtBlocNumber30.Location = new System.Drawing.Point(409, 309);
            this.txtBlocNumber30.MaxLength = 20;
            this.txtBlocNumber30.Name = "txtBlocNumber30";
            this.txtBlocNumber30.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber30.TabIndex = 130;
            // 
            // txtBlocNumber29
            // 
            this.txtBlocNumber29.Location = new System.Drawing.Point(409, 286);
            this.txtBlocNumber29.MaxLength = 20;
            this.txtBlocNumber29.Name = "txtBlocNumber29";
            this.txtBlocNumber29.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber29.TabIndex = 129;
            // 
            // txtBlocNumber28
            // 
            this.txtBlocNumber28.Location = new System.Drawing.Point(409, 263);
            this.txtBlocNumber28.MaxLength = 20;
            this.txtBlocNumber28.Name = "txtBlocNumber28";
            this.txtBlocNumber28.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber28.TabIndex = 128;
            // 
            // txtBlocNumber27
            // 
            this.txtBlocNumber27.Location = new System.Drawing.Point(409, 240);
            this.txtBlocNumber27.MaxLength = 20;
            this.txtBlocNumber27.Name = "txtBlocNumber27";
            this.txtBlocNumber27.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber27.TabIndex = 127;
            // 
            // txtBlocNumber26
            // 
            this.txtBlocNumber26.Location = new System.Drawing.Point(409, 217);
            this.txtBlocNumber26.MaxLength = 20;
            this.txtBlocNumber26.Name = "txtBlocNumber26";
            this.txtBlocNumber26.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber26.TabIndex = 126;
            // 
            // txtBlocNumber25
            // 
            this.txtBlocNumber25.Location = new System.Drawing.Point(409, 194);
            this.txtBlocNumber25.MaxLength = 20;
            this.txtBlocNumber25.Name = "txtBlocNumber25";
            this.txtBlocNumber25.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber25.TabIndex = 125;
            // 
            // txtBlocNumber24
            // 
            this.txtBlocNumber24.Location = new System.Drawing.Point(409, 171);
            this.txtBlocNumber24.MaxLength = 20;
            this.txtBlocNumber24.Name = "txtBlocNumber24";
            this.txtBlocNumber24.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber24.TabIndex = 124;
            // 
            // txtBlocNumber23
            // 
            this.txtBlocNumber23.Location = new System.Drawing.Point(409, 148);
            this.txtBlocNumber23.MaxLength = 20;
            this.txtBlocNumber23.Name = "txtBlocNumber23";
            this.txtBlocNumber23.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber23.TabIndex = 123;
            // 
            // txtBlocNumber22
            // 
            this.txtBlocNumber22.Location = new System.Drawing.Point(409, 125);
            this.txtBlocNumber22.MaxLength = 20;
            this.txtBlocNumber22.Name = "txtBlocNumber22";
            this.txtBlocNumber22.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber22.TabIndex = 122;
            // 
            // txtBlocNumber21
            // 
            this.txtBlocNumber21.Location = new System.Drawing.Point(409, 102);
            this.txtBlocNumber21.MaxLength = 20;
            this.txtBlocNumber21.Name = "txtBlocNumber21";
            this.txtBlocNumber21.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber21.TabIndex = 121;
            // 
            // lblBlocNumber30
            // 
            this.lblBlocNumber30.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber30.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber30.Location = new System.Drawing.Point(373, 309);
            this.lblBlocNumber30.Name = "lblBlocNumber30";
            this.lblBlocNumber30.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber30.TabIndex = 226;
            this.lblBlocNumber30.Text = "30";
            this.lblBlocNumber30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber29
            // 
            this.lblBlocNumber29.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber29.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber29.Location = new System.Drawing.Point(373, 286);
            this.lblBlocNumber29.Name = "lblBlocNumber29";
            this.lblBlocNumber29.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber29.TabIndex = 225;
            this.lblBlocNumber29.Text = "29";
            this.lblBlocNumber29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber28
            // 
            this.lblBlocNumber28.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber28.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber28.Location = new System.Drawing.Point(373, 263);
            this.lblBlocNumber28.Name = "lblBlocNumber28";
            this.lblBlocNumber28.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber28.TabIndex = 224;
            this.lblBlocNumber28.Text = "28";
            this.lblBlocNumber28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber27
            // 
            this.lblBlocNumber27.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber27.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber27.Location = new System.Drawing.Point(373, 240);
            this.lblBlocNumber27.Name = "lblBlocNumber27";
            this.lblBlocNumber27.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber27.TabIndex = 223;
            this.lblBlocNumber27.Text = "27";
            this.lblBlocNumber27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber26
            // 
            this.lblBlocNumber26.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber26.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber26.Location = new System.Drawing.Point(373, 217);
            this.lblBlocNumber26.Name = "lblBlocNumber26";
            this.lblBlocNumber26.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber26.TabIndex = 222;
            this.lblBlocNumber26.Text = "26";
            this.lblBlocNumber26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber25
            // 
            this.lblBlocNumber25.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber25.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber25.Location = new System.Drawing.Point(373, 194);
            this.lblBlocNumber25.Name = "lblBlocNumber25";
            this.lblBlocNumber25.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber25.TabIndex = 221;
            this.lblBlocNumber25.Text = "25";
            this.lblBlocNumber25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber24
            // 
            this.lblBlocNumber24.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber24.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber24.Location = new System.Drawing.Point(373, 171);
            this.lblBlocNumber24.Name = "lblBlocNumber24";
            this.lblBlocNumber24.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber24.TabIndex = 220;
            this.lblBlocNumber24.Text = "24";
            this.lblBlocNumber24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber21
            // 
            this.lblBlocNumber21.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber21.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber21.Location = new System.Drawing.Point(373, 102);
            this.lblBlocNumber21.Name = "lblBlocNumber21";
            this.lblBlocNumber21.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber21.TabIndex = 217;
            this.lblBlocNumber21.Text = "21";
            this.lblBlocNumber21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber23
            // 
            this.lblBlocNumber23.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber23.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber23.Location = new System.Drawing.Point(373, 148);
            this.lblBlocNumber23.Name = "lblBlocNumber23";
            this.lblBlocNumber23.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber23.TabIndex = 219;
            this.lblBlocNumber23.Text = "23";
            this.lblBlocNumber23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber22
            // 
            this.lblBlocNumber22.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber22.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber22.Location = new System.Drawing.Point(373, 125);
            this.lblBlocNumber22.Name = "lblBlocNumber22";
            this.lblBlocNumber22.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber22.TabIndex = 218;
            this.lblBlocNumber22.Text = "22";
            this.lblBlocNumber22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBlocNumber20
            // 
            this.txtBlocNumber20.Location = new System.Drawing.Point(231, 309);
            this.txtBlocNumber20.MaxLength = 20;
            this.txtBlocNumber20.Name = "txtBlocNumber20";
            this.txtBlocNumber20.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber20.TabIndex = 120;
            // 
            // txtBlocNumber19
            // 
            this.txtBlocNumber19.Location = new System.Drawing.Point(231, 286);
            this.txtBlocNumber19.MaxLength = 20;
            this.txtBlocNumber19.Name = "txtBlocNumber19";
            this.txtBlocNumber19.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber19.TabIndex = 119;
            // 
            // txtBlocNumber18
            // 
            this.txtBlocNumber18.Location = new System.Drawing.Point(231, 263);
            this.txtBlocNumber18.MaxLength = 20;
            this.txtBlocNumber18.Name = "txtBlocNumber18";
            this.txtBlocNumber18.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber18.TabIndex = 118;
            // 
            // txtBlocNumber17
            // 
            this.txtBlocNumber17.Location = new System.Drawing.Point(231, 240);
            this.txtBlocNumber17.MaxLength = 20;
            this.txtBlocNumber17.Name = "txtBlocNumber17";
            this.txtBlocNumber17.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber17.TabIndex = 117;
            // 
            // txtBlocNumber16
            // 
            this.txtBlocNumber16.Location = new System.Drawing.Point(231, 217);
            this.txtBlocNumber16.MaxLength = 20;
            this.txtBlocNumber16.Name = "txtBlocNumber16";
            this.txtBlocNumber16.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber16.TabIndex = 116;
            // 
            // lblBlocNumber16
            // 
            this.lblBlocNumber16.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber16.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber16.Location = new System.Drawing.Point(195, 217);
            this.lblBlocNumber16.Name = "lblBlocNumber16";
            this.lblBlocNumber16.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber16.TabIndex = 207;
            this.lblBlocNumber16.Text = "16";
            this.lblBlocNumber16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber17
            // 
            this.lblBlocNumber17.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber17.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber17.Location = new System.Drawing.Point(195, 240);
            this.lblBlocNumber17.Name = "lblBlocNumber17";
            this.lblBlocNumber17.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber17.TabIndex = 208;
            this.lblBlocNumber17.Text = "17";
            this.lblBlocNumber17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber18
            // 
            this.lblBlocNumber18.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber18.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber18.Location = new System.Drawing.Point(195, 263);
            this.lblBlocNumber18.Name = "lblBlocNumber18";
            this.lblBlocNumber18.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber18.TabIndex = 209;
            this.lblBlocNumber18.Text = "18";
            this.lblBlocNumber18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber19
            // 
            this.lblBlocNumber19.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber19.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber19.Location = new System.Drawing.Point(195, 286);
            this.lblBlocNumber19.Name = "lblBlocNumber19";
            this.lblBlocNumber19.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber19.TabIndex = 210;
            this.lblBlocNumber19.Text = "19";
            this.lblBlocNumber19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber20
            // 
            this.lblBlocNumber20.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber20.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber20.Location = new System.Drawing.Point(195, 309);
            this.lblBlocNumber20.Name = "lblBlocNumber20";
            this.lblBlocNumber20.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber20.TabIndex = 211;
            this.lblBlocNumber20.Text = "20";
            this.lblBlocNumber20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBlocNumber15
            // 
            this.txtBlocNumber15.Location = new System.Drawing.Point(231, 194);
            this.txtBlocNumber15.MaxLength = 20;
            this.txtBlocNumber15.Name = "txtBlocNumber15";
            this.txtBlocNumber15.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber15.TabIndex = 115;
            // 
            // txtBlocNumber14
            // 
            this.txtBlocNumber14.Location = new System.Drawing.Point(231, 171);
            this.txtBlocNumber14.MaxLength = 20;
            this.txtBlocNumber14.Name = "txtBlocNumber14";
            this.txtBlocNumber14.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber14.TabIndex = 114;
            // 
            // txtBlocNumber13
            // 
            this.txtBlocNumber13.Location = new System.Drawing.Point(231, 148);
            this.txtBlocNumber13.MaxLength = 20;
            this.txtBlocNumber13.Name = "txtBlocNumber13";
            this.txtBlocNumber13.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber13.TabIndex = 113;
            // 
            // txtBlocNumber12
            // 
            this.txtBlocNumber12.Location = new System.Drawing.Point(231, 125);
            this.txtBlocNumber12.MaxLength = 20;
            this.txtBlocNumber12.Name = "txtBlocNumber12";
            this.txtBlocNumber12.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber12.TabIndex = 112;
            // 
            // txtBlocNumber11
            // 
            this.txtBlocNumber11.Location = new System.Drawing.Point(231, 102);
            this.txtBlocNumber11.MaxLength = 20;
            this.txtBlocNumber11.Name = "txtBlocNumber11";
            this.txtBlocNumber11.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber11.TabIndex = 111;
            // 
            // lblBlocNumber15
            // 
            this.lblBlocNumber15.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber15.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber15.Location = new System.Drawing.Point(195, 194);
            this.lblBlocNumber15.Name = "lblBlocNumber15";
            this.lblBlocNumber15.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber15.TabIndex = 201;
            this.lblBlocNumber15.Text = "15";
            this.lblBlocNumber15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber14
            // 
            this.lblBlocNumber14.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber14.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber14.Location = new System.Drawing.Point(195, 171);
            this.lblBlocNumber14.Name = "lblBlocNumber14";
            this.lblBlocNumber14.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber14.TabIndex = 200;
            this.lblBlocNumber14.Text = "14";
            this.lblBlocNumber14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber13
            // 
            this.lblBlocNumber13.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber13.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber13.Location = new System.Drawing.Point(195, 148);
            this.lblBlocNumber13.Name = "lblBlocNumber13";
            this.lblBlocNumber13.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber13.TabIndex = 199;
            this.lblBlocNumber13.Text = "13";
            this.lblBlocNumber13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber12
            // 
            this.lblBlocNumber12.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber12.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber12.Location = new System.Drawing.Point(195, 125);
            this.lblBlocNumber12.Name = "lblBlocNumber12";
            this.lblBlocNumber12.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber12.TabIndex = 198;
            this.lblBlocNumber12.Text = "12";
            this.lblBlocNumber12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber11
            // 
            this.lblBlocNumber11.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber11.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber11.Location = new System.Drawing.Point(195, 102);
            this.lblBlocNumber11.Name = "lblBlocNumber11";
            this.lblBlocNumber11.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber11.TabIndex = 197;
            this.lblBlocNumber11.Text = "11";
            this.lblBlocNumber11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBlocNumber10
            // 
            this.txtBlocNumber10.Location = new System.Drawing.Point(52, 309);
            this.txtBlocNumber10.MaxLength = 20;
            this.txtBlocNumber10.Name = "txtBlocNumber10";
            this.txtBlocNumber10.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber10.TabIndex = 110;
            // 
            // txtBlocNumber09
            // 
            this.txtBlocNumber09.Location = new System.Drawing.Point(52, 286);
            this.txtBlocNumber09.MaxLength = 20;
            this.txtBlocNumber09.Name = "txtBlocNumber09";
            this.txtBlocNumber09.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber09.TabIndex = 109;
            // 
            // txtBlocNumber08
            // 
            this.txtBlocNumber08.Location = new System.Drawing.Point(52, 263);
            this.txtBlocNumber08.MaxLength = 20;
            this.txtBlocNumber08.Name = "txtBlocNumber08";
            this.txtBlocNumber08.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber08.TabIndex = 108;
            // 
            // txtBlocNumber07
            // 
            this.txtBlocNumber07.Location = new System.Drawing.Point(52, 240);
            this.txtBlocNumber07.MaxLength = 20;
            this.txtBlocNumber07.Name = "txtBlocNumber07";
            this.txtBlocNumber07.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber07.TabIndex = 107;
            // 
            // txtBlocNumber06
            // 
            this.txtBlocNumber06.Location = new System.Drawing.Point(52, 217);
            this.txtBlocNumber06.MaxLength = 20;
            this.txtBlocNumber06.Name = "txtBlocNumber06";
            this.txtBlocNumber06.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber06.TabIndex = 106;
            // 
            // txtBlocNumber05
            // 
            this.txtBlocNumber05.Location = new System.Drawing.Point(52, 194);
            this.txtBlocNumber05.MaxLength = 20;
            this.txtBlocNumber05.Name = "txtBlocNumber05";
            this.txtBlocNumber05.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber05.TabIndex = 105;
            // 
            // txtBlocNumber04
            // 
            this.txtBlocNumber04.Location = new System.Drawing.Point(52, 171);
            this.txtBlocNumber04.MaxLength = 20;
            this.txtBlocNumber04.Name = "txtBlocNumber04";
            this.txtBlocNumber04.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber04.TabIndex = 104;
            // 
            // txtBlocNumber03
            // 
            this.txtBlocNumber03.Location = new System.Drawing.Point(52, 148);
            this.txtBlocNumber03.MaxLength = 20;
            this.txtBlocNumber03.Name = "txtBlocNumber03";
            this.txtBlocNumber03.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber03.TabIndex = 103;
            // 
            // txtBlocNumber02
            // 
            this.txtBlocNumber02.Location = new System.Drawing.Point(52, 125);
            this.txtBlocNumber02.MaxLength = 20;
            this.txtBlocNumber02.Name = "txtBlocNumber02";
            this.txtBlocNumber02.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber02.TabIndex = 102;
            // 
            // lblBlocNumberPhone_1
            // 
            this.lblBlocNumberPhone_1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumberPhone_1.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumberPhone_1.Location = new System.Drawing.Point(52, 79);
            this.lblBlocNumberPhone_1.Name = "lblBlocNumberPhone_1";
            this.lblBlocNumberPhone_1.Size = new System.Drawing.Size(126, 19);
            this.lblBlocNumberPhone_1.TabIndex = 187;
            this.lblBlocNumberPhone_1.Text = "電話番号";
            this.lblBlocNumberPhone_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBlocNumber01
            // 
            this.txtBlocNumber01.Location = new System.Drawing.Point(52, 102);
            this.txtBlocNumber01.MaxLength = 20;
            this.txtBlocNumber01.Name = "txtBlocNumber01";
            this.txtBlocNumber01.Size = new System.Drawing.Size(126, 19);
            this.txtBlocNumber01.TabIndex = 101;
            this.txtBlocNumber01.Text = "12345678901234567890";
            // 
            // lblBlocNumber01
            // 
            this.lblBlocNumber01.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber01.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber01.Location = new System.Drawing.Point(16, 102);
            this.lblBlocNumber01.Name = "lblBlocNumber01";
            this.lblBlocNumber01.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber01.TabIndex = 170;
            this.lblBlocNumber01.Text = "1";
            this.lblBlocNumber01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber02
            // 
            this.lblBlocNumber02.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber02.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber02.Location = new System.Drawing.Point(16, 125);
            this.lblBlocNumber02.Name = "lblBlocNumber02";
            this.lblBlocNumber02.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber02.TabIndex = 171;
            this.lblBlocNumber02.Text = "2";
            this.lblBlocNumber02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber03
            // 
            this.lblBlocNumber03.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber03.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber03.Location = new System.Drawing.Point(16, 148);
            this.lblBlocNumber03.Name = "lblBlocNumber03";
            this.lblBlocNumber03.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber03.TabIndex = 172;
            this.lblBlocNumber03.Text = "3";
            this.lblBlocNumber03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber04
            // 
            this.lblBlocNumber04.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber04.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber04.Location = new System.Drawing.Point(16, 171);
            this.lblBlocNumber04.Name = "lblBlocNumber04";
            this.lblBlocNumber04.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber04.TabIndex = 173;
            this.lblBlocNumber04.Text = "4";
            this.lblBlocNumber04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber10
            // 
            this.lblBlocNumber10.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber10.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber10.Location = new System.Drawing.Point(16, 309);
            this.lblBlocNumber10.Name = "lblBlocNumber10";
            this.lblBlocNumber10.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber10.TabIndex = 179;
            this.lblBlocNumber10.Text = "10";
            this.lblBlocNumber10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber05
            // 
            this.lblBlocNumber05.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber05.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber05.Location = new System.Drawing.Point(16, 194);
            this.lblBlocNumber05.Name = "lblBlocNumber05";
            this.lblBlocNumber05.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber05.TabIndex = 174;
            this.lblBlocNumber05.Text = "5";
            this.lblBlocNumber05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber09
            // 
            this.lblBlocNumber09.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber09.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber09.Location = new System.Drawing.Point(16, 286);
            this.lblBlocNumber09.Name = "lblBlocNumber09";
            this.lblBlocNumber09.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber09.TabIndex = 178;
            this.lblBlocNumber09.Text = "9";
            this.lblBlocNumber09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber06
            // 
            this.lblBlocNumber06.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber06.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber06.Location = new System.Drawing.Point(16, 217);
            this.lblBlocNumber06.Name = "lblBlocNumber06";
            this.lblBlocNumber06.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber06.TabIndex = 175;
            this.lblBlocNumber06.Text = "6";
            this.lblBlocNumber06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber08
            // 
            this.lblBlocNumber08.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber08.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber08.Location = new System.Drawing.Point(16, 263);
            this.lblBlocNumber08.Name = "lblBlocNumber08";
            this.lblBlocNumber08.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber08.TabIndex = 177;
            this.lblBlocNumber08.Text = "8";
            this.lblBlocNumber08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlocNumber07
            // 
            this.lblBlocNumber07.BackColor = System.Drawing.Color.SteelBlue;
            this.lblBlocNumber07.ForeColor = System.Drawing.Color.White;
            this.lblBlocNumber07.Location = new System.Drawing.Point(16, 240);
            this.lblBlocNumber07.Name = "lblBlocNumber07";
            this.lblBlocNumber07.Size = new System.Drawing.Size(30, 19);
            this.lblBlocNumber07.TabIndex = 176;
            this.lblBlocNumber07.Text = "7";
            this.lblBlocNumber07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelHint
            // 
            this.panelHint.BackColor = System.Drawing.Color.LemonChiffon;
            this.panelHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHint.Controls.Add(this.lblHint);
            this.panelHint.Location = new System.Drawing.Point(18, 16);
            this.panelHint.Name = "panelHint";
            this.panelHint.Size = new System.Drawing.Size(517, 47);
            this.panelHint.TabIndex = 2;
            // 
            // lblHint
            // 
            this.lblHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHint.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHint.Location = new System.Drawing.Point(0, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(515, 45);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "電話番号以外の拒否方法は下記の記号を入力\r\n「非通知」拒否：P\u3000\u3000 「公衆電話」拒否：C\r\n「表示圏外」および「サービス競合」拒否：O";
            // 
            // panelMenuContainer
            // 
            this.panelMenuContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(227)))), ((int)(((byte)(230)))));
            this.panelMenuContainer.BorderColor = System.Drawing.Color.Gray;
            this.panelMenuContainer.BorderEdgeTop = true;
            this.panelMenuContainer.Controls.Add(this.btnCancel);
            this.panelMenuContainer.Controls.Add(this.btnImport);
            this.panelMenuContainer.Controls.Add(this.btnOk);
            this.panelMenuContainer.Controls.Add(this.btnExport);
            this.panelMenuContainer.Controls.Add(this.statusStrip1);
            this.panelMenuContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMenuContainer.GradientColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(171)))), ((int)(((byte)(178)))));
            this.panelMenuContainer.GradientColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(116)))), ((int)(((byte)(126)))));
            this.panelMenuContainer.GradientEnabled = true;
            this.panelMenuContainer.Location = new System.Drawing.Point(0, 384);
            this.panelMenuContainer.Name = "panelMenuContainer";
            this.panelMenuContainer.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelMenuContainer.Size = new System.Drawing.Size(550, 29);
            this.panelMenuContainer.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(263, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 21);
            this.btnCancel.TabIndex = 134;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.White;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnImport.Location = new System.Drawing.Point(11, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(83, 21);
            this.btnImport.TabIndex = 131;
            this.btnImport.Text = "インポート";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(179, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 21);
            this.btnOk.TabIndex = 133;
            this.btnOk.Text = "登録";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExport.Location = new System.Drawing.Point(95, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(83, 21);
            this.btnExport.TabIndex = 132;
            this.btnExport.Text = "エクスポート";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusStrip1.Location = new System.Drawing.Point(517, 1);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(33, 28);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // panelTitleContainer
            // 
            this.panelTitleContainer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(171)))), ((int)(((byte)(178)))));
            this.panelTitleContainer.BorderEdgeBottom = true;
            this.panelTitleContainer.Controls.Add(this.label3);
            this.panelTitleContainer.Controls.Add(this.lblTitle);
            this.panelTitleContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitleContainer.GradientColorTwo = System.Drawing.Color.LightSteelBlue;
            this.panelTitleContainer.GradientEnabled = true;
            this.panelTitleContainer.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelTitleContainer.Location = new System.Drawing.Point(0, 0);
            this.panelTitleContainer.Name = "panelTitleContainer";
            this.panelTitleContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelTitleContainer.Size = new System.Drawing.Size(550, 34);
            this.panelTitleContainer.TabIndex = 2;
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
            this.lblTitle.Size = new System.Drawing.Size(177, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "アロハ着信拒否メモリ";
            // 
            // FormBlocNumbNumberListEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 413);
            this.Controls.Add(this.panelContentContainer);
            this.Controls.Add(this.panelMenuContainer);
            this.Controls.Add(this.panelTitleContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBlocNumbNumberListEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "アロハ着信拒否メモリ";
            this.Load += new System.EventHandler(this.FormBlocNumbNumberListEdit_Load);
            this.panelContentContainer.ResumeLayout(false);
            this.panelContentContainer.PerformLayout();
            this.panelHint.ResumeLayout(false);
            this.panelMenuContainer.ResumeLayout(false);
            this.panelMenuContainer.PerformLayout();
            this.panelTitleContainer.ResumeLayout(false);
            this.panelTitleContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LormetixHA.LormetixHAPanel panelTitleContainer;
        private Label label3;
        private Label lblTitle;
        private LormetixHA.LormetixHAPanel panelMenuContainer;
        private StatusStrip statusStrip1;
        private Button btnExport;
        private LormetixHA.LormetixHAPanel panelContentContainer;
        private Panel panelHint;
        private Label lblHint;
        /// <summary>
        /// The Name strings of these boxes must keep the txtBlocNumberNN pattern, because
        /// InitFieldValues and btnImport_Click look them up by name. txtBlocNumber30's Bottom and
        /// lblBlocNumberPhone_3's Right set the form size.
        /// </summary>
        private TextBox txtBlocNumber10;
        private TextBox txtBlocNumber09;
        private TextBox txtBlocNumber08;
        private TextBox txtBlocNumber07;
        private TextBox txtBlocNumber06;
        private TextBox txtBlocNumber05;
        private TextBox txtBlocNumber04;
        private TextBox txtBlocNumber03;
        private TextBox txtBlocNumber02;
        private Label lblBlocNumberPhone_1;
        private TextBox txtBlocNumber01;
        private Label lblBlocNumber01;
        private Label lblBlocNumber02;
        private Label lblBlocNumber03;
        private Label lblBlocNumber04;
        private Label lblBlocNumber10;
        private Label lblBlocNumber05;
        private Label lblBlocNumber09;
        private Label lblBlocNumber06;
        private Label lblBlocNumber08;
        private Label lblBlocNumber07;
        private TextBox txtBlocNumber15;
        private TextBox txtBlocNumber14;
        private TextBox txtBlocNumber13;
        private TextBox txtBlocNumber12;
        private TextBox txtBlocNumber11;
        private Label lblBlocNumber15;
        private Label lblBlocNumber14;
        private Label lblBlocNumber13;
        private Label lblBlocNumber12;
        private Label lblBlocNumber11;
        private TextBox txtBlocNumber20;
        private TextBox txtBlocNumber19;
        private TextBox txtBlocNumber18;
        private TextBox txtBlocNumber17;
        private TextBox txtBlocNumber16;
        private Label lblBlocNumber16;
        private Label lblBlocNumber17;
        private Label lblBlocNumber18;
        private Label lblBlocNumber19;
        private Label lblBlocNumber20;
        private Label lblBlocNumberPhone_3;
        private Label lblBlocNumberNo_3;
        private Label lblBlocNumberPhone_2;
        private Label lblBlocNumberNo_2;
        private TextBox txtBlocNumber30;
        private TextBox txtBlocNumber29;
        private TextBox txtBlocNumber28;
        private TextBox txtBlocNumber27;
        private TextBox txtBlocNumber26;
        private TextBox txtBlocNumber25;
        private TextBox txtBlocNumber24;
        private TextBox txtBlocNumber23;
        private TextBox txtBlocNumber22;
        private TextBox txtBlocNumber21;
        private Label lblBlocNumber30;
        private Label lblBlocNumber29;
        private Label lblBlocNumber28;
        private Label lblBlocNumber27;
        private Label lblBlocNumber26;
        private Label lblBlocNumber25;
        private Label lblBlocNumber24;
        private Label lblBlocNumber21;
        private Label lblBlocNumber23;
        private Label lblBlocNumber22;
        private Label lblBlocNumberNo_1;
        private Button btnOk;
        private Button btnImport;
        private Button btnCancel;
    }
}
