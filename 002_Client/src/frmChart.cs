/*
 * Draws income for the last twelve months on a panel by hand. Picking a chart calls the matching
 * ChartProvider query, keeps its table in data and invalidates the panel. Paint then reads the
 * Name and Amount columns of that table and draws a line for the monthly view or bars for the
 * others. Resizing only triggers a repaint, so the drawing scales to the panel.
 */
using DataProvider;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 最近十二个月的收入图表：按月的折线，及按方式、负责人、学生、班级、收费项目的柱状图
    /// </summary>
    public partial class frmChart : Form
    {
        /// <summary>
        /// The order must match the combo box items: index 0 is the monthly line, and 1 to 6 are
        /// the grouped charts.
        /// </summary>
        private static readonly Func<DateTime, DateTime, DataTable>[] charts =
        {
            (s, e) => ChartProvider.ChartLineByTime("month", s, e), ChartProvider.ChartByPayType, ChartProvider.ChartByPeople1,
            ChartProvider.ChartByPeople2, ChartProvider.ChartByKinder, ChartProvider.ChartByClass, ChartProvider.ChartByGoods
        };
        private DataTable data;

        public frmChart()
        {
            InitializeComponent();
            this.cmbChart.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.cmbChart = new System.Windows.Forms.ComboBox();
            this.panelChart = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.cmbChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChart.Items.AddRange(new object[] { "月收入金额", "按缴费方式", "按图中左下角", "按图中右下角", "按学生", "按班级", "按收费项目" });
            this.cmbChart.Name = "cmbChart";
            this.cmbChart.SelectedIndexChanged += new System.EventHandler(this.cmbChart_SelectedIndexChanged);
            this.panelChart.BackColor = System.Drawing.Color.White;
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Name = "panelChart";
            this.panelChart.Paint += new System.Windows.Forms.PaintEventHandler(this.panelChart_Paint);
            this.panelChart.Resize += new System.EventHandler(this.panelChart_Resize);
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.cmbChart);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.Name = "frmChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收入金额图表（最近十二个月）";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbChart;
        private System.Windows.Forms.Panel panelChart;

        private void cmbChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            var end = DateTime.Now;
            // Start is the first day of the month eleven months back, so with the current month
            // the range spans twelve months. An index of -1 falls back to the first chart.
            data = charts[Math.Max(0, cmbChart.SelectedIndex)](new DateTime(end.Year, end.Month, 1).AddMonths(-11), end);
            panelChart.Invalidate();
        }

        private void panelChart_Resize(object sender, EventArgs e)
        {
            panelChart.Invalidate();
        }

        private void panelChart_Paint(object sender, PaintEventArgs e)
        {
            if (data == null || data.Rows.Count == 0) return;
            var g = e.Graphics;
            var rows = data.Rows.Cast<DataRow>().ToList();
            // The scale is at least 1, which avoids dividing by zero when every amount is 0.
            double max = Math.Max(1, rows.Max(r => Convert.ToDouble(r["Amount"])));
            // Margins are 40 units on every side. On a 900 by 460 panel with 12 rows, bottom is
            // 420, each slot is 820/12 ≈ 68.3 wide, and the largest amount reaches 380 units up.
            float left = 40, bottom = panelChart.Height - 40, step = (panelChart.Width - 2 * left) / rows.Count, height = bottom - 40;
            g.DrawLine(Pens.Black, left, bottom, panelChart.Width - left, bottom);
            PointF? last = null;
            for (int i = 0; i < rows.Count; i++)
            {
                double amount = Convert.ToDouble(rows[i]["Amount"]);
                float x = left + step * i, y = bottom - (float)(amount / max * height);
                // The monthly view joins the centers of neighbouring slots with a line. Other
                // views fill the middle 70 percent of each slot with a bar.
                if (cmbChart.SelectedIndex == 0)
                {
                    if (last.HasValue) g.DrawLine(new Pen(Color.RoyalBlue, 2), last.Value, new PointF(x + step / 2, y));
                    g.FillEllipse(Brushes.RoyalBlue, x + step / 2 - 3, y - 3, 6, 6);
                    last = new PointF(x + step / 2, y);
                }
                else g.FillRectangle(Brushes.SteelBlue, x + step * 0.15f, y, step * 0.7f, bottom - y);
                var center = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(amount.ToString("0.##"), Font, Brushes.Black, new RectangleF(x, y - 20, step, 20), center);
                g.DrawString(rows[i]["Name"].ToString(), Font, Brushes.Black, new RectangleF(x, bottom + 4, step, 34), center);
            }
        }
    }
}
