/*
 * Extends the grid so that clicking a header switches it to whole-row or whole-column selection,
 * clicking a cell switches back to cell selection, and selected rows or columns can be moved by
 * dragging their headers. OnMouseDown records what is being dragged and a small threshold box, and
 * OnMouseMove starts the drag once the pointer leaves that box. OnDragOver tracks the index under
 * the pointer, OnCellPainting draws a red marker there, and OnDragDrop moves the row or column.
 * These steps share the DragDrop fields, where DragDropType is 0 for a column and 1 for a row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
 

namespace MyDataGridView
{
    class MyDGV : System.Windows.Forms.DataGridView
    {

        /// <summary>
        /// Box of the system drag size centred on the mouse-down point; Rectangle.Empty means the
        /// current press can start no drag.
        /// </summary>
        private Rectangle DragDropRectangle;
        /// <summary>
        /// Index of the pressed row or column; it is set only when that header was already
        /// selected.
        /// </summary>
        private int DragDropSourceIndex;
        private int DragDropTargetIndex;
        /// <summary>
        /// 0 means a column drag and 1 a row drag; the value is kept after a drop.
        /// </summary>
        private int DragDropType;
        /// <summary>
        /// Index under the pointer during a drag, or -1 when no marker should be drawn; it goes
        /// back to -1 only when a drop is carried out.
        /// </summary>
        private int DragDropCurrentIndex = -1;
        /* the index of currently operated column or row */
        private DataGridViewColumn DragDropColumn;
        /// <summary>
        /// Values of the dragged column, one per row, held while the column is removed and a new
        /// one inserted; cleared after the drop.
        /// </summary>
        private object[] DragDropColumnCellValue;

        /// <summary>
        /// Starts in cell selection with dropping allowed; built-in column reordering is turned off
        /// so it does not compete with the header drag below.
        /// </summary>
        public MyDGV():base() 
        {
            this.AllowUserToResizeRows = false;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.AllowUserToOrderColumns = false;
            this.AllowDrop = true;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e) 
        {
            // Programmatic sort mode is needed because the grid throws when SelectionMode becomes
            // ColumnHeaderSelect while any column sorts automatically; the header text uses the
            // index the column has at the moment it is added.
            e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            e.Column.HeaderText = "column " + e.Column.Index;
            base.OnColumnAdded(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) 
        {
            // Index -1 is the top-left corner cell, which is ignored.
            if (e.ColumnIndex > -1) 
            {
                if (e.Button == MouseButtons.Left) 
                {
                    // A left click selects the column itself only when it switches modes; in the
                    // same mode, selection is left to the base handler.
                    if (this.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect) 
                    {
                        this.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                        this.Columns[e.ColumnIndex].Selected = true;
                    }
                }
                else if (e.Button == MouseButtons.Right) 
                {
                    if (this.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect) 
                    {   		  
                        this.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                    }
                    // A right click keeps an existing group of selected columns and otherwise
                    // selects just this one column.
                    if (this.SelectedColumns.Count <= 1) 
                    {		    
                        this.ClearSelection();
                        this.Columns[e.ColumnIndex].Selected = true;
                    }
                }
            }
            base.OnColumnHeaderMouseClick(e);
        }
        protected override void OnRowHeaderMouseClick(DataGridViewCellMouseEventArgs e) 
        {
            if (e.RowIndex > -1) 
            {
                if (e.Button == MouseButtons.Left) 
                {
                    if (this.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect) 
                    {
                        this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                        this.Rows[e.RowIndex].Selected = true;
                        // Moves the current cell to column 0 of the clicked row so it lies inside
                        // the selection; this needs at least one column.
                        CurrentCell = this[0,e.RowIndex];
                    }
                }
                else if (e.Button == MouseButtons.Right) 
                {
                    if (this.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect) 
                    {
                        this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    }
                    // As with columns, a right click keeps more than one selected row.
                    if (this.SelectedRows.Count <= 1) 
                    {
                        this.ClearSelection();
                        this.Rows[e.RowIndex].Selected = true;
                        CurrentCell = this[0,e.RowIndex];
                    }
                }
            }
            base.OnRowHeaderMouseClick(e);
        }

        /// <summary>
        /// Any cell click returns to cell selection; a right click on one cell selects only that
        /// cell unless several are already selected.
        /// </summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e) 
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1) 
            {
                if (e.Button == MouseButtons.Left) 
                {
                    if (this.SelectionMode != DataGridViewSelectionMode.CellSelect) 
                    {
                        this.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    }
                }
                else if (e.Button == MouseButtons.Right) 
                {
                    if (this.SelectionMode != DataGridViewSelectionMode.CellSelect) 
                    {
                        this.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    }
                    if (this.SelectedCells.Count <= 1) 
                    {		  
                        this.ClearSelection();
                        this[e.ColumnIndex,e.RowIndex].Selected = true;
                        CurrentCell = this[e.ColumnIndex,e.RowIndex];
                    }
                }
            }
            base.OnCellMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) 
        {
            if (this.AllowDrop) 
            {
                // A press on a row header (column -1) starts a row drag and a press on a column
                // header (row -1) a column drag, but only if that row or column is already
                // selected; any other press clears the threshold box, so moving the mouse starts
                // nothing.
                if (HitTest(e.X, e.Y).ColumnIndex == -1 && HitTest(e.X, e.Y).RowIndex > -1) 
                {
                    if (this.Rows[HitTest(e.X, e.Y).RowIndex].Selected) 
                    {
                        DragDropType = 1;
                        Size dragSize = SystemInformation.DragSize;
                        // Example: with a drag size of 4 by 4 and a press at (100, 50), the box
                        // spans (98, 48) to (102, 52), and the drag begins once the pointer leaves
                        // it.
                        DragDropRectangle = new Rectangle(new System.Drawing.Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                        DragDropSourceIndex = HitTest(e.X, e.Y).RowIndex;
                    }
                    else 
                    {
                        DragDropRectangle = Rectangle.Empty;
                    }
                }
                else if (HitTest(e.X, e.Y).ColumnIndex > -1 && HitTest(e.X, e.Y).RowIndex == -1) 
                {
                    if (this.Columns[HitTest(e.X, e.Y).ColumnIndex].Selected) 
                    {
                        DragDropType = 0;
                        DragDropSourceIndex = HitTest(e.X, e.Y).ColumnIndex;
                        Size dragSize = SystemInformation.DragSize;
                        DragDropRectangle = new Rectangle(new System.Drawing.Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                    }
                    else 
                    {
                        DragDropRectangle = System.Drawing.Rectangle.Empty;
                    }
                }
                else 
                {
                    DragDropRectangle = System.Drawing.Rectangle.Empty;
                }
            }
            else 
            {
                DragDropRectangle = System.Drawing.Rectangle.Empty;
            }
            base.OnMouseDown(e);
        }
	
        protected override  void OnMouseMove(MouseEventArgs e) 
        {
            if (this.AllowDrop) 
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left) 
                {
                    // DoDragDrop does not return until the drop ends; the Column or Row object
                    // itself is the data passed along.
                    if (DragDropRectangle != Rectangle.Empty && !DragDropRectangle.Contains(e.X, e.Y)) 
                    {
                        if (DragDropType == 0) 
                        {
                            DoDragDrop(Columns[DragDropSourceIndex], DragDropEffects.Move);
                        }
                        else if (DragDropType == 1) 
                        {
                            DoDragDrop(Rows[DragDropSourceIndex], DragDropEffects.Move);
                        }
                    }
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnDragOver(DragEventArgs e) 
        {
            if (this.AllowDrop) 
            {
                e.Effect = DragDropEffects.Move;
                if (DragDropType == 0) 
                {
                    // Drag coordinates are on the screen, so they are converted to client
                    // coordinates before hit testing; the grid is repainted only when the index
                    // changes.
                    int columnIndex = HitTest(this.PointToClient(new System.Drawing.Point(e.X,e.Y)).X,this.PointToClient(new System.Drawing.Point(e.X,e.Y)).Y).ColumnIndex;
                    if (DragDropCurrentIndex != columnIndex) 
                    {
                        DragDropCurrentIndex = columnIndex;
                        this.Invalidate();  
                    }
                }
                else if (DragDropType == 1) 
                {
                    int rowIndex = HitTest(this.PointToClient(new System.Drawing.Point(e.X,e.Y)).X,this.PointToClient(new System.Drawing.Point(e.X,e.Y)).Y).RowIndex;
                    if (DragDropCurrentIndex != rowIndex) 
                    {
                        DragDropCurrentIndex = rowIndex;
                        this.Invalidate();  
                    }
                }
            }
            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs drgevent) 
        {
            if (this.AllowDrop) 
            {
                if (drgevent.Effect == DragDropEffects.Move) 
                {
                    System.Drawing.Point clientPoint = this.PointToClient(new Point(drgevent.X,drgevent.Y));
                    if (DragDropType == 0) 
                    {
                        DragDropTargetIndex = HitTest(clientPoint.X, clientPoint.Y).ColumnIndex;
                        // DragDropCurrentIndex holds the index from the last OnDragOver, so this
                        // check leaves a drop onto the last column undone, matching the marker
                        // OnCellPainting also leaves out there; a drop outside any column gives
                        // -1.
                        if (DragDropTargetIndex > -1 && DragDropCurrentIndex < ColumnCount -1) 
                        {
                            DragDropCurrentIndex = -1;
                            DragDropColumn = Columns[DragDropSourceIndex];
                            // Cell values are copied out first because removing the column
                            // discards its cells; null values are skipped and so stay empty in the
                            // new column.
                            DragDropColumnCellValue = new object[RowCount];
                            int i = 0;
                            while (i < RowCount) 
                            {
                                if (Rows[i].Cells[DragDropSourceIndex].Value != null) 
                                {
                                    DragDropColumnCellValue[i] = Rows[i].Cells[DragDropSourceIndex].Value;
                                }
                                i += 1;
                            }
                            // Indices count after the removal. Example with four columns: dragging
                            // column 1 onto column 2 removes index 1, old columns 2 and 3 shift to
                            // 1 and 2, and the new column is inserted at 2, between them.
                            Columns.RemoveAt(DragDropSourceIndex);
                            Columns.Insert(DragDropTargetIndex, new DataGridViewColumn(DragDropColumn.CellTemplate));
                            // Reusing the old header cell replaces the text OnColumnAdded set when
                            // the new column was inserted.
                            Columns[DragDropTargetIndex].HeaderCell = DragDropColumn.HeaderCell;
                            Columns[DragDropTargetIndex].Selected = true;
                            CurrentCell = this[DragDropTargetIndex,0];
                            i = 0;
                            while (i < RowCount) 
                            {
                                if (DragDropColumnCellValue[i] != null) 
                                {
                                    Rows[i].Cells[DragDropTargetIndex].Value = DragDropColumnCellValue[i];
                                }
                                i += 1;
                            }
                            DragDropColumnCellValue = null;
                            DragDropColumn = null;
                        }
                    }
                    else if (DragDropType == 1) 
                    {
                        DragDropTargetIndex = HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                        // The data check confirms the payload is a row; as with columns, a drop
                        // onto the last row is not carried out.
                        if (DragDropTargetIndex > -1 && DragDropCurrentIndex < RowCount -1 && drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
                        {
                            DragDropCurrentIndex = -1;
                            DataGridViewRow row = drgevent.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                            // The dragged row object itself is reinserted after removal, so its
                            // cells and values move with it; the target index again counts after
                            // the removal.
                            Rows.RemoveAt(DragDropSourceIndex);
                            Rows.Insert(DragDropTargetIndex, row);
                            Rows[DragDropTargetIndex].Selected = true;
                            CurrentCell = this[0,DragDropTargetIndex];
                        }
                    }
                }
            }
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Draws a one-pixel red line left of each cell in the marked column or above each cell of
        /// the marked row; none is drawn for the last column or row, where a drop is not carried
        /// out.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) 
        {
            if (DragDropCurrentIndex > -1) 
            {
                Pen drawPen;
                if (DragDropType == 0) 
                {
                    if (e.ColumnIndex == DragDropCurrentIndex && DragDropCurrentIndex < ColumnCount -1) 
                    {
                        drawPen = new Pen(Color.Red, 1);
                        e.Graphics.DrawLine(drawPen, e.CellBounds.Left - 1, e.CellBounds.Top, e.CellBounds.Left - 1, e.CellBounds.Bottom);
                        drawPen.Dispose();
                    }
                }
                else if (DragDropType == 1) 
                {
                    if (e.RowIndex == DragDropCurrentIndex && DragDropCurrentIndex < RowCount -1) 
                    {
                        drawPen = new Pen(Color.Red, 1);
                        e.Graphics.DrawLine(drawPen, e.CellBounds.Left, e.CellBounds.Top - 1, e.CellBounds.Right, e.CellBounds.Top - 1);
                        drawPen.Dispose();
                    }
                }
            }
            base.OnCellPainting(e);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }/* end class MyDGV */
}
