using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalvoVik.View;
using Xunit;
using Xunit.Abstractions;

namespace PSTCompress.Tests
{
    public class AddFilesTests
    {
        private readonly ITestOutputHelper output;
        public AddFilesTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Probe()
        {
            using (var w = new Wizard())
            {
                string a = w.Store("a.pst");
                Directory.CreateDirectory(Path.Combine(w.Folder, "sub", ".hid"));
                File.Copy(a, Path.Combine(w.Folder, "sub", "b.pst"));
                File.Copy(a, Path.Combine(w.Folder, "sub", ".hid", "c.pst"));
                File.WriteAllText(Path.Combine(w.Folder, "sub", "x.txt"), "x");
                var f = new SearchFilesForm();
                f.Show();
                Wizard.Pump(() => false, 200);
                output.WriteLine("drives: " + string.Join("|", f.cbbfordrive.Items.Cast<object>()));
                output.WriteLine("cols: " + string.Join("|", f.dataGridviewForSearchFiles.Columns.Cast<DataGridViewColumn>().Select(c => c.Name + ":" + c.GetType().Name + ":" + c.SortMode)));
                f.cbbfordrive.Text = w.Folder;
                typeof(SearchFilesForm).GetMethod("btnSearchFiles_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                output.WriteLine("btn: " + f.btnSearchFiles.Text);
                Wizard.Pump(() => !f.searchfilepicimg.Visible, 10000);
                output.WriteLine("btn: " + f.btnSearchFiles.Text + " rows " + f.dataGridviewForSearchFiles.RowCount + " add " + f.Addfilebtn.Enabled);
                foreach (DataRow r in f.dataGridviewForSearchFiles.m_dtCacheSource.Rows) output.WriteLine(string.Join(" | ", r.ItemArray));
                var grid = f.dataGridviewForSearchFiles;
                var click = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 1) });
                foreach (DataRow r in f.dataGridviewForSearchFiles.m_dtCacheSource.Rows) output.WriteLine(string.Join(" | ", r.ItemArray));
                foreach (var m in w.Messages) output.WriteLine("msg: " + m);
                f.Dispose();
            }
            Assert.True(false);
        }
    }
}
