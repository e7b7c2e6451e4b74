using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Contact-merge field chooser (legacy). MainForm only creates it and moves it between panels.
    /// </summary>
    public class ContactFields : UserControl
    {
        /// <summary>
        /// Empty constructor: the control sets up no child controls here.
        /// </summary>
        public ContactFields()
        {
        }
    }
}
