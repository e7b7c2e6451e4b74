using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Display-name dialog of the legacy merge screen (toolstrip_displayname_Click, which no menu item raises).
    /// Only m_strUsername is used.
    /// </summary>
    public class Name : Form
    {
        /// <summary>
        /// The form never assigns this, so it stays null unless a caller sets it.
        /// </summary>
        public string m_strUsername = null;

        public Name()
        {
        }
    }
}
