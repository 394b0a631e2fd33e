/*
 * The grid binds to table.DefaultView. The filter combo therefore narrows the shown rows through
 * RowFilter, while every edit, addition and deletion lands in the table's rows and their states.
 * Load hides Id and sets up either the filter or a combo box column. Add, Delete and OK act on the
 * table alone and leave saving to the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 编辑一张列表（增、改、删行），确定后由调用者按行状态保存；Id 列隐藏。
    /// column/items：asFilter 时为按该列筛选的下拉框（第一项为全部），否则该列用下拉选择。
    /// </summary>
    public partial class frmList : Form
    {
        private DataTable table;
        private string column;
        private ArrayList items;
        private bool asFilter;

        public frmList(string title, DataTable table, string column = null, ArrayList items = null, bool asFilter = false)
        {
            InitializeComponent();
            this.Text = title;
            this.table = table;
            this.column = column;
            this.items = items;
            this.asFilter = asFilter;
            this.grid.DataSource = table.DefaultView;
        }

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            this.grid.AllowUserToAddRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.cmbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Visible = false;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnAdd);
            this.panelBottom.Controls.Add(this.btnDelete);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Height = 44;
            this.panelBottom.Name = "panelBottom";
            this.btnOK.Location = new System.Drawing.Point(250, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "取消";
            this.btnAdd.Location = new System.Drawing.Point(10, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 28);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new System.Drawing.Point(95, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 28);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.cmbFilter);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.Name = "frmList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;

        private void frmList_Load(object sender, EventArgs e)
        {
            if (grid.Columns.Contains("Id")) grid.Columns["Id"].Visible = false;
            if (column == null) return;
            if (asFilter)
            {
                cmbFilter.Items.AddRange(items.ToArray());
                cmbFilter.Visible = true;
                cmbFilter.SelectedIndex = 0;
                return;
            }
            int index = grid.Columns[column].Index;
            // The bound text column is replaced at the same position by a combo box column bound
            // to the same field, so its cells pick from items.
            grid.Columns.RemoveAt(index);
            grid.Columns.Insert(index, new DataGridViewComboBoxColumn { Name = column, HeaderText = column, DataPropertyName = column, DataSource = items });
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 or no selection clears the filter. Otherwise quotes are doubled for filter
            // syntax, so O'Neil becomes [column] = 'O''Neil'.
            table.DefaultView.RowFilter = cmbFilter.SelectedIndex <= 0 ? "" : string.Format("[{0}] = '{1}'", column, cmbFilter.Text.Replace("'", "''"));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            var row = table.NewRow();
            // A new row takes the filtered value, so it stays visible under the current filter.
            if (asFilter && cmbFilter.SelectedIndex > 0) row[column] = cmbFilter.Text;
            table.Rows.Add(row);
            // Moves to the first visible cell, which is column 1 when a hidden Id column leads the
            // grid.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[grid.Columns.Contains("Id") ? 1 : 0];
            grid.BeginEdit(true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete drops an Added row from the table outright and marks any other row Deleted,
            // which SaveChanges turns into a delete call.
            if (grid.CurrentRow != null) ((DataRowView)grid.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            // Ending both the grid edit and the binding's current edit pushes the last typed value
            // into the table before the caller reads row states.
            BindingContext[table.DefaultView].EndCurrentEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
