using System.Drawing;
using System.Windows.Forms;
namespace QLCB
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            panel1 = new Panel { Dock = DockStyle.Fill };
            label1 = new Label { Bounds = new Rectangle(10, 10, 400, 20), Text = "Kiểm tra dữ liệu cán bộ theo mẫu 2C-BNV/20" };
            textBox1 = new TextBox { Bounds = new Rectangle(10, 40, 300, 23) };
            button1 = new Button { Bounds = new Rectangle(320, 40, 90, 23), Text = "Dữ liệu..." };
            textBox2 = new TextBox { Bounds = new Rectangle(10, 70, 300, 23) };
            button3 = new Button { Bounds = new Rectangle(320, 70, 90, 23), Text = "Thư mục log..." };
            button2 = new Button { Bounds = new Rectangle(320, 100, 90, 23), Text = "Kiểm tra" };
            panel1.Controls.AddRange(new Control[] { label1, textBox1, button1, textBox2, button3, button2 });
            panel1.Paint += panel1_Paint;
            button1.Click += button1_Click;
            button3.Click += button3_Click;
            button2.Click += button2_Click;
            ClientSize = new Size(420, 135);
            Controls.Add(panel1);
            Text = label1.Text;
        }
    }
}
