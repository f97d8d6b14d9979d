/*
 * Provides a read-only, full-row-select DataGridView with preset styling. It can also show a
 * DataTable in virtual mode, fetching each cell on demand through a list of column names.
 * SetSourceDataTable binds the table, UpdateCountDataTable swaps it and resizes the row count, and
 * Clear returns the grid to an empty, unbound state.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MstRecord
{
    public class UserControlDataGridView : DataGridView
    {
        public bool ShowCellFoucus
        {
            get { return ShowCellFoucus_; }
            set { ShowCellFoucus_ = value; }
        }
        private bool ShowCellFoucus_ = true;

        public UserControlDataGridView()
        {
            this.DoubleBuffered = true;

            Font headerFont = new Font(Font.FontFamily, 11);
            Font boldFont = new Font(Font.FontFamily, 11, FontStyle.Bold);
            // 自動設定
            AutoGenerateColumns = false;
            this.AutoSize = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ShowRowErrors = false;
            ShowCellErrors = false;
            // When false, the RowPrePaint handler below hides the focus rectangle.
            ShowCellFoucus = false;
            ReadOnly = true;
            MultiSelect = false;
            // 体裁
            BorderStyle = BorderStyle.FixedSingle;//枠線
            BackgroundColor = Color.White;//背景色
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;//行全体選択
            EnableHeadersVisualStyles = false;
            // ヘッダー行
            RowHeadersVisible = false;
            RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // ヘッダー列
            ColumnHeadersVisible = true;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            ColumnHeadersDefaultCellStyle.Font = headerFont;
            ColumnHeadersDefaultCellStyle.BackColor = Color.Orange;

            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            RowPrePaint += UserControlDataGridView_RowPrePaint;
        }

        public void Clear()
        {
            DataSource = null;
            VirtualMode = false;
            Rows.Clear();
            Columns.Clear();
        }

        private void UserControlDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (!ShowCellFoucus_)
            {
                // Clears only the Focus flag, so every other part of the row still paints.
                e.PaintParts &= ~DataGridViewPaintParts.Focus;
            }
        }

        private DataTable dt;
        private string[] headList;

        /// <summary>
        /// Adds no columns. headList maps each grid column index to a DataTable column name, so the
        /// caller's columns must line up with it by index.
        /// </summary>
        public void SetSourceDataTable(DataTable dt, ref string[] headList)
        {
            this.dt = dt;
            this.headList = headList;
            RowCount = dt.Rows.Count;
            CellValueNeeded += UserControlDataGridView_CellValueNeeded;
            VirtualMode = true;
            // Measuring only displayed cells avoids requesting every virtual row's value just to
            // size the columns.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Keeps the existing headList. Changing RowCount makes the grid ask for cell values again
        /// from the new table.
        /// </summary>
        public void UpdateCountDataTable(DataTable dt)
        {
            this.dt = dt;
            RowCount = dt.Rows.Count;
        }

        private void UserControlDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Skips rows past the table's end, for example when the table has shrunk.
            if (e.RowIndex < dt.Rows.Count)
            {
                // e.Valueに値を設定すると
                // その値がセルに表示される
                e.Value = dt.Rows[e.RowIndex][headList[e.ColumnIndex]];
            }
        }
    }
}
