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
            // Starts on the sales list as the operator that the Operator setting names (App.config),
            // passed through Tag; that person's rights come from the Person table.
            Application.Run(new FrmSalesList {Tag = "|" + Properties.Settings.Default.Operator });
        }
    }
}
