/*
 * Checks that Form1.ShowFile, run over a temporary folder tree, logs files whose red-labelled
 * value is empty or whose cell A1 lacks the form's check text, and leaves complete files out of
 * the log.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using OfficeOpenXml;
using QLCB;
using Xunit;
public class Form1Tests
{
    [Fact]
    public void ShowFileLogsFilesWithEmptyRedFields()
    {
        string dir = Path.GetTempPath() + Path.GetRandomFileName();
        Directory.CreateDirectory(dir + "/con");
        Form1 form = new Form1();
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        // The marker is read from Form1's private field, so sample files match whatever A1 text
        // the form expects.
        string check = (string)typeof(Form1).GetField("textCheck", flags).GetValue(form);
        Make(dir + "/dayDu.xlsx", check, "A");
        Make(dir + "/con/thieu.xlsx", check, string.Empty);
        Make(dir + "/khac.xlsx", "X", "A");
        // This is not a valid workbook, so the test only passes if ShowFile gets past it without
        // throwing.
        File.WriteAllText(dir + "/hong.xlsx", "x");
        form.filePath_tmp = dir;
        typeof(Form1).GetField("root", flags).SetValue(form, dir);
        form.ShowFile();
        Assert.Contains("con - thieu:\r\nThiếu Họ tên", form.resulterr);
        Assert.Contains("khac:\r\nKhông đúng mẫu 2C-BNV/20", form.resulterr);
        Assert.DoesNotContain("dayDu", form.resulterr);
        // The report for a file in a subfolder is expected in the log folder under the file's name
        // alone.
        Assert.True(File.Exists(dir + "/thieu.docx"));
    }
    static void Make(string path, string check, string value)
    {
        using (ExcelPackage package = new ExcelPackage())
        {
            ExcelWorksheet sheet = package.Workbook.Worksheets.Add("2C");
            sheet.Cells[1, 1].Value = check;
            sheet.Cells[2, 1].Value = "Họ tên";
            sheet.Cells[2, 1].Style.Font.Color.SetColor(Color.Red);
            sheet.Cells[2, 2].Value = value;
            package.SaveAs(new FileInfo(path));
        }
    }
}
