/*
 * Main receipt window: it opens the database, fills the header and the five detail rows, saves and
 * reprints receipts, and lists saved receipts for a chosen time range. Loading runs OpenDatabase
 * and LoadLists, then starts a blank receipt with btnNew_Click and fills the grid with
 * btnSearch_Click. ShowRecord is the single path that puts a receipt on screen, and it ends by
 * storing a GetState snapshot in savedState. Closing the form compares that snapshot with a fresh
 * one to decide whether to ask about saving. SaveRecord writes the receipt, stores the last-used
 * values, reloads the lists, shows the receipt again and refreshes the grid.
 */
using Common;
using DataProvider;
using Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    public partial class frmMain : Form
    {
        private List<MyPrintRecord> listRecords = new List<MyPrintRecord>();
        /// <summary>
        /// The five detail controls in display order; GetDetails, ShowRecord and LoadLists reach
        /// the detail rows only through this array.
        /// </summary>
        private ucRecordDetail[] details;
        /// <summary>
        /// The GetState text captured when a receipt was last shown or saved, used on close to
        /// detect edits.
        /// </summary>
        private string savedState;

        public frmMain()
        {
            InitializeComponent();
            Instance = this;
            details = new[] { ucRecordDetail1, ucRecordDetail2, ucRecordDetail3, ucRecordDetail4, ucRecordDetail5 };
            // Any amount edit in a detail row recomputes the total and its written-out form.
            foreach (var uc in details) uc.AmountChanged += (s, e) => ShowAmount();
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.RowTemplate.Height = 32; // Mono 在行高容不下字体时不画单元格文字
            dtpDateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            foreach (Control c in new Control[] { dtpDateTime, cmbKinder, cmbPayType }) c.BringToFront();
        }

        #region 载入
        private void frmMain_Load(object sender, EventArgs e)
        {
            OpenDatabase();
            // Text from the designer is used as a format string, so the version is inserted only
            // where the title holds a {0} placeholder.
            Text = string.Format(Text, DataProvider.Version.VERSION_PLUS);
            txtCompany.Text = ConfigProvider.LastCompany;
            txtTitle.Text = ConfigProvider.LastTitle;
            txtBottomText.Text = ConfigProvider.LastBottomText;
            txtRightText.Text = ConfigProvider.LastRightText;
            txtDateTimeLabel.Text = ConfigProvider.LastDateTimeLabel;
            txtNoLabel.Text = ConfigProvider.LastNoLabel;
            txtPayTypeLabel.Text = ConfigProvider.LastPayTypeLabel;
            txtClassLabel.Text = ConfigProvider.LastClassLabel;
            txtKinderLabel.Text = ConfigProvider.LastKinderLabel;
            txtAmountHansLabel.Text = ConfigProvider.LastAmountHansLabel;
            txtColNameLabel.Text = ConfigProvider.LastColNameLabel;
            txtColTypeLabel.Text = ConfigProvider.LastColTypeLabel;
            txtColDescLabel.Text = ConfigProvider.LastColDescLabel;
            txtColPriceLabel.Text = ConfigProvider.LastColPriceLabel;
            txtColAmountLabel.Text = ConfigProvider.LastColAmountLabel;
            txtColRemarkLabel.Text = ConfigProvider.LastColRemarkLabel;
            txtUnitLabel.Text = ConfigProvider.LastUnitLabel;
            txtPeople1Label.Text = ConfigProvider.LastPeople1Label;
            txtPeople2Label.Text = ConfigProvider.LastPeople2Label;
            ckbShowTime.Checked = ConfigProvider.ShowTimeWithDate;
            ckbClickShowDetail.Checked = ConfigProvider.ClickShowDetail;
            // IndexOf returns -1 when the saved range is no longer in the list, and Math.Max turns
            // that into the first entry.
            cmbTimeRange.SelectedIndex = Math.Max(0, cmbTimeRange.Items.IndexOf(CustomConfig.LastRange));
            // A blank receipt is shown before the search, so the form never starts with no
            // currentRecord.
            btnNew_Click(sender, e);
            btnSearch_Click(sender, e);
        }

        /// <summary>
        /// 打开主数据库（旧版本则升级），并载入下拉列表
        /// </summary>
        internal void OpenDatabase()
        {
            ProviderFactory.DatabaseSet(ClientContent.MainDataBase, null);
            var version = ProviderFactory.DatabaseVersion;
            // A stored version lower than SQLScript.DBVERSION is upgraded before any list is read.
            if (version.CompareTo(SQLScript.DBVERSION) < 0) ProviderFactory.DatabaseUpdate(version);
            LoadLists();
        }

        private void LoadLists()
        {
            // The null is cast to MyClass to select the GetList overload that takes a class
            // argument.
            listClass = ClassProvider.GetList((MyClass)null);
            listGoods = GoodsProvider.GetList();
            cmbKinder.DropDownStyle = ConfigProvider.IsAutoSaveKinder ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            SetItems(cmbClass, listClass.Select(c => c.Name));
            // Called directly because SetItems may restore the same index, and then
            // SelectedIndexChanged does not fire.
            cmbClass_SelectedIndexChanged(null, null);
            SetItems(cmbPayType, ConfigProvider.NounPayTypes);
            SetItems(cmbPeople1, ConfigProvider.NounPeoples);
            SetItems(cmbPeople2, ConfigProvider.NounPeoples);
            foreach (var uc in details) uc.SetGoods(listGoods);
        }

        /// <summary>
        /// Replaces the items but keeps the current choice when its text is still in the new list;
        /// otherwise IndexOf gives -1 and the selection is cleared.
        /// </summary>
        private static void SetItems(ComboBox cmb, IEnumerable<string> items)
        {
            string text = cmb.Text;
            cmb.Items.Clear();
            cmb.Items.AddRange(items.ToArray());
            cmb.SelectedIndex = cmb.Items.IndexOf(text);
        }

        /// <summary>
        /// 选中文字对应的项，列表中没有时加入
        /// </summary>
        private static void SelectText(ComboBox cmb, string text)
        {
            // Empty or null text is never added as an item; null is looked up as "", so it ends
            // with no selection unless "" is an item.
            if (!string.IsNullOrEmpty(text) && !cmb.Items.Contains(text)) cmb.Items.Add(text);
            cmb.SelectedIndex = cmb.Items.IndexOf(text ?? "");
        }
        #endregion

        #region 收据
        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowRecord(new MyPrintRecord { No = ConfigProvider.NextNo, DateTime = DateTime.Now, PayType = ConfigProvider.LastPayType,
                People1 = ConfigProvider.LastPeople1, People2 = ConfigProvider.LastPeople2 }, new List<MyPrintRecordDetail>());
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Only a receipt with no Id, one that has not been saved, follows the clock; a loaded
            // receipt keeps its stored time.
            if (currentRecord != null && string.IsNullOrEmpty(currentRecord.Id)) dtpDateTime.Value = DateTime.Now;
        }

        private void ShowRecord(MyPrintRecord record, List<MyPrintRecordDetail> listDetail)
        {
            currentRecord = record;
            txtNo.Text = record.No;
            dtpDateTime.Value = record.DateTime;
            // The student is cleared before the class is set, so a name from the previous receipt
            // cannot stay behind if the class change refills the list.
            cmbKinder.SelectedIndex = -1;
            cmbKinder.Text = "";
            // FindIndex returns -1 when no class has the record's ClassId, which leaves the class
            // unselected.
            cmbClass.SelectedIndex = listClass.FindIndex(c => c.Id == record.ClassId);
            cmbKinder.SelectedIndex = cmbKinder.Items.IndexOf(record.KinderName ?? "");
            // A name that is not in the list is still shown as typed text.
            if (cmbKinder.SelectedIndex < 0) cmbKinder.Text = record.KinderName;
            SelectText(cmbPayType, record.PayType);
            SelectText(cmbPeople1, record.People1);
            SelectText(cmbPeople2, record.People2);
            // Each control gets the detail whose Index equals its own, or null, which empties the
            // row; an empty list therefore clears all five.
            foreach (var uc in details) uc.MyDetail = listDetail.FirstOrDefault(d => d.Index == uc.Index);
            ShowAmount();
            // Taken after every field is filled, so a receipt that has just been shown counts as
            // unchanged.
            savedState = GetState();
        }

        private void ShowAmount()
        {
            // The total is summed as double and converted to decimal for the written-out amount;
            // 120.5 plus 30 displays as "150.50".
            double amount = GetDetails().Sum(d => d.Amount);
            txtAmount.Text = amount.ToString("0.00");
            txtAmountHans.Text = MoneyHelper.ToHans((decimal)amount);
        }

        private List<MyPrintRecordDetail> GetDetails()
        {
            return details.Select(uc => uc.MyDetail).Where(d => d != null).ToList();
        }

        /// <summary>
        /// 收据内容，用来判断是否有未保存的修改
        /// </summary>
        private string GetState()
        {
            // Only class, student, pay type, the two people and the detail fields are compared, so
            // edits to the number, the time or the labels do not trigger the close prompt.
            return string.Join("|", cmbClass.Text, cmbKinder.Text, cmbPayType.Text, cmbPeople1.Text, cmbPeople2.Text,
                string.Join(";", GetDetails().Select(d => d.Name + d.Type + d.Price + d.Quantity + d.DePrice + d.DeQuantity)));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveRecord();
        }

        internal bool SaveRecord()
        {
            var listDetail = GetDetails();
            // Both checks run before currentRecord is touched, and the false result lets the
            // closing handler cancel the close.
            if (cmbKinder.Text.Trim() == "")
            {
                MessageBox.Show("请选择学生！", "保存");
                return false;
            }
            if (listDetail.Count == 0)
            {
                MessageBox.Show("请至少填写一项收费项目！", "保存");
                return false;
            }
            // Read before Save, so the receipt number advances only for a receipt that had no Id.
            bool isNew = string.IsNullOrEmpty(currentRecord.Id);
            // With no class selected, a placeholder with an empty Id is used and ClassName becomes
            // null.
            var myClass = cmbClass.SelectedIndex < 0 ? new MyClass { Id = "" } : listClass[cmbClass.SelectedIndex];
            currentRecord.No = txtNo.Text;
            currentRecord.DateTime = dtpDateTime.Value;
            currentRecord.ClassId = myClass.Id;
            currentRecord.ClassName = myClass.Name;
            currentRecord.KinderName = cmbKinder.Text.Trim();
            currentRecord.Amount = listDetail.Sum(d => d.Amount);
            currentRecord.PayType = cmbPayType.Text;
            currentRecord.People1 = cmbPeople1.Text;
            currentRecord.People2 = cmbPeople2.Text;
            currentRecord.User = Program.User;
            PrintRecordProvider.Save(currentRecord, listDetail);
            // The trailing digits are incremented and padded back to their width: "SJ0099" becomes
            // "SJ0100" and "SJ999" becomes "SJ1000"; a number with no trailing digits is stored
            // again unchanged.
            if (isNew) ConfigProvider.NextNo = System.Text.RegularExpressions.Regex.Replace(currentRecord.No, @"\d+$", m => (long.Parse(m.Value) + 1).ToString(new string('0', m.Length)));
            SaveLabels();
            ConfigProvider.LastPayType = currentRecord.PayType;
            ConfigProvider.LastPeople1 = currentRecord.People1;
            ConfigProvider.LastPeople2 = currentRecord.People2;
            // A new student name is stored under the selected class Id, or under "" when no class
            // is selected.
            if (ConfigProvider.IsAutoSaveKinder && !listKinder.Exists(k => k.Name == currentRecord.KinderName))
                KinderProvider.Insert(new MyKinder { Name = currentRecord.KinderName, Category = myClass.Id });
            // A goods name that is not yet in listGoods is stored with the name, type and price of
            // this receipt's detail.
            if (ConfigProvider.IsAutoSaveGoods)
                foreach (var d in listDetail.Where(d => !listGoods.Exists(g => g.Name == d.Name)))
                    GoodsProvider.Insert(new MyGoods { Name = d.Name, Type = d.Type, Price = d.Price });
            // Reloading makes newly inserted students and goods selectable, and showing the
            // receipt again resets savedState to the saved content.
            LoadLists();
            ShowRecord(currentRecord, listDetail);
            btnSearch_Click(null, null);
            return true;
        }

        private void SaveLabels()
        {
            ConfigProvider.LastCompany = txtCompany.Text;
            ConfigProvider.LastTitle = txtTitle.Text;
            ConfigProvider.LastBottomText = txtBottomText.Text;
            ConfigProvider.LastRightText = txtRightText.Text;
            ConfigProvider.LastDateTimeLabel = txtDateTimeLabel.Text;
            ConfigProvider.LastNoLabel = txtNoLabel.Text;
            ConfigProvider.LastPayTypeLabel = txtPayTypeLabel.Text;
            ConfigProvider.LastClassLabel = txtClassLabel.Text;
            ConfigProvider.LastKinderLabel = txtKinderLabel.Text;
            ConfigProvider.LastAmountHansLabel = txtAmountHansLabel.Text;
            ConfigProvider.LastColNameLabel = txtColNameLabel.Text;
            ConfigProvider.LastColTypeLabel = txtColTypeLabel.Text;
            ConfigProvider.LastColDescLabel = txtColDescLabel.Text;
            ConfigProvider.LastColPriceLabel = txtColPriceLabel.Text;
            ConfigProvider.LastColAmountLabel = txtColAmountLabel.Text;
            ConfigProvider.LastColRemarkLabel = txtColRemarkLabel.Text;
            ConfigProvider.LastUnitLabel = txtUnitLabel.Text;
            ConfigProvider.LastPeople1Label = txtPeople1Label.Text;
            ConfigProvider.LastPeople2Label = txtPeople2Label.Text;
            ConfigProvider.ShowTimeWithDate = ckbShowTime.Checked;
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control) return;
            // Ctrl+N, Ctrl+S and Ctrl+P mirror the buttons; any other Ctrl key returns without
            // marking the event handled.
            if (e.KeyCode == Keys.N) btnNew_Click(sender, e);
            else if (e.KeyCode == Keys.S) btnSave_Click(sender, e);
            else if (e.KeyCode == Keys.P) btnPrint_Click(sender, e);
            else return;
            e.Handled = true;
        }
        #endregion

        #region 收据记录
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DateTime start, end;
            GetTimeRange(cmbTimeRange.Text, DateTime.Now, out start, out end);
            filterOfOrder = new MyPrintRecordFilter { TimeStart = start, TimeEnd = end };
            listRecords = PrintRecordProvider.GetList(filterOfOrder);
            // Clearing DataSource first makes the grid rebind to the new list.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = listRecords;
            dataGridView1.AutoResizeColumns();
        }

        /// <summary>
        /// 今天, 昨天, 最近7天, 最近30天, 本月, 上个月
        /// </summary>
        internal static void GetTimeRange(string range, DateTime now, out DateTime start, out DateTime end)
        {
            // start is midnight of the first day; end is one second before the exclusive bound.
            // For "最近7天" that is six days before today at 00:00 through today at 23:59:59, and for
            // "本月" it is the 1st at 00:00 through 23:59:59 on the last day. Unrecognised text
            // gives today.
            var today = now.Date;
            // Subtracting Day-1 days gives the 1st of the month: on the 15th, 14 days are taken
            // off.
            var month = today.AddDays(1 - today.Day);
            start = range == "昨天" ? today.AddDays(-1) : range == "最近7天" ? today.AddDays(-6) : range == "最近30天" ? today.AddDays(-29)
                : range == "本月" ? month : range == "上个月" ? month.AddMonths(-1) : today;
            end = (range == "昨天" ? today : range == "本月" ? month.AddMonths(1) : range == "上个月" ? month : today.AddDays(1)).AddSeconds(-1);
        }

        private MyPrintRecord SelectedRecord
        {
            // Null when no row is selected or the row is not bound to a MyPrintRecord.
            get { return dataGridView1.SelectedRows.Count > 0 ? dataGridView1.SelectedRows[0].DataBoundItem as MyPrintRecord : null; }
        }

        private void ShowSelected()
        {
            var record = SelectedRecord;
            // The details are read again from the provider by the record's Id instead of being
            // taken from the grid.
            if (record != null) ShowRecord(record, PrintRecordProvider.GetDetailList(record.Id));
        }

        private void DataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // When the option is off, only a double-click, the menu or the edit button opens the
            // selected receipt.
            if (ckbClickShowDetail.Checked) ShowSelected();
        }

        private void DataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSelected();
        }

        private void tsmi查看明细_Click(object sender, EventArgs e)
        {
            ShowSelected();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ShowSelected();
        }

        private void tsmi以此新建_Click(object sender, EventArgs e)
        {
            var record = SelectedRecord;
            if (record == null) return;
            var listDetail = PrintRecordProvider.GetDetailList(record.Id);
            // Copies the student, class, people and detail rows, but takes the next number and the
            // current time, and leaves Id empty, so saving it creates a new receipt.
            ShowRecord(new MyPrintRecord { No = ConfigProvider.NextNo, DateTime = DateTime.Now, ClassId = record.ClassId, KinderName = record.KinderName,
                PayType = record.PayType, People1 = record.People1, People2 = record.People2 }, listDetail);
        }

        private void tsmi删除_Click(object sender, EventArgs e)
        {
            var record = SelectedRecord;
            if (record == null || MessageBox.Show("确定删除收据 " + record.No + " 吗？", "删除", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            PrintRecordProvider.Delete(record.Id);
            // If the receipt on screen was deleted, it is replaced with a blank receipt so a later
            // save does not reuse its Id.
            if (record.Id == currentRecord.Id) btnNew_Click(sender, e);
            btnSearch_Click(sender, e);
        }

        private void btnDisabled_Click(object sender, EventArgs e)
        {
            var record = SelectedRecord;
            if (record == null) return;
            // Toggles IsDisabled between 1 and 0, so the same action voids a receipt and restores
            // it.
            PrintRecordProvider.SetDisabled(record.Id, record.IsDisabled == 1 ? 0 : 1);
            btnSearch_Click(sender, e);
        }

        private void tsmi作废_Click(object sender, EventArgs e)
        {
            btnDisabled_Click(sender, e);
        }
        #endregion

        #region 关闭
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GetState() != savedState)
            {
                var result = MessageBox.Show("收据已修改，是否保存？", "关闭", MessageBoxButtons.YesNoCancel);
                // Cancel, or a Yes whose save fails validation, keeps the form open; No closes
                // without saving the receipt.
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveRecord()))
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The labels, the time range and the click option are stored on every completed close,
            // even when the receipt was discarded.
            SaveLabels();
            CustomConfig.LastRange = cmbTimeRange.Text;
            ConfigProvider.ClickShowDetail = ckbClickShowDetail.Checked;
            // A backup runs only when a backup folder is configured.
            if (CustomConfig.DbBackupDir != "") BackupDatabase();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The database closes after the form has closed, after any save or backup made during
            // closing.
            ProviderFactory.DatabaseClose();
        }
        #endregion
    }
}
