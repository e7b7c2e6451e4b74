// Stand-in for the maker's SysFramework.Tools.SysButton.SysButton control: a plain WinForms Button.
using System.Windows.Forms;

namespace SysFramework.Tools.SysButton
{
    public class SysButton : Button
    {
    }
}
