/*
 * Entry point: it turns on visual styles and GDI text rendering, then runs the FMain wizard on an
 * STA thread until that form closes.
 */
using System;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点（开机自启动的 -s 参数按普通启动处理）
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FMain());
        }
    }
}
