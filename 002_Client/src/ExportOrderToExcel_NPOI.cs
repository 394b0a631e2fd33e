/*
 * Writes print records and their detail lines to a legacy .xls workbook through NPOI's HSSF model.
 * Export resets the workbook and writes a header row. For each record it writes one data row
 * followed directly by its detail rows, then adds a total row, auto-sizes the columns and saves to
 * savePath. Every cell style comes from GetCellStyle, which caches one style per alignment and
 * colour pair. Colours are first mapped to a palette index by GetXLColour.
 */
namespace Client
{
    public class ExportOrderToExcel_NPOI
    {
        /// <summary>
        /// Both fields are static; InitializeWorkbook renews the workbook and empties the style cache
        /// for each Export call.
        /// </summary>
        static NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook;
        static System.Collections.Generic.Dictionary<string, NPOI.SS.UserModel.ICellStyle> dicCellStyles;

        public static void Export(System.Collections.Generic.List<Entity.MyPrintRecord> listRecords, System.Collections.Generic.List<Entity.MyPrintRecordDetail> listDetails, string savePath)
        {
            InitializeWorkbook();
            NPOI.SS.UserModel.ISheet sheet = hssfworkbook.CreateSheet("收据");
            string[] heads = { "No.", "时间", "学生姓名", "班级", "金额(元)", "方式", "图中左下角", "图中右下角", "经手人", "打印次数", "备注" };
            // HSSF uses an indexed palette, so LightGreen becomes the index of the nearest palette
            // colour before it is styled.
            var headStyle = GetCellStyle(NPOI.SS.UserModel.HorizontalAlignment.Center, GetXLColour(hssfworkbook, System.Drawing.Color.LightGreen));
            NPOI.SS.UserModel.IRow row = sheet.CreateRow(0);
            for (int i = 0; i < heads.Length; i++)
            {
                row.CreateCell(i).SetCellValue(heads[i]);
                row.GetCell(i).CellStyle = headStyle;
            }
            int rowIndex = 1;
            double total = 0;
            foreach (var record in listRecords)
            {
                row = sheet.CreateRow(rowIndex++);
                object[] values = { record.No, record.DateTime.ToString("yyyy-MM-dd HH:mm"), record.KinderName, record.ClassName, record.Amount, record.PayType,
                    record.People1, record.People2, record.User, record.Printed, record.Remark };
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] is string) row.CreateCell(i).SetCellValue((string)values[i]);
                    else row.CreateCell(i).SetCellValue(System.Convert.ToDouble(values[i]));
                    // With no arguments this is the cached "Left_0" style (left aligned, thin
                    // borders, no fill), which all record cells share.
                    row.GetCell(i).CellStyle = GetCellStyle();
                }
                // Disabled records are still listed but are left out of the total; for example,
                // amounts 100 and 50 with the 50 disabled give a total of 100.
                if (record.IsDisabled == 0) total += record.Amount;
                // Details are matched by PrintRecordId and keep their listDetails order; the whole
                // list is scanned once per record.
                foreach (var detail in listDetails.FindAll(d => d.PrintRecordId == record.Id))
                {
                    row = sheet.CreateRow(rowIndex);
                    // The post-increment moves rowIndex past this detail row, so the next record
                    // or the total row goes below it.
                    MakeDetailsCell(ref row, ref sheet, detail, rowIndex++);
                }
            }
            // The total row follows the last detail row, with the label under 班级 (column 3) and
            // the sum under 金额 (column 4).
            row = sheet.CreateRow(rowIndex);
            row.CreateCell(3).SetCellValue("合计");
            row.CreateCell(4).SetCellValue(total);
            var totalStyle = GetCellStyle(NPOI.SS.UserModel.HorizontalAlignment.Right, GetXLColour(hssfworkbook, System.Drawing.Color.Yellow));
            row.GetCell(3).CellStyle = totalStyle;
            row.GetCell(4).CellStyle = totalStyle;
            // This runs after every row exists, so the widths fit the longest content in each
            // column.
            for (int i = 0; i < heads.Length; i++) sheet.AutoSizeColumn(i);
            WriteToFile(savePath);
        }

        private static NPOI.SS.UserModel.ICellStyle GetCellStyle(NPOI.SS.UserModel.HorizontalAlignment hAlign = NPOI.SS.UserModel.HorizontalAlignment.Left, short bgColor = 0)
        {
            // For example, the header style gets the key "Center_" plus LightGreen's palette
            // index; a bgColor of 0 means no fill.
            string key = hAlign + "_" + bgColor;
            if (dicCellStyles.ContainsKey(key)) return dicCellStyles[key];
            var style = hssfworkbook.CreateCellStyle();
            style.Alignment = hAlign;
            style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            if (bgColor != 0)
            {
                style.FillForegroundColor = bgColor;
                style.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
            }
            // The new style is stored and returned, so later calls with the same pair reuse one
            // workbook style instead of creating one per cell.
            return dicCellStyles[key] = style;
        }

        private static short GetXLColour(NPOI.HSSF.UserModel.HSSFWorkbook workbook, System.Drawing.Color SystemColour)
        {
            // FindSimilarColor picks the closest colour in the workbook's palette, and Indexed is
            // that colour's palette slot.
            return workbook.GetCustomPalette().FindSimilarColor(SystemColour.R, SystemColour.G, SystemColour.B).Indexed;
        }

        /// <summary>
        /// 明细行缩进一列：项目、类型、单价、数量、扣减单价、扣减数量、金额
        /// </summary>
        private static void MakeDetailsCell(ref NPOI.SS.UserModel.IRow rowDetails, ref NPOI.SS.UserModel.ISheet sheet, Entity.MyPrintRecordDetail detail, int rowIndex)
        {
            rowDetails.CreateCell(1).SetCellValue(detail.Name);
            rowDetails.CreateCell(2).SetCellValue(detail.Type);
            double[] values = { detail.Price, detail.Quantity, detail.DePrice, detail.DeQuantity, detail.Amount };
            // The five numbers land in columns 3 to 7, so with name and type the row fills columns
            // 1 to 7 and leaves column 0 empty.
            for (int i = 0; i < values.Length; i++) rowDetails.CreateCell(3 + i).SetCellValue(values[i]);
            var style = GetCellStyle(NPOI.SS.UserModel.HorizontalAlignment.Left, GetXLColour(hssfworkbook, System.Drawing.Color.WhiteSmoke));
            // This covers exactly the seven cells created above, giving all of them the WhiteSmoke
            // fill.
            for (int i = 1; i < 8; i++) rowDetails.GetCell(i).CellStyle = style;
        }

        private static void WriteToFile(string savePath)
        {
            // FileMode.Create overwrites any existing file, and the using block closes the stream
            // after Write.
            using (var file = new System.IO.FileStream(savePath, System.IO.FileMode.Create)) hssfworkbook.Write(file);
        }

        private static void InitializeWorkbook()
        {
            hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            // The cached styles belong to the previous workbook, so they are dropped rather than
            // applied in the new one.
            dicCellStyles.Clear();
        }

        public ExportOrderToExcel_NPOI()
        {
        }
        static ExportOrderToExcel_NPOI()
        {
            // The dictionary is created once per process; later exports only clear it.
            dicCellStyles = new System.Collections.Generic.Dictionary<string, NPOI.SS.UserModel.ICellStyle>();
        }
    }
}
