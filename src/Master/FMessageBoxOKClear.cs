/*
 * Extends the notice dialog with a Cancel button that closes the form with DialogResult.Cancel, so
 * callers can tell the two choices apart.
 */
using System;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.Master
{
    public partial class FMessageBoxOKClear : FMessageBox
    {
        public FMessageBoxOKClear()
        {
            InitializeComponent();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            CloseForm();
        }

        protected override void IniLanguage()
        {
            // Keeps the base title and OK texts before adding Cancel's.
            base.IniLanguage();

            btnCancel.Text = Helpers.LanguageHelper.Language("Cancel", "取消");
        }
    }
}
