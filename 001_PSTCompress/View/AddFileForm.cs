using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Legacy add-file form. Only its type is used (MainFormPresenter's constructor parameter).
    /// </summary>
    public class AddFileForm : Form
    {
        /// <summary>
        /// Empty constructor: the form sets up no controls of its own.
        /// </summary>
        public AddFileForm()
        {
        }
    }
}
