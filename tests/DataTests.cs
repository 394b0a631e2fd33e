/*
 * xUnit tests for the data layer: password-protected files, schema upgrade, the providers, stored
 * settings, transactions, chart sums and the conversion of amounts to Chinese capitals. Each test
 * instance calls Db.Open first. Receipt saves a receipt with one detail line per price through
 * PrintRecordProvider.Save, and the client tests use it too to create data.
 */
using Client;
using Common;
using DataProvider;
using Entity;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        public DataTests()
        {
            Db.Open();
        }

        /// <summary>
        /// No is "T" plus the time's ticks, so receipts at different times get different numbers.
        /// Each price p at position i becomes detail 项目i with quantity 1, and Amount is the sum of
        /// the detail amounts; prices 100 and 50 give 150. prices is params, so callers can pass
        /// trailing numbers or a named prices: argument.
        /// </summary>
        internal static MyPrintRecord Receipt(string kinder, DateTime time, string payType = "现金", string classId = "", string className = "", params double[] prices)
        {
            var record = new MyPrintRecord { No = "T" + time.Ticks, DateTime = time, KinderName = kinder, PayType = payType, ClassId = classId, ClassName = className, User = "admin" };
            var details = prices.Select((p, i) => new MyPrintRecordDetail { Index = i, Name = "项目" + i, Price = p, Quantity = 1 }).ToList();
            record.Amount = details.Sum(d => d.Amount);
            PrintRecordProvider.Save(record, details);
            return record;
        }

        [Fact]
        public void PasswordOpensOnlyWithTheRightOne()
        {
            string file = Path.Combine(Db.Dir, "secret.db");
            // A wrong or missing password on this file is expected to throw SQLiteException. The
            // right password reopens it with the class inserted earlier.
            ProviderFactory.DatabaseSet(file, "right");
            ClassProvider.Insert(new MyClass { Name = "大班" });
            ProviderFactory.DatabaseClose();
            Assert.ThrowsAny<SQLiteException>(() => ProviderFactory.DatabaseSet(file, "wrong"));
            Assert.ThrowsAny<SQLiteException>(() => ProviderFactory.DatabaseSet(file, null));
            ProviderFactory.DatabaseSet(file, "right");
            Assert.Equal(1, ClassProvider.GetCount());
        }

        [Fact]
        public void NewDatabaseIsCurrentAndOldOneIsUpdated()
        {
            // A new file is created at the current schema version. The test then rebuilds
            // PrintRecord without the Printed column and sets DbVersion to 1.0.0. Reopening
            // reports a lower version, and DatabaseUpdate's returned text mentions Printed. After
            // reopening again, the version is current and AddPrinted works.
            string file = Path.Combine(Db.Dir, "old.db");
            ProviderFactory.DatabaseSet(file, null);
            Assert.Equal(SQLScript.DBVERSION, ProviderFactory.DatabaseVersion);
            ProviderFactory.DatabaseClose();
            var old = new SQLiteHelper(file, null);
            old.ExecuteNonQuery("drop table PrintRecord; create table PrintRecord(Id text primary key, No text, DateTime text, ClassId text not null default '', " +
                "ClassName text, KinderName text, Amount real, PayType text, People1 text, People2 text, User text, IsDisabled integer not null default 0)");
            old.ExecuteNonQuery("update Config set Value='1.0.0' where Key='DbVersion'");
            old.Close();
            ProviderFactory.DatabaseSet(file, null);
            Assert.True(ProviderFactory.DatabaseVersion.CompareTo(SQLScript.DBVERSION) < 0);
            Assert.Contains("Printed", ProviderFactory.DatabaseUpdate(ProviderFactory.DatabaseVersion));
            ProviderFactory.DatabaseSet(file, null);
            Assert.Equal(SQLScript.DBVERSION, ProviderFactory.DatabaseVersion);
            var record = Receipt("小明", DateTime.Now, prices: 10);
            Assert.True(PrintRecordProvider.AddPrinted(record.Id));
        }

        [Fact]
        public void ClassProviderFiltersCountsAndDeletes()
        {
            // Removes every class first so the counts below start from zero.
            foreach (var c in ClassProvider.GetList((MyClass)null)) ClassProvider.Delete(c.Id);
            ClassProvider.Insert(new MyClass { Name = "小一班" });
            ClassProvider.Insert(new MyClass { Name = "小二班" });
            ClassProvider.Insert(new MyClass { Name = "大班" });
            Assert.Equal(3, ClassProvider.GetCount());
            // The filter matches the two names containing 小. The test sorts them itself rather
            // than relying on the provider's order.
            Assert.Equal(new[] { "小一班", "小二班" }, ClassProvider.GetList(new MyClassFilter { Name = "小" }).Select(c => c.Name).OrderBy(n => n));
            // Passing 1 as the second argument is expected to return a single class.
            Assert.Single(ClassProvider.GetList((MyClass)null, 1));
            var one = ClassProvider.GetOne(new MyClass { Name = "大班" });
            Assert.Equal(one.Id, ClassProvider.GetOne(new MyClass { Id = one.Id }).Id);
            one.Name = "中班";
            // After renaming, the old name finds nothing.
            Assert.True(ClassProvider.Update(one));
            Assert.Null(ClassProvider.GetOne(new MyClass { Name = "大班" }));
            Assert.True(ClassProvider.Delete(one.Id));
            Assert.Equal(2, ClassProvider.GetCount());
        }

        [Fact]
        public void ConfigValuesFontsAndNextNoSurviveReopen()
        {
            // Values are set, Db.Open runs again, and each value is expected to read back
            // unchanged, fonts included with size and style.
            ConfigProvider.NoPreString = "SJ";
            ConfigProvider.LastCompany = "阳光幼儿园";
            ConfigProvider.IsAutoSaveGoods = true;
            ConfigProvider.LineOutWidth = 3;
            ConfigProvider.NounPayTypes = new List<string> { "现金", "微信", "银行卡" };
            ConfigProvider.FontTitle = new Font("Noto Sans CJK SC", 20.5F, FontStyle.Bold | FontStyle.Italic);
            string pre = "SJ" + DateTime.Now.ToString(ConfigProvider.NoPreDateFormat);
            ConfigProvider.NextNo = pre + "007";
            Db.Open();
            Assert.Equal("阳光幼儿园", ConfigProvider.LastCompany);
            Assert.True(ConfigProvider.IsAutoSaveGoods);
            Assert.Equal(3, ConfigProvider.LineOutWidth);
            Assert.Equal(new[] { "现金", "微信", "银行卡" }, ConfigProvider.NounPayTypes);
            Assert.Equal(new Font("Noto Sans CJK SC", 20.5F, FontStyle.Bold | FontStyle.Italic), ConfigProvider.FontTitle);
            Assert.Equal(pre + "007", ConfigProvider.NextNo);
            // Three values are expected to be refused: one with neither prefix nor date,
            // yesterday's date without the prefix, and yesterday's date with it. Each leaves the
            // earlier 007 number in place.
            string yesterday = DateTime.Now.AddDays(-1).ToString(ConfigProvider.NoPreDateFormat) + "011";
            foreach (var no in new[] { "abc", yesterday, "SJ" + yesterday }) ConfigProvider.NextNo = no;
            Assert.Equal(pre + "007", ConfigProvider.NextNo);
            ConfigProvider.NoPreString = "";
        }

        [Fact]
        public void InitClearsReceiptsAndNumbersButKeepsClasses()
        {
            ClassProvider.Insert(new MyClass { Name = "留下的班" });
            var myClass = ClassProvider.GetOne(new MyClass { Name = "留下的班" });
            // Prices 100 and 50 give this receipt two detail lines, which Init is expected to
            // remove along with the receipt.
            var record = Receipt("小红", DateTime.Now, "现金", myClass.Id, myClass.Name, 100, 50);
            Receipt("小刚", DateTime.Now, prices: 20);
            ConfigProvider.NextNo = ConfigProvider.NoPreString + DateTime.Now.ToString(ConfigProvider.NoPreDateFormat) + "005";
            // Init clears receipts and details and restarts numbering at 001, but keeps classes.
            Assert.True(InitProvider.Init());
            Assert.Empty(PrintRecordProvider.GetList(new MyPrintRecordFilter { TimeStart = DateTime.MinValue, TimeEnd = DateTime.MaxValue }));
            Assert.Empty(PrintRecordProvider.GetDetailList(record.Id));
            Assert.EndsWith("001", ConfigProvider.NextNo);
            Assert.NotNull(ClassProvider.GetOne(new MyClass { Id = myClass.Id }));
        }

        [Fact]
        public void FailedTransactionLeavesNothing()
        {
            // The second statement names a missing table, so the transaction fails and the first
            // insert must not be kept.
            var sqls = new List<string> { "insert into Class(Id, Name) values(@Id, '事务班')", "insert into NoSuchTable values(1)" };
            Assert.ThrowsAny<SQLiteException>(() => new SQLiteHelper(ClientContent.MainDataBase, null).ExecuteTransaction(sqls, new SQLiteParameter("@Id", "tx")));
            Assert.Null(ClassProvider.GetOne(new MyClass { Id = "tx" }));
        }

        [Fact]
        public void ChartSumsPerMonthAndPerBreakdown()
        {
            InitProvider.Init();
            // January sums to 100 + 50 + 30 = 180. March holds only 200, because the 999 receipt
            // is disabled and left out. February has no receipts and still appears as 0. By pay
            // type, 微信 is 30 + 200 and 现金 is 150. By item, 项目0 is 100 + 30 + 200 = 330 and 项目1 is
            // 50.
            Receipt("甲", new DateTime(2025, 1, 5), "现金", "c1", "一班", 100, 50);
            Receipt("乙", new DateTime(2025, 1, 20), "微信", "c2", "二班", 30);
            Receipt("乙", new DateTime(2025, 3, 2), "微信", "c2", "二班", 200);
            PrintRecordProvider.SetDisabled(Receipt("丙", new DateTime(2025, 3, 3), prices: 999).Id, 1);
            DateTime start = new DateTime(2025, 1, 1), end = new DateTime(2025, 3, 31, 23, 59, 59);
            var line = ChartProvider.ChartLineByTime("month", start, end).Rows.Cast<System.Data.DataRow>().ToDictionary(r => (string)r["Name"], r => Convert.ToDouble(r["Amount"]));
            Assert.Equal(new Dictionary<string, double> { { "2025-01", 180 }, { "2025-02", 0 }, { "2025-03", 200 } }, line);
            Func<System.Data.DataTable, string> text = t => string.Join(",", t.Rows.Cast<System.Data.DataRow>().Select(r => r["Name"] + "=" + r["Amount"]));
            Assert.Equal("微信=230,现金=150", text(ChartProvider.ChartByPayType(start, end)));
            Assert.Equal("一班=150,二班=230", text(ChartProvider.ChartByClass(start, end)));
            Assert.Equal("乙=230,甲=150", text(ChartProvider.ChartByKinder(start, end)));
            Assert.Equal("项目0=330,项目1=50", text(ChartProvider.ChartByGoods(start, end)));
        }

        [Fact]
        public void AmountInChineseCapitals()
        {
            // In these cases, a run of zeros inside the number becomes a single 零, and 元 appears
            // only with a fractional part. Zero alone is 零.
            Assert.Equal("陆拾伍万陆千陆百伍拾陆", MoneyHelper.ToHans(656656));
            Assert.Equal("壹千零壹元伍角", MoneyHelper.ToHans(1001.5m));
            Assert.Equal("壹拾万零叁元零伍分", MoneyHelper.ToHans(100003.05m));
            Assert.Equal("壹亿", MoneyHelper.ToHans(100000000));
            Assert.Equal("零", MoneyHelper.ToHans(0));
        }
    }
}
