/*
 * Empty wizard page that adds no controls or behavior to UCMaster.
 */
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup.UC
{
    public partial class UCCompon : UCMaster
    {
        public UCCompon()
        {
            InitializeComponent();
        }
    }
}
