using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Duplicate ("MD5") property chooser from OST Merge. MainForm builds it in its constructor and
    /// SetFilterScreen (never called) swaps groupBox1 and the ContactFields inside its child "panel2".
    /// </summary>
    public class MD5_Properties : Form
    {
        private Panel panel2;
        public GroupBox groupBox1;

        /// <summary>
        /// The ref argument is not used. Only panel2 joins Controls, and groupBox1 is left for a
        /// caller to place.
        /// </summary>
        public MD5_Properties(ref ContactFields p_objContactFields)
        {
            panel2 = new Panel();
            panel2.Name = "panel2";
            Controls.Add(panel2);
            groupBox1 = new GroupBox();
        }
    }
}
