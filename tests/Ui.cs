using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup.Tests
{
    /// <summary>
    /// Drives the launcher's forms as a user does: clicks, waits while the message loop runs, and
    /// answers the dialogs that open meanwhile (message boxes and the client program choice).
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        /// <summary>The client entry to choose in FChooseCategory; null cancels it.</summary>
        public string Category;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Ui()
        {
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
        }

        private void AnswerDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
            {
                if (form is FMessageBox box)
                {
                    Messages.Add(box.Content);
                    form.BeginInvoke(new Action(() => form.DialogResult = Answer));
                }
                else if (form is FChooseCategory choose)
                {
                    form.BeginInvoke(new Action(() =>
                    {
                        var combo = Find<ComboBox>(choose, "comboBox1");
                        combo.SelectedValue = Category ?? combo.SelectedValue;
                        if (Category == null) choose.DialogResult = DialogResult.Cancel;
                        else Find<Button>(choose, "BtnSave").PerformClick();
                    }));
                }
            }
        }

        /// <summary>Starts the main form against the server, on the given pages instead of the default ones.</summary>
        public FMain Start(string url, params Helpers.PageType[] pages)
        {
            Helpers.IniHelper.IniWriteValue("Server", "Url", url, "Server");
            var form = new FMain();
            if (pages.Length > 0)
            {
                Helpers.InstallSort.CurrentOption = pages.ToList();
            }
            form.Show();
            Wait(300);
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            Wait(200);
        }

        public static UCMaster Page(Form form)
        {
            return Find<Panel>(form, "pnlMainContent").Controls.OfType<UCMaster>().SingleOrDefault();
        }

        /// <summary>Runs the message loop until done() holds; false after the time is up.</summary>
        public bool WaitFor(Func<bool> done, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Wait(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            WaitFor(() => DateTime.Now > end);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
