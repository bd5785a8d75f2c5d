/*
 * Shows translated messages in the application's own dialog forms, sized to fit the text. Each
 * method translates the message through LanguageHelper.Language, takes width and height from
 * CalculateSize, and shows the dialog modally over the main window when that window is found by
 * title and is not minimized, otherwise centered on the screen.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup.Helpers
{
    class MessageHelper
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        public static DialogResult ELDANORMessageBox(string msgCode, string msg, params object[] args)
        {
            string msgContent = LanguageHelper.Language(msgCode, msg, args);

            var tuple = CalculateSize(msgContent);

            using FMessageBox messageBox = new FMessageBox()
            {
                Content = msgContent,
                Width = tuple.Item1,
                Height = tuple.Item2
            };

            Form mainForm = MainForm;
            //应用程序主窗体存在，并不是最小化，消息框在其前端显示，否则屏幕中间显示
            if (mainForm != null && mainForm.WindowState != FormWindowState.Minimized)
            {
                messageBox.StartPosition = FormStartPosition.CenterParent;
                // The dialog's result is returned, and the using declaration disposes the form
                // once the method returns.
                return messageBox.ShowDialog(mainForm);
            }
            else
            {
                messageBox.StartPosition = FormStartPosition.CenterScreen;
                return messageBox.ShowDialog();
            }
        }

        public static DialogResult ELDANORMessageBoxOKClear(string msgCode, string msg, params object[] args)
        {
            string msgContent = LanguageHelper.Language(msgCode, msg, args);

            var tuple = CalculateSize(msgContent);

            using FMessageBoxOKClear messageBox = new FMessageBoxOKClear()
            {
                Content = msgContent,
                Width = tuple.Item1,
                Height = tuple.Item2,
                StartPosition = FormStartPosition.CenterParent
            };

            Form mainForm = MainForm;
            //应用程序主窗体存在，并不是最小化，消息框在其前端显示，否则屏幕中间显示
            if (mainForm != null && mainForm.WindowState != FormWindowState.Minimized)
            {
                messageBox.StartPosition = FormStartPosition.CenterParent;
                // MainForm runs the window lookup again here rather than reusing mainForm.
                return messageBox.ShowDialog(MainForm);
            }
            else
            {
                messageBox.StartPosition = FormStartPosition.CenterScreen;
                return messageBox.ShowDialog();
            }
        }

        private static Tuple<int, int> CalculateSize(string content)
        {
            // Width stays between 265 and 340 and height between 155 and 250, based on the
            // single-line width of the text in an 11-point font.
            int minWidth = 265;
            int minHeight = 155;

            using var font = new System.Drawing.Font("微软雅黑", 11);
            var size = TextRenderer.MeasureText(content, font);

            if (size.Width > minWidth && size.Width < 340)
            {
                minWidth = size.Width;
            }
            else if (size.Width >= 340)
            {
                minWidth = 340;
                // Example: a width of 680 gives 2.0 lines and 2*40+130 = 210; 1000 gives 2.94 and
                // 247; wider text stops at the 250 cap.
                var lines = Math.Round(size.Width / (minWidth * 1.0), 2);
                minHeight = (int)(lines * 40) + 130;
                if (minHeight > 250) minHeight = 250;
            }

            return new Tuple<int, int>(minWidth, minHeight);
        }

        public static Form MainForm
        {
            get
            {
                // Looks up a top-level window whose title is exactly UpdateHelper.ProgramName;
                // Control.FromHandle gives null for a window that does not belong to this process,
                // so MainForm is then null as well.
                var proHwnd = FindWindow(null, UpdateHelper.ProgramName);

                if (proHwnd != IntPtr.Zero)
                {
                    return Control.FromHandle(proHwnd) as Form;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
