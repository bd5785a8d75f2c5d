/*
 * A rich text box made read-only with a white background, which pages use to show text the user
 * cannot edit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.Master
{
    /// <summary>
    /// 页面上只读显示文字的文本框
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx()
        {
            ReadOnly = true;
            BackColor = Color.White;
        }
    }
}
