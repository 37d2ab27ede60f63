/*
 * Shows the phone-book rows in a single four-column list window, and gives other code static calls
 * to open it and to push saved or newly added rows into it. Those push calls do nothing while the
 * window is closed. The static s_instance holds the one open form: ShowNormal sets it and the
 * Disposed handler resets it to null, so the next ShowNormal builds a fresh form. On Load the form
 * reads the phone_numbers table in phone-number order and fills the list. Activating a row hands
 * its PhoneNumberRow, kept in the item's Tag, to the edit form. Position, size and maximized state
 * are written to WindowsPosSize as the window changes, and reapplied when it is next created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using HelloAloha3.Common;

namespace HelloAloha3
{
    /// <summary>
    /// 電話帳一覧画面（シングルトンパターン）
    /// </summary>
    public class FormPhoneNumberList : Form
    {
        private ListView lvPhoneNumbers;

        /// <summary>
        ///  シングルトン設計の実装
        /// </summary>
        private static FormPhoneNumberList s_instance = null;

        public FormPhoneNumberList()
        {
            this.Text = "電話帳一覧";
            this.ClientSize = new Size(560, 360);
            // Manual placement makes the window use the saved Bounds that ShowNormal applies
            // instead of a position chosen by Windows.
            this.StartPosition = FormStartPosition.Manual;

            lvPhoneNumbers = new ListView();
            lvPhoneNumbers.Name = "lvPhoneNumbers";
            lvPhoneNumbers.Dock = DockStyle.Fill;
            lvPhoneNumbers.View = View.Details;
            lvPhoneNumbers.FullRowSelect = true;
            lvPhoneNumbers.MultiSelect = false;
            lvPhoneNumbers.Columns.Add("電話番号", 130);
            lvPhoneNumbers.Columns.Add("名前", 150);
            // The third header is read once, when the form is built, so a renamed memo column
            // shows only in a newly created window; a null name falls back to the fixed header.
            lvPhoneNumbers.Columns.Add(AppData.State.CurrentSettings.Memo1Name ?? "メモ１", 130);
            lvPhoneNumbers.Columns.Add("最終着信日時", 130);
            lvPhoneNumbers.ItemActivate += new EventHandler(lvPhoneNumbers_ItemActivate);
            this.Controls.Add(lvPhoneNumbers);

            this.Load += new EventHandler(FormPhoneNumberList_Load);
        }

        /// <summary>
        /// 画面表示（単一で表示される）
        /// </summary>
        public static void ShowNormal()
        {
            if (s_instance == null)
            {
                s_instance = new FormPhoneNumberList();
                Rectangle rect = WindowsPosSize.FormPhoneNumberList;
                // Saved bounds are used only if they have a positive size and the top-left corner
                // is no more than 100 pixels off the left or top edge. For example, X = -150 is
                // rejected and the default size and position are kept.
                if (rect.Width > 0 && rect.Height > 0 && rect.X >= -100 && rect.Y >= -100) s_instance.Bounds = rect;
                if (WindowsPosSize.FormPhoneNumberListMaximized) s_instance.WindowState = FormWindowState.Maximized;
                s_instance.Disposed += new EventHandler(s_instance_Disposed);
                s_instance.Show();
                // The move and resize handlers are attached only after the first Show, so events
                // raised while the form is first shown and maximized are not written back as saved
                // values.
                s_instance.LocationChanged += new EventHandler(s_instance_LocationOrSizeChanged);
                s_instance.Resize += new EventHandler(s_instance_LocationOrSizeChanged);
            }
            // For a form that is already open, this brings the existing window forward instead of
            // opening a second one.
            s_instance.Show();
            s_instance.BringToFront();
        }

        /// <summary>
        /// 保存された行を一覧に反映する
        /// </summary>
        public static void DoDataUpdated(PhoneNumberRow row)
        {
            if (s_instance == null) return;
            // Rows are matched on PhoneNumber by a linear scan, and only the first match is
            // rewritten. If no row matches, the row is appended at the end, not at its sorted
            // place.
            foreach (ListViewItem item in s_instance.lvPhoneNumbers.Items)
            {
                // The cast holds because SetItem puts a PhoneNumberRow into the Tag of every item
                // it fills.
                if (((PhoneNumberRow)item.Tag).PhoneNumber == row.PhoneNumber)
                {
                    SetItem(item, row);
                    return;
                }
            }
            DoDataInserted(row);
        }

        /// <summary>
        /// 追加された行を一覧に加える
        /// </summary>
        public static void DoDataInserted(PhoneNumberRow row)
        {
            if (s_instance == null) return;
            s_instance.AddItem(row);
        }

        private void AddItem(PhoneNumberRow row)
        {
            ListViewItem item = new ListViewItem();
            SetItem(item, row);
            lvPhoneNumbers.Items.Add(item);
        }

        private static void SetItem(ListViewItem item, PhoneNumberRow row)
        {
            item.Tag = row;
            // Clearing first lets the same item be refilled without extra columns piling up. Text
            // is set after the clear because the first subitem carries the item's text.
            item.SubItems.Clear();
            item.Text = row.PhoneNumber;
            item.SubItems.Add(row.OwnerName);
            item.SubItems.Add(row.Memo1);
            item.SubItems.Add(row.LastIncomingDate);
        }

        private void FormPhoneNumberList_Load(object sender, EventArgs e)
        {
            List<PhoneNumberRow> rows;
            // The rows are converted to objects inside the using block, so the database handle is
            // released before the list is touched.
            using (HelloAloha3Db db = HelloAloha3Db.CreateInstance())
            {
                DataTable dt = db.Select("SELECT * FROM phone_numbers ORDER BY phone_number", 0, AppData.Const.MAX_PHONE_NUMBERS_COUNT);
                rows = (List<PhoneNumberRow>)DataTableConverter.FromDataTable(dt, typeof(PhoneNumberRow));
            }
            // BeginUpdate and EndUpdate hold off repainting until all rows are added, instead of
            // redrawing once per row.
            lvPhoneNumbers.BeginUpdate();
            foreach (PhoneNumberRow row in rows) AddItem(row);
            lvPhoneNumbers.EndUpdate();
        }

        private void lvPhoneNumbers_ItemActivate(object sender, EventArgs e)
        {
            // ItemActivate can arrive with nothing selected. Because MultiSelect is off, index 0
            // is the only selected row when there is one.
            if (lvPhoneNumbers.SelectedItems.Count == 0) return;
            FormPhoneNumberEdit.ShowEdit((PhoneNumberRow)lvPhoneNumbers.SelectedItems[0].Tag);
        }

        private static void s_instance_LocationOrSizeChanged(object sender, EventArgs e)
        {
            FormPhoneNumberList form = (FormPhoneNumberList)sender;
            // Bounds are stored only in the Normal state, so a maximized or minimized size never
            // replaces the restore size. The maximized flag is stored every time, so minimizing
            // records false.
            if (form.WindowState == FormWindowState.Normal) WindowsPosSize.FormPhoneNumberList = form.Bounds;
            WindowsPosSize.FormPhoneNumberListMaximized = form.WindowState == FormWindowState.Maximized;
        }

        private static void s_instance_Disposed(object sender, EventArgs e)
        {
            // Once this is null, DoDataUpdated and DoDataInserted return at once, and ShowNormal
            // builds a new form.
            s_instance = null;
        }
    }
}
