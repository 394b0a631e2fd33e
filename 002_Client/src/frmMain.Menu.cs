/*
 * Handles the main form's print, settings, database and help menus. Printing builds a
 * PrintDocument whose page handler redraws the receipt from the form's current fields, and it
 * tracks print counts in the database and in the loaded list. List settings open frmList on a
 * table from MakeTable, are written back by row state in SaveChanges, and are then reloaded by
 * LoadLists. Backup and restore close the database before copying its file, and update checks ask
 * the configured servers for a newer version.
 */
using DataProvider;
using Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    partial class frmMain
    {
        #region 打印
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            new PrintPreviewDialog { Document = CreateDocument(), Width = 900, Height = 700, Text = "打印预览" }.ShowDialog(this);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A receipt is saved before printing so AddPrinted has an Id; printing stops if saving
            // fails.
            if (string.IsNullOrEmpty(currentRecord.Id) && !SaveRecord()) return;
            var doc = CreateDocument();
            if (new PrintDialog { Document = doc, UseEXDialog = true }.ShowDialog(this) != DialogResult.OK) return;
            // The chosen printer is remembered, and CreateDocument reuses it next time.
            CustomConfig.LastPrinter = doc.PrinterSettings.PrinterName;
            PrintReceipt(doc);
        }

        internal void PrintReceipt(PrintDocument doc)
        {
            doc.Print();
            // The count is raised in the database and copied into the current record and every
            // listed record with the same Id, so the grid shows it without reloading.
            PrintRecordProvider.AddPrinted(currentRecord.Id);
            currentRecord.Printed++;
            foreach (var record in listRecords.Where(r => r.Id == currentRecord.Id)) record.Printed = currentRecord.Printed;
            dataGridView1.Refresh();
        }

        internal PrintDocument CreateDocument()
        {
            var doc = new PrintDocument { DocumentName = txtNo.Text };
            // A remembered printer that no longer exists leaves invalid settings, so default
            // settings replace them.
            if (CustomConfig.LastPrinter != "") doc.PrinterSettings.PrinterName = CustomConfig.LastPrinter;
            if (!doc.PrinterSettings.IsValid) doc.PrinterSettings = new PrinterSettings();
            // The remembered paper is used while it is still listed, otherwise the first one;
            // ListPapers must not be empty.
            var paper = ClientContent.ListPapers.Find(p => p.Name == CustomConfig.LastPaper) ?? ClientContent.ListPapers[0];
            doc.DefaultPageSettings.PaperSize = new PaperSize(paper.Name, paper.Width, paper.Height);
            // Margins are in hundredths of an inch: 0.4 inch left and right, 0.3 inch top and
            // bottom.
            doc.DefaultPageSettings.Margins = new Margins(40, 40, 30, 30);
            doc.PrintPage += (s, e) =>
            {
                // 打到纸上时以磅为单位画：Mono 打印时文字按磅定位，线条按页面单位
                float dpi = doc.PrintController != null && doc.PrintController.IsPreview ? 100 : 72, k = dpi / 100;
                // k converts margin bounds from hundredths of an inch into the drawing unit. On
                // paper, 72/100 turns a margin of 40 into 28.8 points; in preview k is 1.
                if (dpi == 72) e.Graphics.PageUnit = GraphicsUnit.Point;
                var m = e.MarginBounds;
                // dpi is passed on so font heights are measured in the same unit as the page.
                DrawReceipt(e.Graphics, new RectangleF(m.X * k, m.Y * k, m.Width * k, m.Height * k), dpi);
            };
            return doc;
        }

        private static void DrawCell(Graphics g, string text, Font font, float x, float y, float w, float h, StringAlignment align = StringAlignment.Near)
        {
            // Text is inset 2 units on each side and centered vertically. NoWrap and NoClip keep
            // it on one line even when it runs past the cell.
            g.DrawString(text, font, Brushes.Black, new RectangleF(x + 2, y, w - 4, h),
                new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip });
        }

        /// <summary>
        /// 按窗体内容画收据：抬头、标题、编号日期、班级学生方式、明细表、合计、负责人、底部和右侧文字
        /// </summary>
        private void DrawReceipt(Graphics g, RectangleF r, float dpi)
        {
            // 30 units are held back on the right for the vertical side text drawn after the
            // table.
            float w = r.Width - 30, x = r.Left, y = r.Top, h;
            h = ConfigProvider.FontCompany.GetHeight(dpi) * 1.3f;
            DrawCell(g, txtCompany.Text, ConfigProvider.FontCompany, x, y, w, h, StringAlignment.Center);
            y += h;
            h = ConfigProvider.FontTitle.GetHeight(dpi) * 1.3f;
            DrawCell(g, txtTitle.Text, ConfigProvider.FontTitle, x, y, w, h, StringAlignment.Center);
            DrawCell(g, txtUnitLabel.Text, ConfigProvider.FontTableLabel, x, y, w, h, StringAlignment.Far);
            y += h;
            h = ConfigProvider.FontNo.GetHeight(dpi) * 1.6f;
            DrawCell(g, txtNoLabel.Text + " " + txtNo.Text, ConfigProvider.FontNo, x, y, w / 2, h);
            DrawCell(g, txtDateTimeLabel.Text + " " + dtpDateTime.Value.ToString(ckbShowTime.Checked ? "yyyy-MM-dd HH:mm" : "yyyy-MM-dd"),
                ConfigProvider.FontNo, x + w / 2, y, w / 2, h, StringAlignment.Far);
            y += h;
            // The table row height is 1.8 times the value font's height and applies to every row
            // below. top marks where the outer border starts.
            float top = y, rowH = ConfigProvider.FontTableValue.GetHeight(dpi) * 1.8f;
            var inPen = new Pen(Color.Black, ConfigProvider.LineInWidth);
            var outs = new[] { txtClassLabel.Text, cmbClass.Text, txtKinderLabel.Text, cmbKinder.Text, txtPayTypeLabel.Text, cmbPayType.Text };
            // Six equal cells alternate label and value: labels are right-aligned toward their
            // value, and values are left-aligned.
            for (int i = 0; i < 6; i++)
                DrawCell(g, outs[i], i % 2 == 0 ? ConfigProvider.FontOutLabel : ConfigProvider.FontOutValue, x + w * i / 6, y, w / 6, rowH, i % 2 == 0 ? StringAlignment.Far : StringAlignment.Near);
            y += rowH;
            // Seven boundaries as fractions of the width define six columns. The name column takes
            // 25 percent and the description 20.
            float[] cols = { 0, .25f, .40f, .53f, .67f, .87f, 1 };
            var rows = new List<string[]> { new[] { txtColNameLabel.Text, txtColTypeLabel.Text, txtColPriceLabel.Text, txtColAmountLabel.Text, txtColDescLabel.Text, txtColRemarkLabel.Text } };
            // A line with a discount is described like 12.5×20 - 12.5×2; a line without one shows
            // only price × quantity.
            foreach (var d in GetDetails())
                rows.Add(new[] { d.Name, d.Type, d.Price.ToString("0.00"), d.Amount.ToString("0.00"),
                    d.Price + "×" + d.Quantity + (d.DePrice * d.DeQuantity != 0 ? " - " + d.DePrice + "×" + d.DeQuantity : ""), "" });
            for (int i = 0; i < rows.Count; i++)
            {
                g.DrawLine(inPen, x, y, x + w, y);
                for (int c = 0; c < 6; c++)
                {
                    DrawCell(g, rows[i][c], i == 0 ? ConfigProvider.FontTableLabel : ConfigProvider.FontTableValue, x + w * cols[c], y, w * (cols[c + 1] - cols[c]), rowH);
                    // Vertical lines are drawn at the inner boundaries only; the outer edges come
                    // from the border rectangle.
                    if (c > 0) g.DrawLine(inPen, x + w * cols[c], y, x + w * cols[c], y + rowH);
                }
                y += rowH;
            }
            g.DrawLine(inPen, x, y, x + w, y);
            // The total row reuses the column boundaries: the label sits over the name column, the
            // amount in words spans type and price, and the figure sits under the amount column.
            DrawCell(g, txtAmountHansLabel.Text, ConfigProvider.FontOutLabel, x, y, w * cols[1], rowH, StringAlignment.Far);
            DrawCell(g, txtAmountHans.Text, ConfigProvider.FontOutValue, x + w * cols[1], y, w * (cols[3] - cols[1]), rowH);
            DrawCell(g, txtAmount.Text, ConfigProvider.FontOutValue, x + w * cols[3], y, w * (cols[4] - cols[3]), rowH);
            y += rowH;
            g.DrawLine(inPen, x, y, x + w, y);
            var people = new[] { txtPeople1Label.Text, cmbPeople1.Text, txtPeople2Label.Text, cmbPeople2.Text };
            for (int i = 0; i < 4; i++)
                DrawCell(g, people[i], i % 2 == 0 ? ConfigProvider.FontOutLabel : ConfigProvider.FontOutValue, x + w * i / 4, y, w / 4, rowH, i % 2 == 0 ? StringAlignment.Far : StringAlignment.Near);
            y += rowH;
            // The border runs from the class row to the people row, drawn with the outer line
            // width.
            g.DrawRectangle(new Pen(Color.Black, ConfigProvider.LineOutWidth), x, top, w, y - top);
            DrawCell(g, txtBottomText.Text, ConfigProvider.FontBottomText, x, y, w, ConfigProvider.FontBottomText.GetHeight(dpi) * 1.6f);
            // A newline between characters stacks the text vertically in a 26-unit strip beside
            // the table.
            g.DrawString(string.Join("\n", txtRightText.Text.ToCharArray()), ConfigProvider.FontRightText, Brushes.Black, new RectangleF(x + w + 4, top, 26, y - top),
                new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }
        #endregion

        #region 设置
        private void btnSetting_Click(object sender, EventArgs e)
        {
            cmsSetting.Show(btnSetting, 0, btnSetting.Height);
        }

        private static DataTable MakeTable(IEnumerable<object[]> rows, params string[] columns)
        {
            var table = new DataTable();
            foreach (var c in columns) table.Columns.Add(c);
            foreach (var row in rows) table.Rows.Add(row);
            // Accepting changes marks the loaded rows Unchanged, so only rows edited afterwards
            // show as Added, Modified or Deleted.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// 按行状态保存列表窗口的修改，第一列为主键
        /// </summary>
        private static void SaveChanges(DataTable table, Func<DataRow, bool> insert, Func<DataRow, bool> update, Func<string, bool> delete)
        {
            // Added rows with every value blank, such as rows added and left empty, are skipped,
            // and Unchanged rows are ignored. A Deleted row's key is read from its Original
            // version because its current values can no longer be read. The callbacks' results are
            // not checked.
            foreach (DataRow dr in table.Rows)
                if (dr.RowState == DataRowState.Added && dr.ItemArray.All(v => v.ToString().Trim() == "")) continue;
                else if (dr.RowState == DataRowState.Added) insert(dr);
                else if (dr.RowState == DataRowState.Modified) update(dr);
                else if (dr.RowState == DataRowState.Deleted) delete(dr[0, DataRowVersion.Original].ToString());
        }

        private static List<string> GetNames(DataTable table)
        {
            // Names come from column 0 in row order, trimmed. Deleted and blank rows are left out;
            // repeated names are kept.
            return table.Rows.Cast<DataRow>().Where(dr => dr.RowState != DataRowState.Deleted && dr[0].ToString().Trim() != "").Select(dr => dr[0].ToString().Trim()).ToList();
        }

        private void EditList(string title, DataTable table, Action<DataTable> save, string column = null, System.Collections.ArrayList items = null, bool asFilter = false)
        {
            if (new frmList(title, table, column, items, asFilter).ShowDialog(this) != DialogResult.OK) return;
            // Saving runs only after OK. LoadLists then reloads the lists the form shows.
            save(table);
            LoadLists();
        }

        internal static void SaveGoods(DataTable table)
        {
            Func<DataRow, MyGoods> goods = dr =>
            {
                double price;
                // A price that doesn't parse is saved as 0.
                double.TryParse(dr[3].ToString(), out price);
                // An added row has an empty Id, because DBNull's text is empty, so
                // GoodsProvider.Insert gives it a new one.
                return new MyGoods { Id = dr[0].ToString(), Name = dr[1].ToString(), Type = dr[2].ToString(), Price = price };
            };
            SaveChanges(table, dr => GoodsProvider.Insert(goods(dr)), dr => GoodsProvider.Update(goods(dr)), GoodsProvider.Delete);
        }

        private void btnGoodsSetting_Click(object sender, EventArgs e)
        {
            // The column order must match the indexes SaveGoods reads: 0 Id, 1 name, 2 type, 3
            // price.
            EditList("收费项目设置", MakeTable(GoodsProvider.GetList().Select(g => new object[] { g.Id, g.Name, g.Type, g.Price }), "Id", "名称", "类型", "单价"),
                SaveGoods, "类型", ClientContent.GetDataSourceOfGoodsType(true), true);
        }

        private void btnPayTypeSetting_Click(object sender, EventArgs e)
        {
            // Pay types and people are plain name lists in ConfigProvider, replaced whole from the
            // edited table.
            EditList("缴费方式设置", MakeTable(ConfigProvider.NounPayTypes.Select(n => new object[] { n }), "缴费方式"), t => ConfigProvider.NounPayTypes = GetNames(t));
        }

        private void btnPeopleSetting_Click(object sender, EventArgs e)
        {
            EditList("缴费负责人设置", MakeTable(ConfigProvider.NounPeoples.Select(n => new object[] { n }), "负责人"), t => ConfigProvider.NounPeoples = GetNames(t));
        }

        internal static void SaveClasses(DataTable table)
        {
            // Inserts send only the name; updates and deletes are keyed by the Id in column 0.
            SaveChanges(table, dr => ClassProvider.Insert(new MyClass { Name = dr[1].ToString() }),
                dr => ClassProvider.Update(new MyClass { Id = dr[0].ToString(), Name = dr[1].ToString() }), ClassProvider.Delete);
        }

        private void btnClassSetting_Click(object sender, EventArgs e)
        {
            EditList("班级管理", MakeTable(listClass.Select(c => new object[] { c.Id, c.Name }), "Id", "班级"), SaveClasses);
        }

        internal void SaveKinders(DataTable table)
        {
            // The class column holds a class name, mapped back to the first class with that name.
            // An empty or unknown name gives an empty Category.
            Func<DataRow, MyKinder> kinder = dr => new MyKinder { Id = dr[0].ToString(), Name = dr[1].ToString(),
                Category = listClass.Where(c => c.Name == dr[2].ToString()).Select(c => c.Id).FirstOrDefault() ?? "" };
            SaveChanges(table, dr => KinderProvider.Insert(kinder(dr)), dr => KinderProvider.Update(kinder(dr)), KinderProvider.Delete);
        }

        private void btnKinderSetting_Click(object sender, EventArgs e)
        {
            // Students are shown with their class name instead of its Id; a Category that matches
            // no class shows blank.
            EditList("学生管理", MakeTable(KinderProvider.GetList().Select(k => new object[] { k.Id, k.Name, listClass.Where(c => c.Id == k.Category).Select(c => c.Name).FirstOrDefault() }),
                "Id", "姓名", "班级"), SaveKinders, "班级", new System.Collections.ArrayList(listClass.Select(c => c.Name).ToArray()));
        }

        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            new frmSetting("系统设置", new SystemSetting()).ShowDialog(this);
            // After the dialog, the time checkbox and the lists are refreshed, and so is the next
            // number for an unsaved receipt.
            ckbShowTime.Checked = ConfigProvider.ShowTimeWithDate;
            LoadLists();
            if (string.IsNullOrEmpty(currentRecord.Id)) txtNo.Text = ConfigProvider.NextNo;
        }

        internal static void SaveAccounts(DataTable table)
        {
            // The password column starts blank. A row edited in any cell is Modified, and its
            // password cell is written as that account's password.
            SaveChanges(table, dr =>
            {
                // A false Insert is taken to mean the account exists; the message names it and the
                // row is skipped.
                if (AccountProvider.Insert(dr[0].ToString(), dr[1].ToString())) return true;
                MessageBox.Show("账号 " + dr[0] + " 已存在！", "用户设置");
                return false;
            }, dr => AccountProvider.SetPassword(dr[0].ToString(), dr[1].ToString()), AccountProvider.Delete);
        }

        private void tsmi用户设置_Click(object sender, EventArgs e)
        {
            // Only the account named admin may manage accounts.
            if (Program.User != "admin")
            {
                MessageBox.Show(ClientContent.MESSAGE_NO_PERM_RETURN, "用户设置");
                return;
            }
            EditList("用户设置（修改密码栏即重设密码）", MakeTable(AccountProvider.GetList().Select(n => new object[] { n, "" }), "账号", "密码"), SaveAccounts);
        }

        private void tsmi修改密码_Click(object sender, EventArgs e)
        {
            var dlg = new frmInput("修改密码", "旧密码", "", "新密码", "");
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            // The old password is checked against the logged-in account before the new one is
            // written.
            if (!AccountProvider.Check(Program.User, dlg.Values[0])) MessageBox.Show("旧密码错误！", "修改密码");
            else if (AccountProvider.SetPassword(Program.User, dlg.Values[1])) MessageBox.Show("密码已修改。", "修改密码");
        }
        #endregion

        #region 数据库
        private void btnDatabase_Click(object sender, EventArgs e)
        {
            cmsDatabase.Show(btnDatabase, 0, btnDatabase.Height);
        }

        /// <summary>
        /// 复制主数据库到备份目录，并删除超过保留份数或天数的旧备份
        /// </summary>
        internal static string BackupDatabase()
        {
            string dir = CustomConfig.DbBackupDir;
            Directory.CreateDirectory(dir);
            ProviderFactory.DatabaseClose();
            var now = DateTime.Now;
            // A millisecond timestamp gives unique, fixed-width names, so sorting names in reverse
            // puts the newest backup first.
            string file = Path.Combine(dir, "backup_" + now.ToString("yyyyMMddHHmmssfff") + ".db");
            File.Copy(ClientContent.MainDataBase, file);
            var files = Directory.GetFiles(dir, "backup_*.db").OrderByDescending(f => f).ToList();
            for (int i = 0; i < files.Count; i++)
            {
                DateTime time;
                // Substring(7) skips the backup_ prefix. A name that fails to parse leaves time at
                // DateTime.MinValue, so it counts as expired whenever a day limit is set.
                DateTime.TryParseExact(Path.GetFileNameWithoutExtension(files[i]).Substring(7), "yyyyMMddHHmmssfff", null, DateTimeStyles.None, out time);
                // A backup is deleted when it falls past the kept count or is older than the kept
                // days; a count of 5 keeps indexes 0 to 4. A count of 0, or no day limit, turns
                // that rule off.
                if ((CustomConfig.DbBackupSaveCount > 0 && i >= CustomConfig.DbBackupSaveCount)
                    || (CustomConfig.DbBackupSaveDays.HasValue && time < now.AddDays(-CustomConfig.DbBackupSaveDays.Value)))
                    File.Delete(files[i]);
            }
            return file;
        }

        private void tsmi备份数据库_Click(object sender, EventArgs e)
        {
            // With no backup folder set, the user picks one, and it is remembered before the
            // backup runs.
            if (CustomConfig.DbBackupDir == "")
            {
                var dlg = new FolderBrowserDialog();
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                CustomConfig.DbBackupDir = dlg.SelectedPath;
            }
            MessageBox.Show("已备份到 " + BackupDatabase(), "备份数据库");
        }

        internal void RestoreDatabase(string file)
        {
            // The main file is overwritten only after the database is closed, and is then
            // reopened. The form is then reset to a new receipt and the list reloaded.
            ProviderFactory.DatabaseClose();
            File.Copy(file, ClientContent.MainDataBase, true);
            OpenDatabase();
            btnNew_Click(null, null);
            btnSearch_Click(null, null);
        }

        private void tsmi还原数据库_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog { InitialDirectory = CustomConfig.DbBackupDir, Filter = "数据库备份|*.db|所有文件|*.*" };
            if (dlg.ShowDialog(this) == DialogResult.OK
                && MessageBox.Show("当前数据库将被备份文件替换，确定还原吗？", "还原数据库", MessageBoxButtons.YesNo) == DialogResult.Yes)
                RestoreDatabase(dlg.FileName);
        }

        private void tsmi自动备份设置_Click(object sender, EventArgs e)
        {
            new frmSetting("自动备份设置", new BackupSetting()).ShowDialog(this);
        }

        private void tsmi初始化数据库_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("将清空所有收据（班级、学生、收费项目、账号和设置保留），确定吗？", "新建数据库", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // Backs up first only when a backup folder is set.
            if (CustomConfig.DbBackupDir != "") BackupDatabase();
            InitProvider.Init();
            btnNew_Click(sender, e);
            btnSearch_Click(sender, e);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog { Filter = "Excel 文件|*.xls", FileName = "收据" + DateTime.Now.ToString("yyyyMMdd") + ".xls" };
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            // Exports the listed receipts with all their lines, fetched with one query per
            // receipt.
            ExportOrderToExcel_NPOI.Export(listRecords, listRecords.SelectMany(r => PrintRecordProvider.GetDetailList(r.Id)).ToList(), dlg.FileName);
            MessageBox.Show("已导出到 " + dlg.FileName, "导出");
        }
        #endregion

        #region 帮助
        private void btnHelp_Click(object sender, EventArgs e)
        {
            cmsHelp.Show(btnHelp, 0, btnHelp.Height);
        }

        /// <summary>
        /// 用系统的程序打开文档或网址
        /// </summary>
        private static void OpenWithViewer(string target, string title)
        {
            // The target is quoted for xdg-open so a path with spaces stays one argument. A
            // failure to start shows the target and the error instead of throwing.
            try
            {
                // Mono 不为文档和网址找打开程序，Linux 上交给 xdg-open
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + target + "\"");
                else Process.Start(target);
            }
            catch (Exception ex)
            {
                MessageBox.Show(target + "\n" + ex.Message, title);
            }
        }

        private void btnOnlineHelp_Click(object sender, EventArgs e)
        {
            // help.html is expected beside the executable.
            OpenWithViewer(Path.Combine(Application.StartupPath, "help.html"), "帮助文档");
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            var dlg = new frmInput("注册表 - 已注册：" + (CustomConfig.Licenses.Count == 0 ? "无" : string.Join(", ", CustomConfig.Licenses)), "注册码", "");
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            // A valid code is appended to a copy of the list, and the copy is assigned back so the
            // CustomConfig setter runs.
            if (!ProjectSupport.LicenseCheck.Check(dlg.Values[0])) MessageBox.Show(ClientContent.MESSAGE_NO_REG_RETURN, "注册");
            else CustomConfig.Licenses = new List<string>(CustomConfig.Licenses) { dlg.Values[0] };
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // VERSION_PLUS is the running program's version; update checks compare server replies
            // against it.
            MessageBox.Show("幼儿园收费收据\nVer " + DataProvider.Version.VERSION_PLUS, "关于");
        }

        /// <summary>
        /// 依次问各更新服务器的最新版本：null 为无服务器应答，"" 为没有要提示的新版本
        /// </summary>
        internal static string GetNewVersion()
        {
            // Servers are tried in order, and the first that answers decides. A WebException moves
            // on to the next server; other errors propagate. The reply must be a version string,
            // or the Version constructor throws.
            foreach (var host in CustomConfig.UpdateHosts)
            {
                string text;
                try
                {
                    using (var client = new System.Net.WebClient()) text = client.DownloadString(host.TrimEnd('/') + "/version.txt").Trim();
                }
                catch (System.Net.WebException)
                {
                    continue;
                }
                bool newer = new DataProvider.Version(text).CompareTo(new DataProvider.Version(DataProvider.Version.VERSION_PLUS)) > 0;
                // A reply greater than VERSION_PLUS is returned unless it equals the version the
                // user declined before. An equal or lower reply gives an empty string.
                return newer && text != CustomConfig.NotUpdatedVersion ? text : "";
            }
            return null;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // With no server configured, the user is asked for one, which becomes the only entry.
            if (CustomConfig.UpdateHosts.Count == 0)
            {
                var dlg = new frmInput("检测更新", "更新服务器", "");
                if (dlg.ShowDialog(this) != DialogResult.OK || dlg.Values[0].Trim() == "") return;
                CustomConfig.UpdateHosts = new List<string> { dlg.Values[0].Trim() };
            }
            string version = GetNewVersion();
            // Declining a found version records it so later checks stay quiet about it. Accepting
            // opens the first server's address.
            if (version == null) MessageBox.Show("没有更新服务器应答。", "检测更新");
            else if (version == "") MessageBox.Show("已是最新版本。", "检测更新");
            else if (MessageBox.Show("发现新版本 " + version + "，现在下载吗？", "检测更新", MessageBoxButtons.YesNo) == DialogResult.Yes)
                OpenWithViewer(CustomConfig.UpdateHosts[0], "检测更新");
            else CustomConfig.NotUpdatedVersion = version;
        }
        #endregion
    }
}
