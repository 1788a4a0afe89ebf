using System.Drawing;
using System.Windows.Forms;
namespace QLCB
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            textBox1 = new TextBox { Bounds = new Rectangle(10, 10, 300, 23) };
            button1 = new Button { Bounds = new Rectangle(320, 10, 90, 23), Text = "Dữ liệu..." };
            textBox2 = new TextBox { Bounds = new Rectangle(10, 40, 300, 23) };
            button3 = new Button { Bounds = new Rectangle(320, 40, 90, 23), Text = "Thư mục log..." };
            button2 = new Button { Bounds = new Rectangle(320, 70, 90, 23), Text = "Kiểm tra" };
            Controls.AddRange(new Control[] { textBox1, button1, textBox2, button3, button2 });
            button1.Click += button1_Click;
            button3.Click += button3_Click;
            button2.Click += button2_Click;
            ClientSize = new Size(420, 105);
            Text = "Kiểm tra dữ liệu cán bộ theo mẫu 2C-BNV/20";
        }
    }
}
