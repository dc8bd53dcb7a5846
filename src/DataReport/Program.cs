/*
 * Starts the report client: it enables visual styles, then runs a DEL_DataChart form given the raw
 * command-line arguments until that form closes.
 */
using System;
using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数为客户端传入的WParam和LParam，如：17 0
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DEL_DataChart(args));
        }
    }
}
