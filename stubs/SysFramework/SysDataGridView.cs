// Stand-in for the maker's SysFramework.Tools.SysDataGridView.SysDataGridView: a DataGridView that, in VirtualMode, shows the rows of m_dtCacheSource.
using System;
using System.Data;
using System.Windows.Forms;

namespace SysFramework.Tools.SysDataGridView
{
    public class SysDataGridView : DataGridView
    {
        /// <summary>The table whose rows the grid shows in VirtualMode.</summary>
        public DataTable m_dtCacheSource { get; set; }

        public bool AllowSort { get; set; }

        public bool AllowToolTipText { get; set; }

        /// <summary>Rows per page; 0 shows all rows (the only value the program sets).</summary>
        public int PagingSize { get; set; }

        public SysDataGridView()
        {
            CellValueNeeded += SysDataGridView_CellValueNeeded;
            CellValuePushed += SysDataGridView_CellValuePushed;
        }

        /// <summary>Shows the current rows of m_dtCacheSource (RowCount = table rows).</summary>
        public void UpdateSysGridView()
        {
            if (m_dtCacheSource == null)
                return;

            // The columns normally come from XML\SearchGridCols.xml; without them, show the table's own columns.
            if (ColumnCount == 0)
            {
                foreach (DataColumn l_objCol in m_dtCacheSource.Columns)
                {
                    DataGridViewColumn l_objGridCol = l_objCol.DataType == typeof(bool)
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    l_objGridCol.Name = l_objCol.ColumnName;
                    l_objGridCol.HeaderText = l_objCol.ColumnName;
                    Columns.Add(l_objGridCol);
                }
            }

            if (ColumnCount == 0)
                return;

            int l_iRows = m_dtCacheSource.Rows.Count;
            if (PagingSize > 0 && l_iRows > PagingSize)
                l_iRows = PagingSize;

            if (VirtualMode)
            {
                // with AllowUserToAddRows the grid's own new row is counted in RowCount
                int l_iRowCount = l_iRows + (AllowUserToAddRows ? 1 : 0);
                if (RowCount != l_iRowCount)
                    RowCount = l_iRowCount;
            }
            else
            {
                Rows.Clear();
                for (int i = 0; i < l_iRows; i++)
                {
                    object[] l_objValues = new object[ColumnCount];
                    for (int c = 0; c < ColumnCount; c++)
                        l_objValues[c] = GetSourceValue(i, c);
                    Rows.Add(l_objValues);
                }
            }
            Invalidate();
        }

        /// <summary>Removes every row from the grid and from m_dtCacheSource (its columns stay).</summary>
        public void ClearSysGridView()
        {
            if (m_dtCacheSource != null)
                m_dtCacheSource.Rows.Clear();
            if (VirtualMode)
                RowCount = AllowUserToAddRows ? 1 : 0;
            else
                Rows.Clear();
            Invalidate();
        }

        /// <summary>A click on a check box cell ticks or unticks it in m_dtCacheSource, also when the grid is ReadOnly
        /// (SearchFilesForm's grid is, and its CellClick handler reads the new value), before CellClick is raised.</summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            int l_iCol = SourceColumn(e.ColumnIndex);
            if (l_iCol >= 0 && e.RowIndex >= 0 && e.RowIndex < m_dtCacheSource.Rows.Count && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                m_dtCacheSource.Rows[e.RowIndex][l_iCol] = !Equals(GetSourceValue(e.RowIndex, e.ColumnIndex), true);
                InvalidateCell(e.ColumnIndex, e.RowIndex);
            }
            base.OnCellClick(e);
        }

        private int SourceColumn(int p_iGridColumn)
        {
            if (m_dtCacheSource == null || p_iGridColumn < 0 || p_iGridColumn >= ColumnCount)
                return -1;
            string l_strName = Columns[p_iGridColumn].Name;
            if (!string.IsNullOrEmpty(l_strName) && m_dtCacheSource.Columns.Contains(l_strName))
                return m_dtCacheSource.Columns.IndexOf(l_strName);
            return p_iGridColumn < m_dtCacheSource.Columns.Count ? p_iGridColumn : -1;
        }

        private object GetSourceValue(int p_iRow, int p_iGridColumn)
        {
            int l_iCol = SourceColumn(p_iGridColumn);
            if (l_iCol < 0 || p_iRow < 0 || p_iRow >= m_dtCacheSource.Rows.Count)
                return null;
            object l_objValue = m_dtCacheSource.Rows[p_iRow][l_iCol];
            if (l_objValue == DBNull.Value)
                return m_dtCacheSource.Columns[l_iCol].DataType == typeof(bool) ? (object)false : null;
            return l_objValue;
        }

        private void SysDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (m_dtCacheSource == null)
                return;
            e.Value = GetSourceValue(e.RowIndex, e.ColumnIndex);
        }

        private void SysDataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            int l_iCol = SourceColumn(e.ColumnIndex);
            if (l_iCol < 0 || e.RowIndex < 0 || e.RowIndex >= m_dtCacheSource.Rows.Count)
                return;
            m_dtCacheSource.Rows[e.RowIndex][l_iCol] = e.Value ?? DBNull.Value;
        }
    }
}
