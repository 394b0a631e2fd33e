/*
 * A named paper size; CreateDocument turns the chosen one into a PaperSize.
 */
namespace Client
{
    /// <summary>
    /// 打印用纸，宽高单位 1/100 英寸
    /// </summary>
    public class MyClientPaper
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
