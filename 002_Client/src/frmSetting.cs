/*
 * Shows a settings object in a PropertyGrid inside a small dialog, and defines the two objects it
 * is given, SystemSetting and BackupSetting. These objects hold no state of their own: their
 * getters read the static ConfigProvider or CustomConfig, and their setters write straight back to
 * them. An edit is therefore stored as soon as the grid commits it, and closing the dialog has
 * nothing left to apply. The Category, DisplayName and Description attributes set how each
 * property is grouped and labelled in the grid. PaperConverter turns the paper name into a
 * drop-down of known papers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataProvider;

namespace Client
{
    /// <summary>
    /// 属性表设置窗口，改动即时保存
    /// </summary>
    public partial class frmSetting : Form
    {
        /// <summary>
        /// title becomes the window caption. setting is any object whose public properties the grid
        /// should edit, such as SystemSetting or BackupSetting below.
        /// </summary>
        public frmSetting(string title, object setting)
        {
            InitializeComponent();
            this.Text = title;
            // The grid reads values through this instance's getters and writes each edit through
            // its setters.
            this.propertyGrid1.SelectedObject = setting;
        }

        /// <summary>
        /// The grid is added before the button. Docking is worked out from the last-added control
        /// back, so btnOK takes its 32-pixel strip at the bottom first and the grid fills what
        /// remains. CancelButton is the same OK button, so Esc also closes with DialogResult.OK.
        /// The setters have already stored every edit, so there is nothing to roll back.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.ToolbarVisible = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOK.Height = 32;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(460, 520);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.Name = "frmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Button btnOK;
    }

    /// <summary>
    /// Receipt numbering, auto-save, print and font options. Because the class keeps no state, a
    /// new instance always shows the currently stored values.
    /// </summary>
    public class SystemSetting
    {
        [Category("收据编号"), DisplayName("编号前缀")] public string NoPreString { get { return ConfigProvider.NoPreString; } set { ConfigProvider.NoPreString = value; } }
        [Category("收据编号"), DisplayName("编号日期格式")] public string NoPreDateFormat { get { return ConfigProvider.NoPreDateFormat; } set { ConfigProvider.NoPreDateFormat = value; } }
        /// <summary>
        /// ConfigProvider decides what is actually kept here. The data tests expect a number
        /// without the current prefix and today's date to be refused, which leaves the old number
        /// in place.
        /// </summary>
        [Category("收据编号"), DisplayName("下一编号"), Description("下一张收据用此编号，其后的收据从它继续编号")]
        public string NextNo { get { return ConfigProvider.NextNo; } set { ConfigProvider.NextNo = value; } }
        [Category("保存"), DisplayName("自动保存新学生")] public bool IsAutoSaveKinder { get { return ConfigProvider.IsAutoSaveKinder; } set { ConfigProvider.IsAutoSaveKinder = value; } }
        [Category("保存"), DisplayName("自动保存新收费项目")] public bool IsAutoSaveGoods { get { return ConfigProvider.IsAutoSaveGoods; } set { ConfigProvider.IsAutoSaveGoods = value; } }
        [Category("打印"), DisplayName("日期带时间")] public bool ShowTimeWithDate { get { return ConfigProvider.ShowTimeWithDate; } set { ConfigProvider.ShowTimeWithDate = value; } }
        /// <summary>
        /// The grid edits Font values with its font editor. The data tests expect name, size and
        /// style to read back unchanged after reopening.
        /// </summary>
        [Category("字体"), DisplayName("单位名称")] public Font FontCompany { get { return ConfigProvider.FontCompany; } set { ConfigProvider.FontCompany = value; } }
        [Category("字体"), DisplayName("标题")] public Font FontTitle { get { return ConfigProvider.FontTitle; } set { ConfigProvider.FontTitle = value; } }
        [Category("字体"), DisplayName("编号")] public Font FontNo { get { return ConfigProvider.FontNo; } set { ConfigProvider.FontNo = value; } }
        [Category("字体"), DisplayName("表头")] public Font FontTableLabel { get { return ConfigProvider.FontTableLabel; } set { ConfigProvider.FontTableLabel = value; } }
        [Category("字体"), DisplayName("表格内容")] public Font FontTableValue { get { return ConfigProvider.FontTableValue; } set { ConfigProvider.FontTableValue = value; } }
        [Category("字体"), DisplayName("表外标签")] public Font FontOutLabel { get { return ConfigProvider.FontOutLabel; } set { ConfigProvider.FontOutLabel = value; } }
        [Category("字体"), DisplayName("表外内容")] public Font FontOutValue { get { return ConfigProvider.FontOutValue; } set { ConfigProvider.FontOutValue = value; } }
        [Category("字体"), DisplayName("底部文字")] public Font FontBottomText { get { return ConfigProvider.FontBottomText; } set { ConfigProvider.FontBottomText = value; } }
        [Category("字体"), DisplayName("右侧文字")] public Font FontRightText { get { return ConfigProvider.FontRightText; } set { ConfigProvider.FontRightText = value; } }
        [Category("打印"), DisplayName("外框线宽")] public int LineOutWidth { get { return ConfigProvider.LineOutWidth; } set { ConfigProvider.LineOutWidth = value; } }
        [Category("打印"), DisplayName("表格线宽")] public int LineInWidth { get { return ConfigProvider.LineInWidth; } set { ConfigProvider.LineInWidth = value; } }
        /// <summary>
        /// An empty LastPaper shows the first entry of ClientContent.ListPapers without storing it.
        /// Only a choice made in the grid writes LastPaper. The print test stores A5 here and
        /// expects the printed document to use that paper.
        /// </summary>
        [Category("打印"), DisplayName("纸张"), TypeConverter(typeof(PaperConverter))]
        public string Paper { get { return CustomConfig.LastPaper == "" ? ClientContent.ListPapers[0].Name : CustomConfig.LastPaper; } set { CustomConfig.LastPaper = value; } }

        /// <summary>
        /// Supported and Exclusive both return true, so the grid offers a drop-down and accepts
        /// only names from GetPapersArray. The list is fetched again each time the grid asks for
        /// it, so it follows changes to the paper list.
        /// </summary>
        private class PaperConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(ClientContent.GetPapersArray()); }
        }
    }

    /// <summary>
    /// Edits the backup folder and the two retention limits in CustomConfig. The client tests
    /// expect a backup file in DbBackupDir when the main form closes. With a count of 2, they
    /// expect the oldest backup to be removed once a third is made.
    /// </summary>
    public class BackupSetting
    {
        [DisplayName("备份目录"), Description("设置后，程序关闭时自动备份")] public string DbBackupDir { get { return CustomConfig.DbBackupDir; } set { CustomConfig.DbBackupDir = value; } }
        /// <summary>
        /// Nullable, so the grid can leave the value empty.
        /// </summary>
        [DisplayName("保留份数")] public int? DbBackupSaveCount { get { return CustomConfig.DbBackupSaveCount; } set { CustomConfig.DbBackupSaveCount = value; } }
        [DisplayName("保留天数")] public int? DbBackupSaveDays { get { return CustomConfig.DbBackupSaveDays; } set { CustomConfig.DbBackupSaveDays = value; } }
    }
}
