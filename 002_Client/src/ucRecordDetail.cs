/*
 * One editable line of a receipt: a combo box for the item name, four number boxes, and a label
 * showing the line total. Every edit funnels into Input_TextChanged, which builds a
 * MyPrintRecordDetail through the MyDetail getter, shows its Amount and raises AmountChanged so
 * the owning form can re-total. SetGoods fills the name list. Picking a listed item copies its
 * type and price, while typing a name that matches one copies only its type. OnLayout places the
 * controls from NameLabelWidth and NameWidth, and both setters re-run it.
 */
using Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 一行收费明细：项目、单价×数量 - 扣减单价×扣减数量 = 金额
    /// </summary>
    public partial class ucRecordDetail : UserControl
    {
        /// <summary>
        /// Kept in the same order as cmbName.Items, so SelectedIndex indexes straight into it. It
        /// starts empty, so lookups before SetGoods find nothing.
        /// </summary>
        private List<MyGoods> listGoods = new List<MyGoods>();
        /// <summary>
        /// Goods type of the current name. It is not shown on screen, but it is copied into
        /// MyDetail. It is set from the goods list or from an assigned MyDetail.
        /// </summary>
        private string type = "";
        private int nameWidth = 240;

        /// <summary>
        /// Raised after each change to the name or any number box, including changes made by the
        /// MyDetail setter. It is raised even when the line has no name.
        /// </summary>
        public event EventHandler AmountChanged;

        public ucRecordDetail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.txtDePrice = new System.Windows.Forms.TextBox();
            this.txtDeQuantity = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.cmbName.Name = "cmbName";
            this.cmbName.Width = 100;
            this.cmbName.TextChanged += new System.EventHandler(this.cmbName_TextChanged);
            this.cmbName.SelectedIndexChanged += new System.EventHandler(this.cmbName_SelectedIndexChanged);
            foreach (var txt in new[] { this.txtPrice, this.txtQuantity, this.txtDePrice, this.txtDeQuantity })
                txt.TextChanged += new System.EventHandler(this.Input_TextChanged);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbName, this.txtPrice, this.txtQuantity, this.txtDePrice, this.txtDeQuantity, this.lblAmount });
            this.Name = "ucRecordDetail";
            this.Size = new System.Drawing.Size(448, 23);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbName;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.TextBox txtDePrice;
        private System.Windows.Forms.TextBox txtDeQuantity;
        private System.Windows.Forms.Label lblAmount;

        /// <summary>
        /// Copied unchanged into MyDetail.Index; nothing in this control sets it.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 项目名称框的宽度
        /// </summary>
        public int NameLabelWidth
        {
            get { return cmbName.Width; }
            set { cmbName.Width = value; PerformLayout(); }
        }

        /// <summary>
        /// 单价、数量、扣减单价、扣减数量四个框合计的宽度
        /// </summary>
        public int NameWidth
        {
            get { return nameWidth; }
            set { nameWidth = value; PerformLayout(); }
        }

        /// <summary>
        /// Reading returns 0 for empty or unparsable text (see Parse). Writing puts the float's
        /// string form into the box, which raises TextChanged and recomputes the amount.
        /// </summary>
        public float Price { get { return Parse(txtPrice); } set { txtPrice.Text = value.ToString(); } }
        public float Quantity { get { return Parse(txtQuantity); } set { txtQuantity.Text = value.ToString(); } }
        public float DePrice { get { return Parse(txtDePrice); } set { txtDePrice.Text = value.ToString(); } }
        public float DeQuantity { get { return Parse(txtDeQuantity); } set { txtDeQuantity.Text = value.ToString(); } }

        /// <summary>
        /// 未填项目名称时为 null；设为 null 清空本行
        /// </summary>
        public MyPrintRecordDetail MyDetail
        {
            // Returns null when the trimmed name is empty, whatever the numbers say; otherwise a
            // new object on each call, with the name trimmed. The client test expects lines of
            // 1000 × 1 − 50 × 2 = 900 and 12.5 × 20 = 250 to total 1150.
            get
            {
                if (cmbName.Text.Trim() == "") return null;
                return new MyPrintRecordDetail { Index = Index, Name = cmbName.Text.Trim(), Type = type, Price = Price, Quantity = Quantity, DePrice = DePrice, DeQuantity = DeQuantity };
            }
            // Clearing the selection first means the new text starts with no item selected. type
            // is assigned after Text, so it overrides what cmbName_TextChanged looked up. The
            // numbers come after the name, so the record's own price wins over a price copied on
            // selection. A null value leaves an empty name, quantity 1 and zeros, so the getter
            // then returns null. The final call refreshes the label even when no text changed,
            // because TextChanged does not fire for an unchanged value.
            set
            {
                cmbName.SelectedIndex = -1;
                cmbName.Text = value == null ? "" : value.Name;
                type = value == null ? "" : value.Type;
                Price = value == null ? 0 : (float)value.Price;
                Quantity = value == null ? 1 : (float)value.Quantity;
                DePrice = value == null ? 0 : (float)value.DePrice;
                DeQuantity = value == null ? 0 : (float)value.DeQuantity;
                Input_TextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The typed name is saved and put back in case clearing the items also clears the text.
        /// Restoring it runs cmbName_TextChanged against the new list. Items are added in list
        /// order to keep SelectedIndex aligned with listGoods.
        /// </summary>
        public void SetGoods(List<MyGoods> goods)
        {
            string name = cmbName.Text;
            listGoods = goods;
            cmbName.Items.Clear();
            foreach (var g in goods) cmbName.Items.Add(g.Name);
            cmbName.Text = name;
        }

        /// <summary>
        /// Empty, blank or non-numeric text reads as 0, so a half-typed value never throws. Parsing
        /// follows the current culture, as ToString in the setters does.
        /// </summary>
        private static float Parse(TextBox txt)
        {
            float value;
            return float.TryParse(txt.Text, out value) ? value : 0;
        }

        /// <summary>
        /// lblAmount is the last of the six child controls that InitializeComponent creates. A
        /// non-null lblAmount therefore means every control used below exists; before that, layout
        /// returns early.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (lblAmount == null) return;
            // With the defaults, cmbName is 100 wide, so x = 102 and w = 240 / 4 = 60. The boxes
            // start at 102, 162, 222 and 282, each 58 wide, and lblAmount starts at 342 with width
            // 448 − 342 = 106.
            int x = cmbName.Width + 2, w = NameWidth / 4;
            foreach (var txt in new[] { txtPrice, txtQuantity, txtDePrice, txtDeQuantity })
            {
                txt.SetBounds(x, 0, w - 2, Height);
                x += w;
            }
            // Math.Max keeps the label width at 0 instead of a negative value when the boxes run
            // past the control's width.
            lblAmount.SetBounds(x, 0, Math.Max(0, Width - x), Height);
        }

        /// <summary>
        /// Matches the trimmed text exactly against goods names. A name with no match leaves type
        /// as it was. The amount is refreshed either way.
        /// </summary>
        private void cmbName_TextChanged(object sender, EventArgs e)
        {
            var goods = listGoods.Find(g => g.Name == cmbName.Text.Trim());
            if (goods != null) type = goods.Type;
            Input_TextChanged(sender, e);
        }

        /// <summary>
        /// SelectedIndex −1, as the MyDetail setter sets it, is ignored. Assigning Price updates
        /// txtPrice, whose TextChanged recomputes the amount; the quantity and deduction boxes keep
        /// their values.
        /// </summary>
        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbName.SelectedIndex < 0) return;
            type = listGoods[cmbName.SelectedIndex].Type;
            Price = (float)listGoods[cmbName.SelectedIndex].Price;
        }

        /// <summary>
        /// Goes through MyDetail so the total follows the same empty-name rule. No name gives a
        /// blank label; otherwise a line worth 900 shows "= 900.00".
        /// </summary>
        private void Input_TextChanged(object sender, EventArgs e)
        {
            var detail = MyDetail;
            lblAmount.Text = detail == null ? "" : "= " + detail.Amount.ToString("0.00");
            if (AmountChanged != null) AmountChanged(this, e);
        }
    }
}
