/*
 * xUnit tests that drive the main form in-process, through its controls, context-menu items and a
 * few public methods, and then check the stored data through the providers. xUnit creates a new
 * class instance for each test, so the constructor's Db.Open call and the admin user are set
 * before every test. Open shows a frmMain and pumps pending messages. C finds a control by name
 * anywhere in the form. Click fires a context-menu item by name, and Line fills one receipt row
 * through ucRecordDetail.MyDetail. Modal dialogs are met inside using blocks of Dialogs, whose
 * given actions and Seen entries the assertions rely on. Tests that change CustomConfig or
 * ConfigProvider values set them back at the end so later tests see the defaults.
 */
using Client;
using DataProvider;
using Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ClientTests
    {
        /// <summary>
        /// The range runs from MinValue to MaxValue, so provider queries with this filter return
        /// every record, whatever its time.
        /// </summary>
        private static readonly MyPrintRecordFilter All = new MyPrintRecordFilter { TimeStart = DateTime.MinValue, TimeEnd = DateTime.MaxValue };

        public ClientTests()
        {
            Db.Open();
            Program.User = "admin";
        }

        /// <summary>
        /// Show raises Load. DoEvents then handles queued window messages before the test reads any
        /// control. Callers dispose the form themselves.
        /// </summary>
        private static frmMain Open()
        {
            var form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches nested containers too. It throws if no control has that name, and the cast
        /// throws if the control is not a T. When several controls share the name, the first one
        /// found is used.
        /// </summary>
        private static T C<T>(frmMain form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Looks the item name up in each of the four context menus and clicks it in every menu
        /// that has it. A name found in none of them does nothing.
        /// </summary>
        private static void Click(frmMain form, string item)
        {
            foreach (var menu in new[] { "cmsRecord", "cmsSetting", "cmsDatabase", "cmsHelp" })
                if (Db.Get<ContextMenuStrip>(form, menu).Items.ContainsKey(item)) Db.Get<ContextMenuStrip>(form, menu).Items[item].PerformClick();
        }

        /// <summary>
        /// index is zero-based, while the line controls are named from ucRecordDetail1. The whole
        /// line is replaced through the MyDetail setter, so its amount and the form's totals update
        /// as if the values were typed.
        /// </summary>
        private static void Line(frmMain form, int index, string name, float price, float quantity, float dePrice = 0, float deQuantity = 0)
        {
            var line = Db.Get<ucRecordDetail>(form, "ucRecordDetail" + (index + 1));
            line.MyDetail = new MyPrintRecordDetail { Index = index, Name = name, Price = price, Quantity = quantity, DePrice = dePrice, DeQuantity = deQuantity };
        }

        /// <summary>
        /// A fresh form shows the version in its caption and the stored next number in txtNo.
        /// </summary>
        [Fact]
        public void StartShowsTheReceiptAndTheList()
        {
            var form = Open();
            Assert.Contains("Ver " + DataProvider.Version.VERSION_PLUS, form.Text);
            Assert.Equal(ConfigProvider.NextNo, C<TextBox>(form, "txtNo").Text);
            Assert.True(C<DataGridView>(form, "dataGridView1").Visible);
            Assert.True(C<TextBox>(form, "txtTitle").Visible);
            form.Dispose();
        }

        [Fact]
        public void ReceiptIsSavedEditedVoidedAndDeleted()
        {
            // Init empties the receipts first, so Single below sees only the receipt saved in this
            // test.
            InitProvider.Init();
            ConfigProvider.NounPayTypes = new List<string> { "现金", "微信" };
            ClassProvider.Insert(new MyClass { Name = "苹果班" });
            ClassProvider.Insert(new MyClass { Name = "香蕉班" });
            var apple = ClassProvider.GetOne(new MyClass { Name = "苹果班" });
            KinderProvider.Insert(new MyKinder { Name = "王小明", Category = apple.Id });
            KinderProvider.Insert(new MyKinder { Name = "李小红", Category = ClassProvider.GetOne(new MyClass { Name = "香蕉班" }).Id });
            GoodsProvider.Insert(new MyGoods { Name = "床品费", Type = "杂费", Price = 300 });
            var form = Open();
            string no = C<TextBox>(form, "txtNo").Text;
            C<ComboBox>(form, "cmbClass").Text = "苹果班";
            // Choosing 苹果班 narrows the student list to that class's one student.
            Assert.Equal(new object[] { "王小明" }, C<ComboBox>(form, "cmbKinder").Items.Cast<object>());
            C<ComboBox>(form, "cmbKinder").SelectedIndex = 0;
            C<ComboBox>(form, "cmbPayType").Text = "微信";
            C<TextBox>(form, "txtCompany").Text = "阳光幼儿园";
            Line(form, 0, "保育费", 1000, 1, 50, 2);
            Line(form, 1, "伙食费", 12.5f, 20);
            // 900 + 250: the first line is 1000 × 1 − 50 × 2 and the second is 12.5 × 20.
            Assert.Equal("1150.00", C<TextBox>(form, "txtAmount").Text);
            // A whole amount carries no 元, matching MoneyHelper's results for integers in the data
            // tests.
            Assert.Equal("壹千壹百伍拾", C<TextBox>(form, "txtAmountHans").Text);
            Assert.True(form.SaveRecord());
            var saved = PrintRecordProvider.GetList(All).Single();
            Assert.Equal(new object[] { no, "王小明", "苹果班", 1150d, "微信", "admin" }, new object[] { saved.No, saved.KinderName, saved.ClassName, saved.Amount, saved.PayType, saved.User });
            Assert.Equal("阳光幼儿园", ConfigProvider.LastCompany);
            C<Button>(form, "btnNew").PerformClick();
            Assert.NotEqual(no, C<TextBox>(form, "txtNo").Text);
            // An empty receipt is expected to be refused, with Dialogs in scope for any dialog
            // that raises.
            using (new Dialogs()) Assert.False(form.SaveRecord());
            var line = Db.Get<ucRecordDetail>(form, "ucRecordDetail1");
            var cmbName = (ComboBox)line.Controls["cmbName"];
            // Picking a listed item copies its type and price. The expected amount of 300 implies
            // the line's quantity is 1 after btnNew.
            cmbName.SelectedIndex = cmbName.Items.IndexOf("床品费");
            Assert.Equal("床品费 杂费 300", line.MyDetail.Name + " " + line.MyDetail.Type + " " + line.MyDetail.Amount);

            var grid = C<DataGridView>(form, "dataGridView1");
            // The number column must be wider than the receipt number's text in the grid font.
            Assert.True(grid.Columns[0].Width > TextRenderer.MeasureText(no, grid.RowsDefaultCellStyle.Font).Width);
            // With ClickShowDetail on, selecting a row loads that receipt, so txtNo shows the
            // saved number again.
            C<CheckBox>(form, "ckbClickShowDetail").Checked = true;
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Assert.Equal(no, C<TextBox>(form, "txtNo").Text);
            C<Button>(form, "btnNew").PerformClick();
            grid.Rows[0].Selected = true;
            C<Button>(form, "btnEdit").PerformClick();
            Assert.Equal("王小明", C<ComboBox>(form, "cmbKinder").Text);
            Line(form, 1, "伙食费", 10, 20);
            Assert.True(form.SaveRecord());
            Assert.Equal(1100d, PrintRecordProvider.GetList(All).Single().Amount);

            grid.Rows[0].Selected = true;
            // btnDisabled is expected to set the remark to 已作废. The 作废 menu item after it is
            // expected to leave IsDisabled at 0.
            C<Button>(form, "btnDisabled").PerformClick();
            Assert.Equal("已作废", PrintRecordProvider.GetList(All).Single().Remark);
            Click(form, "tsmi作废");
            Assert.Equal(0, PrintRecordProvider.GetList(All).Single().IsDisabled);

            grid.Rows[0].Selected = true;
            // 以此新建 fills a new receipt from the selected one, keeping student and amount but
            // taking a new number.
            Click(form, "tsmi以此新建");
            Assert.Equal(new[] { "王小明", "1100.00" }, new[] { C<ComboBox>(form, "cmbKinder").Text, C<TextBox>(form, "txtAmount").Text });
            Assert.NotEqual(no, C<TextBox>(form, "txtNo").Text);
            grid.Rows[0].Selected = true;
            // The delete confirmation is answered with Dialogs.Press(0). The record and its grid
            // row are then expected to be gone.
            using (new Dialogs(Dialogs.Press(0))) Click(form, "tsmi删除");
            Assert.Empty(PrintRecordProvider.GetList(All));
            Assert.Equal(0, grid.Rows.Count);
            form.Dispose();
        }

        /// <summary>
        /// Returns a dialog action that appends a row to the table behind the dialog's first
        /// DataGridView and then clicks its btnOK. Values are positional, so a leading null leaves
        /// the first column empty.
        /// </summary>
        private static Action<Form> AddRow(params object[] values)
        {
            return f =>
            {
                ((DataView)f.Controls.OfType<DataGridView>().First().DataSource).Table.Rows.Add(values);
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
            };
        }

        [Fact]
        public void ListsAndSystemSettingsReachTheReceipt()
        {
            var form = Open();
            // The two actions are listed in the order the two list dialogs open inside the block.
            using (new Dialogs(AddRow("支付宝"), AddRow(null, "测试班"))) { Click(form, "btnPayTypeSetting"); Click(form, "btnClassSetting"); }
            using (new Dialogs(AddRow(null, "测试生", "测试班"))) Click(form, "btnKinderSetting");
            Assert.Contains("支付宝", C<ComboBox>(form, "cmbPayType").Items.Cast<string>());
            C<ComboBox>(form, "cmbClass").Text = "测试班";
            Assert.Equal(new object[] { "测试生" }, C<ComboBox>(form, "cmbKinder").Items.Cast<object>());
            // The dialog's grid edits a SystemSetting, whose NoPreString setter writes straight to
            // ConfigProvider. Closing the dialog is enough for the new prefix to reach txtNo.
            using (new Dialogs(f => { ((SystemSetting)f.Controls.OfType<PropertyGrid>().First().SelectedObject).NoPreString = "XY"; f.Close(); }))
                Click(form, "btnSystemSetting");
            Assert.StartsWith("XY" + DateTime.Now.ToString("yyyyMMdd"), C<TextBox>(form, "txtNo").Text);
            // Clears the prefix so later tests build numbers without it.
            ConfigProvider.NoPreString = "";
            form.Dispose();
        }

        [Fact]
        public void KeysAndClosingKeepTheStateAndBackUp()
        {
            CustomConfig.DbBackupDir = Path.Combine(Db.Dir, "closing");
            var form = Open();
            Line(form, 0, "保育费", 1000, 1);
            // The key handler is private, so it is called by reflection. Ctrl+N starts a new
            // receipt, which empties the first line.
            typeof(frmMain).GetMethod("FrmMain_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { form, new KeyEventArgs(Keys.Control | Keys.N) });
            Assert.Null(Db.Get<ucRecordDetail>(form, "ucRecordDetail1").MyDetail);
            Line(form, 0, "保育费", 1000, 1);
            C<ComboBox>(form, "cmbTimeRange").Text = "本月";
            C<CheckBox>(form, "ckbClickShowDetail").Checked = true;
            // Closing asks once, and the question is answered with Press(1). The form then closes
            // and writes exactly one backup into DbBackupDir.
            using (var dialogs = new Dialogs(Dialogs.Press(1)))
            {
                form.Close();
                Assert.Equal("MessageBoxForm:关闭", dialogs.Seen.Single());
            }
            Assert.Single(Directory.GetFiles(CustomConfig.DbBackupDir));
            // The assertions below expect the time range and ClickShowDetail chosen before closing
            // to be read back.
            Db.Forget(typeof(CustomConfig));
            Db.Open();
            Assert.Equal("本月", CustomConfig.LastRange);
            Assert.True(ConfigProvider.ClickShowDetail);
            CustomConfig.DbBackupDir = "";
            ConfigProvider.ClickShowDetail = false;
        }

        [Fact]
        public void TimeRanges()
        {
            // GetTimeRange takes the reference time as a parameter, so fixed values can be
            // checked. Every range starts at 00:00:00 and ends at 23:59:59. 最近7天 begins six days
            // before the reference day. 最近30天 begins twenty-nine days before, crossing into a
            // 28-day February, which is also where 上个月 ends.
            var now = new DateTime(2026, 3, 15, 10, 0, 0);
            var expected = new Dictionary<string, string>
            {
                { "今天", "03-15 00:00:00 03-15 23:59:59" }, { "昨天", "03-14 00:00:00 03-14 23:59:59" }, { "最近7天", "03-09 00:00:00 03-15 23:59:59" },
                { "最近30天", "02-14 00:00:00 03-15 23:59:59" }, { "本月", "03-01 00:00:00 03-31 23:59:59" }, { "上个月", "02-01 00:00:00 02-28 23:59:59" }
            };
            foreach (var range in expected)
            {
                DateTime start, end;
                frmMain.GetTimeRange(range.Key, now, out start, out end);
                Assert.Equal(range.Value, start.ToString("MM-dd HH:mm:ss") + " " + end.ToString("MM-dd HH:mm:ss"));
            }
        }

        [Fact]
        public void PrintCountsAndUsesThePaper()
        {
            // A5 becomes the last paper, and auto-save of students is on, so the unknown name 打印生
            // is added to the student list when the receipt is saved.
            CustomConfig.LastPaper = "A5";
            ConfigProvider.IsAutoSaveKinder = true;
            var form = Open();
            C<ComboBox>(form, "cmbKinder").Text = "打印生";
            Line(form, 0, "保育费", 800, 1);
            Assert.True(form.SaveRecord());
            var doc = form.CreateDocument();
            Assert.Equal("A5", doc.DefaultPageSettings.PaperSize.PaperName);
            // PreviewPrintController renders pages into memory, so no printer is needed and the
            // pages can be counted.
            var controller = new PreviewPrintController();
            doc.PrintController = controller;
            // One receipt gives one page and raises its Printed count to 1, both in the database
            // and in the list bound to the grid.
            form.PrintReceipt(doc);
            Assert.Single(controller.GetPreviewPageInfo());
            Assert.Equal(1, PrintRecordProvider.GetList(All).Single(r => r.KinderName == "打印生").Printed);
            Assert.Equal(1, ((List<MyPrintRecord>)C<DataGridView>(form, "dataGridView1").DataSource).Single(r => r.KinderName == "打印生").Printed);
            Assert.Contains(KinderProvider.GetList(), k => k.Name == "打印生");
            ConfigProvider.IsAutoSaveKinder = false;
            form.Dispose();
        }

        [Fact]
        public void SettingsListsAreSaved()
        {
            // Columns are matched by these names. The price arrives as text and is expected to be
            // stored as the number 120.
            var goods = new DataTable();
            foreach (var c in new[] { "Id", "名称", "类型", "单价" }) goods.Columns.Add(c);
            goods.Rows.Add(null, "校服", "服装", "120");
            frmMain.SaveGoods(goods);
            Assert.Contains(GoodsProvider.GetList(), g => g.Name == "校服" && g.Price == 120);
            Assert.Contains("服装", ClientContent.GetDataSourceOfGoodsType(true).Cast<string>());
            var accounts = new DataTable();
            accounts.Columns.Add("账号");
            accounts.Columns.Add("密码");
            accounts.Rows.Add("teacher", "1");
            // The first save adds the account. AcceptChanges then marks the row Unchanged, so the
            // next edit shows as Modified and the second save updates the password.
            frmMain.SaveAccounts(accounts);
            accounts.AcceptChanges();
            accounts.Rows[0][1] = "2";
            frmMain.SaveAccounts(accounts);
            Assert.False(AccountProvider.Check("teacher", "1"));
            Assert.True(AccountProvider.Check("teacher", "2"));
            // Clone copies only the columns, so the same account arrives as an Added row. It is
            // refused with a 用户设置 message, and the password stays 2.
            var again = accounts.Clone();
            again.Rows.Add("teacher", "3");
            using (var dialogs = new Dialogs())
            {
                frmMain.SaveAccounts(again);
                Assert.Equal("MessageBoxForm:用户设置", dialogs.Seen.Single());
            }
            Assert.True(AccountProvider.Check("teacher", "2"));
            // Delete marks the row Deleted rather than removing it, and saving then removes the
            // account.
            accounts.Rows[0].Delete();
            frmMain.SaveAccounts(accounts);
            Assert.DoesNotContain("teacher", AccountProvider.GetList());
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndNonAdminGetsNoUserSetting()
        {
            // A wrong password is refused. The right one succeeds and is expected to be recorded
            // as LastLoginAccount.
            AccountProvider.Insert("bob", "pw");
            Assert.False(Program.Login("bob", "bad"));
            Assert.True(Program.Login("bob", "pw"));
            Db.Forget(typeof(CustomConfig));
            Assert.Equal("bob", CustomConfig.LastLoginAccount);
            var form = Open();
            // Type fills the change-password prompt with the old and new password. The non-admin
            // user then gets a message instead of the user list.
            using (var dialogs = new Dialogs(Dialogs.Type("pw", "new")))
            {
                Click(form, "tsmi修改密码");
                Click(form, "tsmi用户设置");
                Assert.Equal("MessageBoxForm:用户设置", dialogs.Seen.Last());
            }
            Assert.True(AccountProvider.Check("bob", "new"));
            // As admin, the same menu item opens a frmList dialog instead.
            Program.User = "admin";
            using (var dialogs = new Dialogs())
            {
                Click(form, "tsmi用户设置");
                Assert.StartsWith("frmList", dialogs.Seen.Single());
            }
            form.Dispose();
        }

        [Fact]
        public void BackupPrunesAndRestoreBringsItBack()
        {
            // Keep at most two backups.
            CustomConfig.DbBackupDir = Path.Combine(Db.Dir, "backup");
            CustomConfig.DbBackupSaveCount = 2;
            var form = Open();
            InitProvider.Init();
            // Sleep keeps the backups apart in time. The receipt is saved between the first and
            // second backup.
            string first = frmMain.BackupDatabase();
            System.Threading.Thread.Sleep(10);
            DataTests.Receipt("备份后", DateTime.Now, prices: 5);
            System.Threading.Thread.Sleep(10);
            frmMain.BackupDatabase();
            System.Threading.Thread.Sleep(10);
            frmMain.BackupDatabase();
            // The third backup pushes out the first, leaving two files.
            Assert.Equal(2, Directory.GetFiles(CustomConfig.DbBackupDir).Length);
            Assert.False(File.Exists(first));
            // The smallest remaining path is taken as the older backup, made just after the
            // receipt was saved. It is copied to the first backup's path and restored after the
            // receipt is deleted.
            File.Copy(Directory.GetFiles(CustomConfig.DbBackupDir).Min(), first);
            PrintRecordProvider.Delete(PrintRecordProvider.GetList(All).Single().Id);
            form.RestoreDatabase(first);
            Assert.Equal("备份后", PrintRecordProvider.GetList(All).Single().KinderName);
            CustomConfig.DbBackupDir = "";
            form.Dispose();
        }

        [Fact]
        public void ExportWritesRecordsAndLines()
        {
            InitProvider.Init();
            var records = new[] { 100.0, 200, 300 }.Select((p, i) => DataTests.Receipt("导出" + i, DateTime.Now.AddMinutes(-i), prices: new[] { p, 1 })).ToList();
            string file = Path.Combine(Db.Dir, "out.xls");
            ExportOrderToExcel_NPOI.Export(records, records.SelectMany(r => PrintRecordProvider.GetDetailList(r.Id)).ToList(), file);
            var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(File.OpenRead(file)).GetSheetAt(0);
            Assert.Equal("学生姓名", sheet.GetRow(0).GetCell(2).StringCellValue);
            Assert.Equal("导出0", sheet.GetRow(1).GetCell(2).StringCellValue);
            Assert.Equal(101, sheet.GetRow(1).GetCell(4).NumericCellValue);
            Assert.Equal("项目1", sheet.GetRow(3).GetCell(1).StringCellValue);
            Assert.Equal(603, sheet.GetRow(10).GetCell(4).NumericCellValue);
        }

        [Fact]
        public void UpdateIsOfferedDeclinedAndNotOfferedAgain()
        {
            // version.txt in this folder holds the version the test expects to be offered.
            string dir = Path.Combine(Db.Dir, "update");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "version.txt"), "9.9.9");
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/update-server.sh");
            CustomConfig.UpdateHosts = new List<string> { "http://127.0.0.1:18765" };
            CustomConfig.NotUpdatedVersion = "";
            // The script is started with the port and the folder. The loop below polls
            // GetNewVersion for up to 50 × 100 ms while it returns null.
            var server = Process.Start(new ProcessStartInfo("sh", stub + " 18765 " + dir) { UseShellExecute = false });
            try
            {
                for (int i = 0; i < 50 && frmMain.GetNewVersion() == null; i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("9.9.9", frmMain.GetNewVersion());
                var form = Open();
                // Declining with Press(1) stores 9.9.9 as NotUpdatedVersion. After that,
                // GetNewVersion returns an empty string instead of offering the version again.
                using (new Dialogs(Dialogs.Press(1))) Click(form, "tsmi检测更新");
                Assert.Equal("9.9.9", CustomConfig.NotUpdatedVersion);
                Assert.Equal("", frmMain.GetNewVersion());
                form.Dispose();
            }
            finally
            {
                // Once the server is stopped, GetNewVersion is expected to return null.
                server.Kill();
                server.WaitForExit();
            }
            Assert.Null(frmMain.GetNewVersion());
        }

        [Fact]
        public void RegistrationIsRefused()
        {
            var form = Open();
            // The code typed here is expected to be refused with a 注册 message, with no licence
            // stored.
            using (var dialogs = new Dialogs(Dialogs.Type("ABCD-1234")))
            {
                Click(form, "tsmi注册");
                Assert.Equal("MessageBoxForm:注册", dialogs.Seen.Last());
            }
            Assert.Empty(CustomConfig.Licenses);
            form.Dispose();
        }
    }
}
