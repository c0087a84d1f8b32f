// Stand-in for the DevExpress grid (XtraGrid), which no registry here serves: a control that
// shows a DataTable with the columns of its view and edits cells in their repository items'
// editors. Built on System.Windows.Forms; only what the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        private readonly CellGrid grid = new CellGrid();
        private DataTable table;
        private GridView view;

        public GridControl()
        {
            grid.ValueFor = delegate(int row, int column) { return grid.Shown[row][grid.Fields[column]]; };
            grid.ItemFor = delegate(int row, int column) { return view.Columns[column].ColumnEdit; };
            Controls.Add(grid);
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

        public GridView MainView
        {
            get { return view; }
            set
            {
                view = value;
                view.Grid = grid;
                ShowRows();
            }
        }

        /// <summary>Closes an open editor, as the focus leaving it does, and focuses the grid.</summary>
        public new bool Focus()
        {
            grid.CloseEditor();
            return base.Focus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowRows();
        }

        private void ShowRows()
        {
            if (table == null || view == null || table.Rows.Count == 0) return;
            // The columns are taken once the table has rows, when the form has set them up.
            if (grid.ColumnCount == 0)
                foreach (GridColumn column in view.Columns) grid.AddColumn(column.FieldName, column.Caption);
            grid.ShowRows(table.Rows.Cast<DataRow>());
        }
    }

    namespace Blending
    {
        public class XtraGridBlending : Component
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Component
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        internal DataGridView Grid;

        public List<GridColumn> Columns
        {
            get { return columns; }
        }

        /// <summary>The focused row; the first while no cell is focused.</summary>
        public int[] GetSelectedRows()
        {
            return new int[] { Math.Max(Grid.CurrentCellAddress.Y, 0) };
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
    }
}
