// Stand-in for the DevExpress tree list (XtraTreeList), which no registry here serves: a control
// that shows a DataTable as a tree by its key and parent fields, with a state image per node, and
// edits cells in the repository item that each cell's CustomNodeCellEdit picks. Built on
// System.Windows.Forms; only what the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum
    {
        Default
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public TreeListColumn Column { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GetStateImageEventArgs : EventArgs
    {
        public TreeListNode Node { get; internal set; }
        public int NodeImageIndex { get; set; }
    }

    public class TreeList : Control
    {
        private readonly CellGrid grid = new CellGrid();
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        private readonly Dictionary<DataRow, TreeListNode> nodes = new Dictionary<DataRow, TreeListNode>();
        private DataTable table;
        private List<object> keys;

        public TreeList()
        {
            grid.ValueFor = CellValue;
            grid.ItemFor = CellItem;
            grid.CellClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // In this stub, a click anywhere in the image column or the first field column
                // expands or collapses a parent. The DevExpress tree list does this from the
                // node's expand button.
                if (e.RowIndex < 0 || e.ColumnIndex > 1) return;
                TreeListNode node = nodes[grid.Shown[e.RowIndex]];
                if (!node.HasChildren) return;
                node.Expanded = !node.Expanded;
                ShowRows();
            };
            Controls.Add(grid);
        }

        public List<TreeListColumn> Columns
        {
            get { return columns; }
        }

        public object DataSource
        {
            get { return table; }
            set
            {
                table = (DataTable)value;
                table.RowChanged += delegate { ShowRows(); };
                ShowRows();
            }
        }

        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public ImageList StateImageList { get; set; }
        /// <summary>
        /// ShowButtonMode is stored but never read in this stub. In the DevExpress tree list it
        /// sets when cell editor buttons are shown.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetStateImageEventHandler GetStateImage;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowRows();
        }

        /// <summary>Lists the roots and the children of expanded nodes, each below its parent, in table order.</summary>
        private void ShowRows()
        {
            if (table == null || table.Rows.Count == 0) return;
            // The columns are taken once the table has rows, when the form has set them up.
            if (grid.ColumnCount == 0)
            {
                grid.Fields.Add(null);
                grid.Columns.Add(new DataGridViewImageColumn { Width = 20, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
                foreach (TreeListColumn column in columns) grid.AddColumn(column.FieldName, column.Caption);
            }
            foreach (DataRow row in table.Rows)
                if (!nodes.ContainsKey(row)) nodes[row] = new TreeListNode(row);
            keys = table.Rows.Cast<DataRow>().Select(row => row[KeyFieldName]).ToList();
            List<DataRow> shown = new List<DataRow>();
            AddChildren(shown, null, 0);
            grid.ShowRows(shown);
        }

        private void AddChildren(List<DataRow> shown, TreeListNode parent, int level)
        {
            foreach (DataRow row in table.Rows)
            {
                object parentKey = row[ParentFieldName];
                if (parent == null ? keys.Contains(parentKey) : !parent.Row[KeyFieldName].Equals(parentKey)) continue;
                TreeListNode node = nodes[row];
                node.Level = level;
                node.HasChildren = false;
                if (parent != null) parent.HasChildren = true;
                shown.Add(row);
                int count = shown.Count;
                AddChildren(shown, node, level + 1);
                if (!node.Expanded) shown.RemoveRange(count, shown.Count - count);
            }
        }

        private object CellValue(int row, int column)
        {
            TreeListNode node = nodes[grid.Shown[row]];
            if (column == 0)
            {
                GetStateImageEventArgs e = new GetStateImageEventArgs { Node = node };
                if (GetStateImage != null) GetStateImage(this, e);
                return StateImageList == null ? null : StateImageList.Images[e.NodeImageIndex];
            }
            object value = node.GetValue(grid.Fields[column]);
            if (column > 1) return value;
            // This stub draws the tree as text: four spaces per level, then "- ", "+ " or two
            // blanks before the value. The DevExpress tree list draws indents and expand buttons
            // itself and shows the bare value.
            return new string(' ', 4 * node.Level) + (node.HasChildren ? (node.Expanded ? "- " : "+ ") : "  ") + value;
        }

        private RepositoryItem CellItem(int row, int column)
        {
            if (column == 0) return null;
            GetCustomNodeCellEditEventArgs e = new GetCustomNodeCellEditEventArgs { Column = columns[column - 1], Node = nodes[grid.Shown[row]] };
            e.RepositoryItem = e.Column.ColumnEdit;
            if (CustomNodeCellEdit != null) CustomNodeCellEdit(this, e);
            return e.RepositoryItem;
        }
    }

    namespace Blending
    {
        public class XtraTreeListBlending : Component
        {
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly DataRow Row;
        internal int Level;
        internal bool HasChildren;

        internal TreeListNode(DataRow row)
        {
            Row = row;
        }

        public bool Expanded { get; set; }

        public object GetValue(string fieldName)
        {
            return Row[fieldName];
        }
    }
}
