// Stand-in for the maker's SysFramework.Tools.SysCheckBox.SysCheckBox control: a plain WinForms CheckBox.
using System.Windows.Forms;

namespace SysFramework.Tools.SysCheckBox
{
    public class SysCheckBox : CheckBox
    {
    }
}
