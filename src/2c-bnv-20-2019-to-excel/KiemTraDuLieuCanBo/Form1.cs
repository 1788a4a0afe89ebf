/*
 * Scans a folder tree of Excel workbooks and checks each one against a template. A workbook fails
 * if no cell holds the marker text, or if a red-font cell has an empty cell to its right. button1
 * sets the source path in filePath_tmp and button3 sets the output folder in root. button2 resets
 * the counters and calls ShowFile, which hands a single file to ProcessFile or walks folders with
 * ProcessDirectory. Each failing workbook is added to resulterr and gets its own .docx report. The
 * collected text is then written to a dated log.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Cells;
using OfficeOpenXml;
namespace QLCB
{
    public partial class Form1 : Form
    {
        private FolderBrowserDialog fd;
        private string[] listFilePath;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Name and report path of the most recent failing file; each failure overwrites them.
        /// </summary>
        private string ten ="";
        private string filePathSave = string.Empty;
        /// <summary>
        /// Counts unreadable or failing files; button2 resets it before every run.
        /// </summary>
        private int demFileLoi = 0;
        string root = "C:\\Log_2C";
        /// <summary>
        /// Day and month are zero-padded to two digits (day 5 becomes "05") and are fixed when the
        /// form is created.
        /// </summary>
        private string day = System.DateTime.Now.Day < 10 ? "0"+System.DateTime.Now.Day:System.DateTime.Now.Day.ToString();
        private string month = System.DateTime.Now.Month<10?"0"+System.DateTime.Now.Month:System.DateTime.Now.Month.ToString();
        private string year = System.DateTime.Now.Year.ToString();
        public string filePath_tmp = string.Empty;
        public string resulterr = string.Empty;
        /// <summary>
        /// A sheet counts as the template only if some cell's text equals this marker, and the
        /// red-cell check skips it.
        /// </summary>
        string textCheck = "Mẫu thu thập dữ liệu dựa theo mẫu 2C-BNV/20, đề nghị cán bộ, công chức kê khai đầy đủ các thông tin được bôi đỏ";
        private System.ComponentModel.IContainer components = null;
        public Form1()
        {
            InitializeComponent();
            textBox2.Text = root;
        }
        public void SaveDocx(string filePathwr,string textwr)
        {
            Spire.Doc.Document document = new Spire.Doc.Document();
            Spire.Doc.Section s = document.AddSection();

            Spire.Doc.Documents.Paragraph p = s.AddParagraph();

            p.AppendText(textwr);

            document.SaveToFile(filePathwr, Spire.Doc.FileFormat.Docx);
        }
        public void writeFile(string filePathwr,string textwr)
        {
         
            // Path.GetDirectoryName requires the folder to exist already, which is why button2
            // creates root before writing.
            string[] files = System.IO.Directory.GetFiles(Path.GetDirectoryName(filePathwr));
            foreach(string f in files)
            {
                if(f.Equals(filePathwr))
                {
                    File.Delete(filePathwr);
                }
            }
            // Writes the text plus a line break, so an empty resulterr still produces a log file.
            FileStream fs = new FileStream(filePathwr, FileMode.Create, FileAccess.Write, FileShare.None);
            StreamWriter m_streamWriter = new StreamWriter(fs);
            m_streamWriter.WriteLine(textwr);
            m_streamWriter.Flush();
            m_streamWriter.Close();
            fs.Close();
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {
            fd = new FolderBrowserDialog();
            fd.Description = "Chọn thư mục chứa dữ liệu cán bộ theo mẫu 2C-BNV/20";
            fd.ShowNewFolderButton = false;
            // The textbox and filePath_tmp change only on OK; cancelling keeps the previous
            // source.
            if (fd.ShowDialog()==DialogResult.OK)
            {
                textBox1.Text = fd.SelectedPath;
                filePath_tmp = fd.SelectedPath;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            fd = new FolderBrowserDialog();
            fd.Description = "Chọn thư mục chứa file log sau khi kiểm tra";
            fd.ShowNewFolderButton = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                textBox2.Text = fd.SelectedPath;
                // Both the text log and the per-file .docx reports go into root.
                root = fd.SelectedPath;
            }
        }
        /// <summary>
        /// A path that is a single file is processed with an empty folder label; a path that is
        /// neither a file nor a folder only writes to the console.
        /// </summary>
        public void ShowFile()
        {

            // Path to directory of files to process.
            string filePath = filePath_tmp;
            // Determine whether the path is a file or directory.
            if (System.IO.File.Exists(filePath))
            {
                // This path is a file.
                ProcessFile(filePath,"");
            }
            else if (System.IO.Directory.Exists(filePath))
            {
                // This path is a directory.
                ProcessDirectory(filePath);
            }
            else
            {
                Console.WriteLine("{0} : Không đọc được file.", filePath);
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Resets the counters so results from earlier clicks don't carry over.
            demFileLoi = 0;
            resulterr = string.Empty;
            Directory.CreateDirectory(root);
            ShowFile();
            // The log is named "Log_" plus day, month and year, so runs on the same day share one
            // log name.
            writeFile(Path.Combine(root, "Log_" + day + month + year + ".txt"), resulterr);
            MessageBox.Show("Số file lỗi: " + demFileLoi);
        }
        public void ProcessDirectory(string dir)
        {
            // Handles a folder's files before recursing into its subfolders, labelling each file
            // with its immediate folder's name.
            listFilePath = Directory.GetFiles(dir);
            foreach (string f in listFilePath)
            {
                try
                {
                    ProcessFile(f, Path.GetFileName(dir));
                }
                catch
                {
                    // Any exception from ProcessFile, such as a failed conversion or open, counts
                    // as a failed file.
                    demFileLoi++;
                    resulterr += f + ": Không đọc được file.\r\n";
                }
            }
            foreach (string sub in Directory.GetDirectories(dir))
            {
                ProcessDirectory(sub);
            }
        }
        public void ProcessFile(string path, string folder)
        {
            // The extension checks are case-sensitive, and files that are not .xls or .xlsx are
            // skipped without being counted.
            if (path.EndsWith(".xls"))
            {
                path = ConvertXLS_XLSX(new FileInfo(path));
            }
            if (!path.EndsWith(".xlsx"))
            {
                return;
            }
            string loi = string.Empty;
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelRange cells = package.Workbook.Worksheets[1].Cells;
                foreach (ExcelRangeBase cell in cells)
                {
                    // Flags a red-font cell (ARGB FFFF0000) whose right neighbour in the same row
                    // is blank; for example, a red label in B3 with C3 empty adds "Thiếu " plus
                    // the B3 text.
                    if (cell.Text != textCheck && cell.Style.Font.Color.Rgb == "FFFF0000" && cell.Offset(0, 1).Text == string.Empty)
                    {
                        loi += "Thiếu " + cell.Text + "\r\n";
                    }
                }
                // With no marker anywhere, the single wrong-template message replaces all the
                // missing-field lines.
                if (!cells.Any(c => c.Text == textCheck))
                {
                    loi = "Không đúng mẫu 2C-BNV/20\r\n";
                }
            }
            if (loi != string.Empty)
            {
                demFileLoi++;
                ten = Path.GetFileNameWithoutExtension(path);
                resulterr += folder + " - " + ten + ":\r\n" + loi;
                // Reports are keyed only by file name, so same-named files in different folders
                // map to one report path.
                filePathSave = Path.Combine(root, ten + ".docx");
                SaveDocx(filePathSave, loi);
            }
        }
        public static string ConvertXLS_XLSX(System.IO.FileInfo file)
        {
            string OldFilePath = file.FullName;
            // Builds the output path from the temp folder, the file name and an "x", so "data.xls"
            // becomes "data.xlsx" in the temp folder.
            string NewFilePath = Path.GetTempPath() + file.Name + "x";


            //Init the converter with the old format
            Aspose.Cells.Workbook wb = new Aspose.Cells.Workbook(OldFilePath);

            //save it to new format
            wb.Save(NewFilePath, Aspose.Cells.SaveFormat.Xlsx);
            return NewFilePath;
        }
    }
}
