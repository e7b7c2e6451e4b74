using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Legacy exported-PST details view. MainForm creates it and MainForm and BatchOSTManager only hold a reference to it.
    /// </summary>
    public class ExportedPSTDetails : Form
    {
        /// <summary>
        /// The main form argument is not stored, and this view keeps no state.
        /// </summary>
        public ExportedPSTDetails(MainForm p_objMainForm)
        {
        }
    }
}
