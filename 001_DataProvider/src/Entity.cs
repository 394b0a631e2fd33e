/*
 * Plain data classes passed between the providers and the forms: classes, students, charge items,
 * receipts with their lines, and the filters used to list them.
 */
namespace Entity
{
    public class MyClass
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class MyClassFilter
    {
        public string Name { get; set; }
    }

    public class MyKinder
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 所属班级 MyClass.Id
        /// </summary>
        public string Category { get; set; }
    }

    public class MyGoods
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public double Price { get; set; }
    }

    public class MyPrintRecord
    {
        public string Id { get; set; }
        public string No { get; set; }
        public System.DateTime DateTime { get; set; }
        public string ClassId { get; set; }
        public string ClassName { get; set; }
        public string KinderName { get; set; }
        public double Amount { get; set; }
        public string PayType { get; set; }
        public string People1 { get; set; }
        public string People2 { get; set; }
        public string User { get; set; }
        /// <summary>
        /// Number of times the receipt was printed; PrintRecordProvider.AddPrinted raises it.
        /// </summary>
        public int Printed { get; set; }
        public int IsDisabled { get; set; }
        /// <summary>
        /// Only an IsDisabled of 1 shows the voided text; any other value shows nothing.
        /// </summary>
        public string Remark { get { return IsDisabled == 1 ? "已作废" : ""; } }
    }

    public class MyPrintRecordDetail
    {
        public string PrintRecordId { get; set; }
        public int Index { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public double Price { get; set; }
        public double Quantity { get; set; }
        public double DePrice { get; set; }
        public double DeQuantity { get; set; }
        /// <summary>
        /// The line total less the discount part, rounded to cents. Price 12.5 and Quantity 20,
        /// with DePrice 12.5 and DeQuantity 2, give 250 - 25 = 225.
        /// </summary>
        public double Amount { get { return System.Math.Round(Price * Quantity - DePrice * DeQuantity, 2); } }
    }

    public class MyPrintRecordFilter
    {
        /// <summary>
        /// Both time bounds are inclusive; an empty ClassId or KinderName adds no condition.
        /// </summary>
        public System.DateTime TimeStart { get; set; }
        public System.DateTime TimeEnd { get; set; }
        public string ClassId { get; set; }
        public string KinderName { get; set; }
    }
}
