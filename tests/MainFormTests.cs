/*
 * xUnit tests that drive a real MainForm through FormDriver. They check the start state, a
 * save-and-open round trip of the binary configuration, refusal of empty settings, frequency
 * checks in the grid editor, and channel copy and paste.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Xunit;

namespace Teltera.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsChannelsPresetsAndSettingGroups()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Equal(77, driver.Channels.Rows.Count);
                Assert.Equal(77, driver.Field<RepositoryItemComboBox>("repositoryItemComboBox_Frq").Items.Count);
                Control tree = driver.Field<Control>("treeList1");
                // The tree's first child control is its cell grid. RowCount counts only the rows
                // it shows: the roots and the children of expanded nodes.
                Assert.Equal(3, ((DataGridView)tree.Controls[0]).RowCount);
            }
        }

        [Fact]
        public void FileRoundTripKeepsChannelsAndSettings()
        {
            string file = Path.GetTempFileName();
            using (FormDriver saved = new FormDriver())
            using (FormDriver opened = new FormDriver())
            {
                saved.Fill();
                // After Fill, GUItoCFG is expected to succeed and leave its result in bin_config.
                Assert.True((bool)saved.Call("GUItoCFG"));
                File.WriteAllBytes(file, saved.Field<byte[]>("bin_config"));

                using (BinaryReader reader = new BinaryReader(File.Open(file, FileMode.Open)))
                    reader.Read(opened.Field<byte[]>("bin_config"), 0, 0x800);
                opened.Call("CFGtoGUI");

                FormDriver.AssertSameTables(saved, opened);
            }
            File.Delete(file);
        }

        [Fact]
        public void EmptySettingsAreRefused()
        {
            using (FormDriver driver = new FormDriver())
            {
                bool written = true;
                // Without Fill the settings are empty. written starts true, so the assertion
                // proves GUItoCFG returned false, after it showed a box with that title.
                Assert.Equal("Ошибка", driver.CloseMessageBox(() => written = (bool)driver.Call("GUItoCFG")));
                Assert.False(written);
            }
        }

        [Theory]
        [InlineData("LPD01 433075.00", "433075.00")]
        [InlineData("433080", null)]
        [InlineData("490000", null)]
        [InlineData("abc", null)]
        public void FrequencyIsCheckedWhenTheEditorCloses(string typed, string stored)
        {
            using (FormDriver driver = new FormDriver())
            {
                GridControl gridControl = driver.Field<GridControl>("gridControl1");
                DataGridView grid = (DataGridView)gridControl.Controls[0];
                // Column 1 of row 0, the cell that is read back below as RX_frq.
                grid.CurrentCell = grid[1, 0];
                // The grid cancels its own editing here and lays the column's combo editor over
                // the cell, so exactly one ComboBoxEdit is found among the grid's controls.
                grid.BeginEdit(true);
                ComboBoxEdit editor = grid.Controls.OfType<ComboBoxEdit>().Single();
                editor.Text = typed;

                // GridControl.Focus closes the open editor, which runs the item's Validating. A
                // cancel keeps the editor open and leaves the row unchanged. In the first case,
                // "LPD01 433075.00" is stored as "433075.00".
                gridControl.Focus();

                Assert.Equal(stored ?? "", driver.Channels.Rows[0]["RX_frq"].ToString());
                Assert.Equal(stored == null, grid.Controls.Contains(editor));
                Assert.Equal(stored == null, driver.Field<ErrorProvider>("errorProvider1").GetError(editor) != "");
            }
        }

        [Fact]
        public void PasteCopiesTheCopiedChannel()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Fill();
                driver.Call("GUItoCFG");
                DataGridView grid = (DataGridView)driver.Field<GridControl>("gridControl1").Controls[0];

                // The current cell's row is the selected row for Copy, and then the target row for
                // Paste: row 1 onto row 5.
                grid.CurrentCell = grid[0, 1];
                driver.Field<ToolStripButton>("tsbt_Copy").PerformClick();
                grid.CurrentCell = grid[0, 5];
                driver.Field<ToolStripButton>("tsbt_Paste").PerformClick();

                DataRow copied = driver.Channels.Rows[1], pasted = driver.Channels.Rows[5];
                // Scan is left out of the comparison.
                foreach (string field in new[] { "RX_frq", "TX_frq", "Decoder", "Coder", "TX_Pwr" })
                    Assert.Equal(copied[field], pasted[field]);
            }
        }
    }
}
