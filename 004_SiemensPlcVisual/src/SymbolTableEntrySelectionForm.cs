using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IPETRONIK.Visual.Controls;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.UserSkins;

namespace SiemensPlc.Visual
{
    /// <summary>
    /// Form that presents a selection list of symbol table entries
    /// </summary>
    public partial class SymbolTableEntrySelectionForm : IPEForm
    {
        #region Members
        /// <summary>
        /// The presented list of symbol table entries
        /// </summary>
        private readonly List<SymbolTableEntry> symbolTableEntryList;
        /// <summary>
        /// Name of user defined visual skin
        /// </summary>
        private string skinName;
        #endregion

        #region CTOR
        /// <summary>
        /// Constructor
        /// </summary>
        public SymbolTableEntrySelectionForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="entryList">List of entries to show</param>
        /// <param name="skinName">Name of user skin</param>
        /// <param name="showProgramColumn">If true the program name column is shown, else the program name column is hidden</param>
        public SymbolTableEntrySelectionForm(List<SymbolTableEntry> entryList, string skinName, bool showProgramColumn)
        {
            this.InitializeComponent();
            this.symbolTableEntryList = entryList;
            // The grid is bound to the caller's own list, not a copy, so ticking the Selected
            // column writes straight into those entries and the caller reads the choices from them
            // after the dialog closes.
            this.ipeGridSymbolTableEntries.DataSource = symbolTableEntryList;
            this.skinName = skinName;
            // Set after InitializeComponent so the caller's choice overrides whatever the designer
            // resources set for this column.
            this.ipeGridColumnProgramName.Visible = showProgramColumn;
        }
        #endregion

        /// <summary>
        /// "Close with OK"-click handler
        /// </summary>
        private void ipeButtonOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// "Close with cancel"-click handler
        /// </summary>
        private void ipeButtonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Load handler, registers the skin assemblies and applies the user skin
        /// </summary>
        private void SymbolTableEntrySelectionForm_Load(object sender, EventArgs e)
        {
            #region Set Up IPETRONIK2 Skin from DevExpress

            // All skin assemblies must be registered before the skin name is set below, or a skin
            // from these assemblies cannot be found by name.
            this.ipeDefaultLookAndFeel1.AddSkinAssembly(typeof(IPETRONIK2).Assembly);
            this.ipeDefaultLookAndFeel1.AddSkinAssembly(typeof(IPETRONIKLightBlue).Assembly);
            this.ipeDefaultLookAndFeel1.AddSkinAssembly(typeof(IPETRONIKBlack).Assembly);
            this.ipeDefaultLookAndFeel1.AddSkinAssembly(typeof(IPETRONIKDarkBlue).Assembly);
            this.ipeDefaultLookAndFeel1.AddSkinAssembly(typeof(IPETRONIKGrey).Assembly);
            this.ipeDefaultLookAndFeel1.AddSkinAssembly(typeof(IPETRONIKBright).Assembly);

            // only then we can get the skin from the memory
            SkinManager.EnableFormSkins();
            this.ipeDefaultLookAndFeel1.LookAndFeel.SkinName = this.skinName;
            // Must follow the name assignment, so the form adapts to the user's skin and not to
            // the one active before.
            this.AdaptToSkin(CommonSkins.GetSkin(this.ipeDefaultLookAndFeel1.LookAndFeel));
            #endregion
        }
    }
}
