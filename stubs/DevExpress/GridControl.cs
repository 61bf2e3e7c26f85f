// Stands in for DevExpress.XtraGrid.GridControl: shows its DataSource in a WinForms DataGridView, one table column per
// column of its main view (by FieldName, with the view's captions, visibility and read-only columns); a ticked check box
// is written back into the bound item at once.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView table = new DataGridView();
        private object dataSource;

        public GridControl()
        {
            this.table.Dock = DockStyle.Fill;
            this.table.AutoGenerateColumns = false;
            this.table.AllowUserToAddRows = false;
            this.table.AllowUserToDeleteRows = false;
            this.table.CurrentCellDirtyStateChanged += this.TableCurrentCellDirtyStateChanged;
            this.Controls.Add(this.table);
        }

        public BaseView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.Bind();
            }
        }

        // The grid lays out its columns when it is bound, so nothing waits for the end of initialisation.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Lays out the table columns from the main view and binds the table to the data source.
        /// </summary>
        private void Bind()
        {
            this.table.DataSource = null;
            this.table.Columns.Clear();
            GridView view = this.MainView as GridView;
            if (view == null || this.dataSource == null)
            {
                return;
            }
            this.table.AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            this.table.MultiSelect = view.OptionsSelection.MultiSelect;
            PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(this.dataSource);
            foreach (GridColumn column in view.Columns)
            {
                PropertyDescriptor field = fields.Find(column.FieldName, false);
                DataGridViewColumn shown = field != null && field.PropertyType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                shown.Name = column.FieldName;
                shown.DataPropertyName = column.FieldName;
                shown.HeaderText = column.Caption ?? column.FieldName;
                shown.ReadOnly = !column.OptionsColumn.AllowEdit;
                shown.Visible = column.Visible;
                if (column.Width > 0)
                {
                    shown.Width = column.Width;
                }
                column.Shown = shown;
                this.table.Columns.Add(shown);
            }
            this.table.DataSource = this.dataSource;
        }

        /// <summary>
        /// A check box changes its cell only when the cell is left: commit at once, so the tick reaches the item.
        /// </summary>
        private void TableCurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (this.table.IsCurrentCellDirty)
            {
                this.table.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
