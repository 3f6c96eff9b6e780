// Stand-in for the Telerik UI for WinForms grid (RadGridView, its template and columns). Written
// from the calls in FolderProtect and built on the System.Windows.Forms DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A grid column; its settings act on the DataGridView column it wraps.</summary>
    public class GridViewDataColumn
    {
        internal GridViewDataColumn(DataGridViewColumn column)
        {
            Column = column;
        }

        internal DataGridViewColumn Column { get; }

        public string Name
        {
            get { return Column.Name; }
            set { Column.Name = value; }
        }

        public string HeaderText
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }

        public bool ReadOnly
        {
            get { return Column.ReadOnly; }
            set { Column.ReadOnly = value; }
        }

        public bool IsVisible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        public bool WrapText
        {
            get { return Column.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { Column.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False; }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxColumn())
        {
        }
    }

    /// <summary>The columns of a grid, in the order they were added.</summary>
    public class GridViewColumnCollection
    {
        private readonly DataGridView grid;
        private readonly List<GridViewDataColumn> columns = new List<GridViewDataColumn>();

        internal GridViewColumnCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public GridViewDataColumn this[int index] => columns[index];

        public void Add(GridViewDataColumn column)
        {
            columns.Add(column);
            grid.Columns.Add(column.Column);
        }
    }

    public class TableViewDefinition
    {
    }

    /// <summary>The grid's settings for its rows and columns.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView grid;

        internal GridViewTemplate(RadGridView grid)
        {
            this.grid = grid;
            Columns = new GridViewColumnCollection(grid);
        }

        public GridViewColumnCollection Columns { get; }
        /// <summary>
        /// ViewDefinition and the Allow and Show flags below are only stored in this stub and have
        /// no effect on the grid, unlike Telerik, where they switch context menus, drag-to-group
        /// and grouped columns.
        /// </summary>
        public TableViewDefinition ViewDefinition { get; set; }
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowRowHeaderContextMenu { get; set; }
        public bool ShowGroupedColumns { get; set; }

        public bool AllowAddNewRow
        {
            get { return grid.AllowUserToAddRows; }
            set { grid.AllowUserToAddRows = value; }
        }

        public bool MultiSelect
        {
            get { return grid.MultiSelect; }
            set { grid.MultiSelect = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Heights of the grid's header row and data rows.</summary>
    public class GridTableElement
    {
        private readonly DataGridView grid;

        internal GridTableElement(DataGridView grid)
        {
            this.grid = grid;
        }

        public int TableHeaderHeight
        {
            get { return grid.ColumnHeadersHeight; }
            set { grid.ColumnHeadersHeight = value; }
        }

        /// <summary>Height of the rows added from now on.</summary>
        public int RowHeight
        {
            get { return grid.RowTemplate.Height; }
            set { grid.RowTemplate.Height = value; }
        }
    }

    public class GridViewTableHeaderRowInfo
    {
        private readonly DataGridView grid;

        internal GridViewTableHeaderRowInfo(DataGridView grid)
        {
            this.grid = grid;
        }

        /// <summary>Raises the header row's height to at least this value.</summary>
        public int MinHeight
        {
            get { return grid.ColumnHeadersHeight; }
            set { grid.ColumnHeadersHeight = Math.Max(grid.ColumnHeadersHeight, value); }
        }
    }

    public class GridViewInfo
    {
        internal GridViewInfo(DataGridView grid)
        {
            TableHeaderRow = new GridViewTableHeaderRowInfo(grid);
        }

        public GridViewTableHeaderRowInfo TableHeaderRow { get; }
    }

    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            MasterView = new GridViewInfo(this);
            TableElement = new GridTableElement(this);
        }

        /// <summary>
        /// ThemeName, ShowGroupPanel and ShowNoDataText are only stored in this stub and change
        /// nothing on screen, unlike Telerik's grid, where they apply a theme, show the group panel
        /// and show the no-data text.
        /// </summary>
        public string ThemeName { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowNoDataText { get; set; }
        public GridViewTemplate MasterTemplate { get; }
        public GridViewInfo MasterView { get; }
        public GridTableElement TableElement { get; }

        /// <summary>The columns of the master template.</summary>
        public new GridViewColumnCollection Columns => MasterTemplate.Columns;

        public bool AllowColumnReorder
        {
            get { return AllowUserToOrderColumns; }
            set { AllowUserToOrderColumns = value; }
        }

        public bool AllowDeleteRow
        {
            get { return AllowUserToDeleteRows; }
            set { AllowUserToDeleteRows = value; }
        }

        /// <summary>True sizes each row to its (wrapped) cell text.</summary>
        public bool AutoSizeRows
        {
            get { return AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; }
            set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        /// <summary>Starts a batch of changes; the grid lays out once at EndUpdate.</summary>
        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
        }
    }
}
