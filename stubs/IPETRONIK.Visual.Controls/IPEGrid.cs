// Stands in for IPETRONIK.Visual.Controls.IPEGrid, IPEGridView and IPEGridColumn, IPETRONIK's skinned grid, view and column:
// the DevExpress stand-in's grid as it is.
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace IPETRONIK.Visual.Controls
{
    public class IPEGrid : GridControl
    {
    }

    public class IPEGridView : GridView
    {
    }

    public class IPEGridColumn : GridColumn
    {
    }
}
