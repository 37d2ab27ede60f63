/*
 * A small fixed dialog that tells the user a save has finished; ShowModal blocks until OK or Enter
 * closes it and then disposes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HelloAloha3
{
    /// <summary>
    /// 登録完了のお知らせ（モーダル）
    /// </summary>
    public class FormTourokuFinished : Form
    {
        public FormTourokuFinished()
        {
            this.Text = "登録完了";
            this.ClientSize = new Size(240, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            Label lblMessage = new Label();
            lblMessage.Text = "保存しました。";
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.SetBounds(10, 10, 220, 30);
            this.Controls.Add(lblMessage);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            // Giving the button a DialogResult is enough to close the modal dialog when it is
            // clicked, with no click handler needed.
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(80, 50, 80, 28);
            this.Controls.Add(btnOk);
            this.AcceptButton = btnOk;
        }

        /// <summary>
        /// モーダル表示
        /// </summary>
        public static void ShowModal()
        {
            // The using block is needed because a form closed after ShowDialog is hidden, not
            // disposed.
            using (FormTourokuFinished form = new FormTourokuFinished())
            {
                form.ShowDialog();
            }
        }
    }
}
