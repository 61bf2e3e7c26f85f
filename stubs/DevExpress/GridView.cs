// Stands in for DevExpress.XtraGrid.Views.Base.BaseView and DevExpress.XtraGrid.Views.Grid.GridView with their option objects:
// the view holds the columns and options; the GridControl it belongs to shows them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : ISupportInitialize
    {
        public string Name { get; set; }

        public GridControl GridControl { get; set; }

        // The view applies its settings when its grid is bound, so nothing waits for the end of initialisation.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();

        /// <summary>
        /// Bounds of the column customization window, which the stand-in does not have.
        /// </summary>
        public Rectangle CustomizationFormBounds { get; set; }

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// Asks for a filter row above the rows; the stand-in shows none.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
    }
}
