// Stand-in for Aspose.Cells (paid licence): reads .xls with NPOI, writes .xlsx with EPPlus.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OfficeOpenXml;
namespace Aspose.Cells
{
    public enum SaveFormat { Xlsx }
    public class Workbook
    {
        private HSSFWorkbook wb;
        public Workbook(string file)
        {
            // Only legacy .xls files are read here, because HSSFWorkbook rejects .xlsx, whereas an
            // Aspose.Cells Workbook detects and opens either format.
            wb = new HSSFWorkbook(File.OpenRead(file));
        }
        /// <summary>
        /// The format argument is ignored, so the output is always .xlsx.
        /// </summary>
        public void Save(string file, SaveFormat format)
        {
            using (ExcelPackage package = new ExcelPackage())
            {
                foreach (ISheet sheet in wb)
                {
                    ExcelWorksheet ws = package.Workbook.Worksheets.Add(sheet.SheetName);
                    foreach (IRow row in sheet)
                    {
                        foreach (ICell cell in row)
                        {
                            ExcelRange c = ws.Cells[cell.RowIndex + 1, cell.ColumnIndex + 1];
                            // Each cell is written as its NPOI string, so numbers, dates and
                            // formulas become plain text, unlike Aspose.Cells, which keeps cell
                            // types and formulas when it saves.
                            c.Value = cell.ToString();
                            // Font colour is the only style carried over; Aspose.Cells keeps the
                            // full formatting.
                            byte[] rgb = ((HSSFFont)cell.CellStyle.GetFont(wb)).GetHSSFColor(wb)?.RGB;
                            if (rgb != null)
                            {
                                c.Style.Font.Color.SetColor(System.Drawing.Color.FromArgb(rgb[0], rgb[1], rgb[2]));
                            }
                        }
                    }
                }
                package.SaveAs(new FileInfo(file));
            }
        }
    }
}
