// Stand-in for the DevExpress tab control (XtraTab), which no registry here serves: plain
// System.Windows.Forms tabs.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
    }

    public class XtraTabPage : TabPage
    {
    }
}
