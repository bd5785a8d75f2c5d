/*
 * A base page that sets its logo, passes a data handler to BlockQueueHelper.BindAction when
 * constructed, and runs the empty LoadData and InitialLanguage hooks on Load. Subclasses raise the
 * navigation, back, close and refresh events through the protected helpers, which do nothing when
 * no handler is attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Master
{
    [ToolboxItem(false)]
    public partial class UCMaster : UserControl
    {
        public delegate void RefreshHandler();

        public delegate void EventHandlerEx(object sender);

        public delegate void CloseEventHandler(PageType page);

        public event EventHandlerEx UXEvent;

        public event EventHandlerEx UBackEvent;

        public event CloseEventHandler CloseEvent;

        public event RefreshHandler RefreshEvent;

        public UCMaster()
        {
            InitializeComponent();
            // When no logo image is returned, the designer's picture stays.
            var imgLogo = FormHelper.InitLogoImage();
            if (imgLogo != null)
            {
                picLogo.Image = imgLogo;
            }

            //开启监听
            BlockQueueHelper.BindAction(BlockQueueHelper_OnReadData);
        }

        /// <summary>
        /// Bound in the constructor and empty here; subclasses override it to act on items from the
        /// queue.
        /// </summary>
        protected virtual void BlockQueueHelper_OnReadData(object obj)
        {

        }

        protected void Btn_Click(object sender)
        {
            if (UXEvent != null)
            {
                UXEvent.Invoke(sender);
            }
        }

        protected void BtnBack_Click(object sender)
        {
            if (UBackEvent != null)
            {
                UBackEvent.Invoke(sender);
            }
        }

        protected void Close_Click(Helpers.PageType page)
        {
            if (CloseEvent != null)
            {
                CloseEvent.Invoke(page);
            }
        }

        protected void Btn_Refresh()
        {
            if (RefreshEvent != null)
            {
                RefreshEvent.Invoke();
            }
        }

        /// <summary>
        /// LoadData runs before InitialLanguage, so language overrides may rely on data already
        /// loaded.
        /// </summary>
        private void UCMaster_Load(object sender, EventArgs e)
        {
            LoadData();
            InitialLanguage();
        }

        protected virtual void LoadData()
        {

        }

        protected virtual void InitialLanguage()
        {

        }
    }
}
