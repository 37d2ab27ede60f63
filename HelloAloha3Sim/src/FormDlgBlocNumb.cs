/*
 * A modal dialog that edits the simulator's call-filter settings held in AppSettings.Default. It
 * shows the number-display switch, the block or allow mode, and the block and allow number lists
 * side by side in a grid, one row per index. ShowModal loads the settings into the controls and
 * shows the dialog. Only on OK does it commit the pending cell edit, copy the controls back into
 * the same settings object and save them, so Cancel leaves the settings untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HelloAloha3Sim
{
    /// <summary>
    /// ダイアログ"着信拒否・許可"：シミュレータの番号表示タイプ、拒否/許可モード、拒否番号と許可番号(各30件)
    /// </summary>
    public class FormDlgBlocNumb : Form
    {
        #region ViewControls
        private CheckBox chkTypeOn;
        /// <summary>
        /// Both radio buttons sit directly on the form, so checking one unchecks the other.
        /// </summary>
        private RadioButton rboBloc;
        private RadioButton rboNumb;
        private DataGridView gridNumbers;
        private Button btnOk;
        private Button btnCancel;
        #endregion

        #region Ctor
        public FormDlgBlocNumb()
        {
            this.Text = "着信拒否・許可";
            this.ClientSize = new Size(420, 520);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            chkTypeOn = new CheckBox();
            chkTypeOn.Name = "chkTypeOn";
            chkTypeOn.Text = "番号表示タイプ ON";
            chkTypeOn.SetBounds(12, 10, 200, 22);

            rboBloc = new RadioButton();
            rboBloc.Name = "rboBloc";
            rboBloc.Text = "着信拒否モード";
            rboBloc.SetBounds(12, 36, 140, 22);

            rboNumb = new RadioButton();
            rboNumb.Name = "rboNumb";
            rboNumb.Text = "着信許可モード";
            rboNumb.SetBounds(160, 36, 140, 22);

            gridNumbers = new DataGridView();
            gridNumbers.Name = "gridNumbers";
            gridNumbers.SetBounds(12, 64, 396, 410);
            // With adding and deleting rows disabled, the grid keeps exactly the rows
            // SetFieldValues adds, so row i always maps to list index i in GetFieldValues.
            gridNumbers.AllowUserToAddRows = false;
            gridNumbers.AllowUserToDeleteRows = false;
            gridNumbers.RowHeadersVisible = false;
            gridNumbers.Columns.Add("colNo", "No.");
            gridNumbers.Columns.Add("colBloc", "着信拒否番号");
            gridNumbers.Columns.Add("colNumb", "着信許可番号");
            // The No. column is for display only and is never read back.
            gridNumbers.Columns[0].ReadOnly = true;
            gridNumbers.Columns[0].Width = 50;
            gridNumbers.Columns[1].Width = 160;
            gridNumbers.Columns[2].Width = 160;

            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(204, 484, 99, 26);

            btnCancel = new Button();
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(309, 484, 99, 26);

            this.Controls.AddRange(new Control[] { chkTypeOn, rboBloc, rboNumb, gridNumbers, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }
        #endregion

        /// <summary>
        /// AppSettings.Default の値を表示する
        /// </summary>
        private void SetFieldValues()
        {
            var settings = AppSettings.Default;
            chkTypeOn.Checked = settings.IsTypeOn;
            rboBloc.Checked = settings.IsBloc;
            // Both buttons are set explicitly, so exactly one is checked whichever mode is stored.
            rboNumb.Checked = !settings.IsBloc;
            // Both setting lists must hold at least ND6_BLOC_NUMB_NUMBERS_MAX_COUNT entries, or
            // the indexing here throws.
            for (int i = 0; i < AppSettings.ND6_BLOC_NUMB_NUMBERS_MAX_COUNT; i++)
                gridNumbers.Rows.Add((i + 1).ToString(), settings.BlocNumberList[i], settings.NumbNumberList[i]);
        }

        /// <summary>
        /// 表示値を AppSettings.Default に戻す
        /// </summary>
        private void GetFieldValues()
        {
            var settings = AppSettings.Default;
            settings.IsTypeOn = chkTypeOn.Checked;
            settings.IsBloc = rboBloc.Checked;
            for (int i = 0; i < AppSettings.ND6_BLOC_NUMB_NUMBERS_MAX_COUNT; i++)
            {
                // Convert.ToString turns an empty (null) cell into an empty string before Trim,
                // and Trim removes surrounding spaces, so " 0312 " is stored as "0312".
                settings.BlocNumberList[i] = Convert.ToString(gridNumbers.Rows[i].Cells[1].Value).Trim();
                settings.NumbNumberList[i] = Convert.ToString(gridNumbers.Rows[i].Cells[2].Value).Trim();
            }
        }

        /// <summary>
        /// 表示モーダル（OKなら保存する）
        /// </summary>
        /// <returns>OKで閉じたら<see cref="true"/></returns>
        public static bool ShowModal()
        {
            using (FormDlgBlocNumb dlg = new FormDlgBlocNumb())
            {
                dlg.SetFieldValues();
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                // EndEdit commits a cell still in edit mode; without it, a value typed just before
                // pressing OK would not yet be in the cell and would be lost.
                dlg.gridNumbers.EndEdit();
                dlg.GetFieldValues();
                // The save happens only after every row has been copied into the settings object.
                AppSettings.Default.SaveBlocNumb();
            }
            return true;
        }
    }
}
