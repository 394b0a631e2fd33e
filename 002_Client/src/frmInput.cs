/*
 * Builds a dialog from label and initial-value pairs, with one label and text box per pair placed
 * 32 pixels apart. Values returns the typed texts in pair order. An odd last argument has no
 * partner and is ignored.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 输入框：每对参数为 标签, 初值；标签含“密码”的框隐藏输入
    /// </summary>
    public partial class frmInput : Form
    {
        private TextBox[] boxes;

        public frmInput(string title, params string[] labelsAndValues)
        {
            InitializeComponent();
            this.Text = title;
            boxes = new TextBox[labelsAndValues.Length / 2];
            for (int i = 0; i < boxes.Length; i++)
            {
                this.Controls.Add(new Label { Text = labelsAndValues[2 * i] + "：", Location = new Point(12, 15 + 32 * i), AutoSize = true });
                boxes[i] = new TextBox { Text = labelsAndValues[2 * i + 1], Location = new Point(110, 12 + 32 * i), Width = 250,
                    UseSystemPasswordChar = labelsAndValues[2 * i].Contains("密码") };
                this.Controls.Add(boxes[i]);
            }
            // Height grows by 32 per box. The buttons are anchored to the bottom, so two boxes
            // give a 124-high client area and the buttons move down to match.
            this.ClientSize = new Size(380, 60 + 32 * boxes.Length);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(200, 65);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 100);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public string[] Values
        {
            get { return boxes.Select(b => b.Text).ToArray(); }
        }
    }
}
