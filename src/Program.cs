using System;
using System.Windows.Forms;

namespace MachineMain
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
       
            Application.SetCompatibleTextRenderingDefault(false);
            // Starts on the sales list, passing administrator rights through Tag.
            Application.Run(new FrmSalesList {Tag = @"|系统管理员" });
        }
    }
}
