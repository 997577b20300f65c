// Stand-in for the HRDtsdll COM class DtsInterface (ProgId HRDtsdll.DtsInterface): the entry of the
// HR base data import program, a separate program that is not rebuilt here. ShowDts says so in a message.
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HRDtsdll
{
    [ProgId("HRDtsdll.DtsInterface")]
    public partial class DtsInterface
    {
        public void ShowDts(object login)
        {
            MessageBox.Show("HR基础数据导入程序(HRDtsdll)不在本程序中。", "HR基础数据导入", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
