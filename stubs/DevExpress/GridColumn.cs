// Stands in for DevExpress.XtraGrid.Columns.GridColumn and its OptionsColumn: a column of the grid, shown by its FieldName.
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private bool visible = true;

        /// <summary>
        /// The table column that shows this column once the grid is bound (null before).
        /// </summary>
        internal DataGridViewColumn Shown;

        public string Name { get; set; }

        /// <summary>
        /// Name of the property of the bound items that the column shows.
        /// </summary>
        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (this.Shown != null)
                {
                    this.Shown.Visible = value;
                }
            }
        }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class OptionsColumn
    {
        /// <summary>
        /// False keeps the column's cells read-only.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
    }
}
