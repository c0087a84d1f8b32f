// Stand-in for the DevExpress editors (XtraEditors), which no registry here serves: repository
// items, the editors they open, and the cell grid that the grid and the tree list draw and edit
// with. Built on System.Windows.Forms; only what the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : List<object>
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A shared editor description that columns and cells point to.</summary>
    public abstract class RepositoryItem : Component
    {
        public bool ReadOnly { get; set; }

        /// <summary>Raised with the open editor as sender before its text is stored.</summary>
        public event CancelEventHandler Validating;

        internal abstract Control CreateEditor();

        internal bool Validate(Control editor)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (Validating != null) Validating(editor, e);
            return !e.Cancel;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal override Control CreateEditor()
        {
            return new TextEdit();
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public ComboBoxItemCollection Items
        {
            get { return items; }
        }

        internal override Control CreateEditor()
        {
            ComboBoxEdit editor = new ComboBoxEdit();
            editor.Items.AddRange(items.ToArray());
            return editor;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box whose text may also be typed.</summary>
    public class ComboBoxEdit : ComboBox
    {
    }

    public class TextEdit : TextBox
    {
    }

    /// <summary>
    /// The grid that GridControl and TreeList show their rows in: a DataGridView in virtual mode
    /// over a list of DataRows. A cell is edited in the repository item's editor, laid over the
    /// cell; the editor's text goes into the row when the item's Validating event lets it.
    /// </summary>
    internal class CellGrid : DataGridView
    {
        internal readonly List<DataRow> Shown = new List<DataRow>();
        internal readonly List<string> Fields = new List<string>();
        internal Func<int, int, RepositoryItem> ItemFor;
        internal Func<int, int, object> ValueFor;

        private Control editor;
        private RepositoryItem editItem;
        private DataRow editRow;
        private string editField;

        internal CellGrid()
        {
            VirtualMode = true;
            Dock = DockStyle.Fill;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            CellValueNeeded += delegate(object sender, DataGridViewCellValueEventArgs e) { e.Value = ValueFor(e.RowIndex, e.ColumnIndex); };
            CellClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) BeginEdit(true); };
            CellBeginEdit += delegate(object sender, DataGridViewCellCancelEventArgs e) { e.Cancel = true; ShowEditor(e.RowIndex, e.ColumnIndex); };
        }

        internal void AddColumn(string field, string caption)
        {
            Fields.Add(field);
            Columns[Columns.Add(field, caption)].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        internal void ShowRows(IEnumerable<DataRow> rows)
        {
            Shown.Clear();
            Shown.AddRange(rows);
            RowCount = Shown.Count;
            Invalidate();
        }

        private void ShowEditor(int row, int column)
        {
            if (!CloseEditor()) return;
            RepositoryItem item = ItemFor(row, column);
            if (item == null || item.ReadOnly) return;
            editItem = item;
            editRow = Shown[row];
            editField = Fields[column];
            editor = item.CreateEditor();
            editor.Text = editRow[editField].ToString();
            editor.Bounds = GetCellDisplayRectangle(column, row, false);
            editor.Validating += delegate(object sender, CancelEventArgs e) { e.Cancel = !CloseEditor(); };
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>Stores and closes an open editor; false while its item's Validating cancels.</summary>
        internal bool CloseEditor()
        {
            if (editor == null) return true;
            if (!editItem.Validate(editor))
            {
                editor.Focus();
                return false;
            }
            Control closed = editor;
            editor = null;
            editRow[editField] = closed.Text;
            Controls.Remove(closed);
            return true;
        }
    }
}
