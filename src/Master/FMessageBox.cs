/*
 * A notice dialog that shows the Content text over a single OK button, which closes the form with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.Master
{
    public partial class FMessageBox : FMaster
    {
        public FMessageBox()
        {
            InitializeComponent();
        }

        public String Content
        {
            get;
            set;
        }

        protected virtual void IniLanguage()
        {
            lblTitle.Text = Helpers.LanguageHelper.Language("ELDANORProlineCaption", "ELDANOR 提示");

            btnOK.Text = Helpers.LanguageHelper.Language("OK", "确定");
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            CloseForm();
        }

        /// <summary>
        /// Content is copied into the label only here, so it must be set before the form is shown;
        /// later changes are not displayed.
        /// </summary>
        private void FMessageBox_Load(object sender, EventArgs e)
        {
            lblMsg.Text = Content;
            IniLanguage();
        }
    }
}
