/*
 * Starts the tool: sets the visual-style options before any window exists, then runs the Link form
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace link
{
    static class Program
    {
        /// <summary>
        /// 外廓配置工具的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Link());
        }
    }
}
