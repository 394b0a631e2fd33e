namespace Client
{
    /// <summary>
    /// Writes print records and their detail lines to an HSSF workbook, which NPOI saves as the
    /// legacy .xls format.
    /// </summary>
    public class ExportOrderToExcel_NPOI
    {
        /// <summary>
        /// Both fields are static, so every Export call shares one workbook and one style cache.
        /// </summary>
        static NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook;
        static System.Collections.Generic.Dictionary<string, NPOI.SS.UserModel.ICellStyle> dicCellStyles;

        public static void Export(System.Collections.Generic.List<Entity.MyPrintRecord> listRecords, System.Collections.Generic.List<Entity.MyPrintRecordDetail> listDetails, string savePath)
        {
        }

        /// <summary>
        /// Background colour is a short palette index, as HSSF uses, not an RGB value; 0 is the
        /// default.
        /// </summary>
        private static NPOI.SS.UserModel.ICellStyle GetCellStyle(NPOI.SS.UserModel.HorizontalAlignment hAlign = NPOI.SS.UserModel.HorizontalAlignment.Left, short bgColor = 0)
        {
            return null;
        }

        /// <summary>
        /// Maps a System.Drawing.Color onto a palette index of the given workbook.
        /// </summary>
        private static short GetXLColour(NPOI.HSSF.UserModel.HSSFWorkbook workbook, System.Drawing.Color SystemColour)
        {
            return 0;
        }

        private static void MakeDetailsCell(ref NPOI.SS.UserModel.IRow rowDetails, ref NPOI.SS.UserModel.ISheet sheet, Entity.MyPrintRecordDetail detail, int rowIndex)
        {
        }

        private static void WriteToFile(string savePath)
        {
        }

        private static void InitializeWorkbook()
        {
        }

        public ExportOrderToExcel_NPOI()
        {
        }
        static ExportOrderToExcel_NPOI()
        {
            // Created here so the style cache exists before the first Export call.
            dicCellStyles = new System.Collections.Generic.Dictionary<string, NPOI.SS.UserModel.ICellStyle>();
        }
    }
}
