/*
 * Starts the Windows Forms app on an STA thread, showing Form1.
 */
using System.Windows.Forms;
namespace QLCB
{
    static class Program
    {
        [System.STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
