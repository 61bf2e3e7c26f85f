using System;
using IPETRONIK.Visual.Controls;
namespace SiemensPlc.Visual
{

    partial class SymbolTableEntrySelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolTableEntrySelectionForm));
            this.ipeGridSymbolTableEntries = new IPEGrid();
            this.ipeGridViewSymbolTableEntries = new IPEGridView();
            this.ipeGridColumnSelected = new IPEGridColumn();
            this.ipeGridColumnName = new IPEGridColumn();
            this.ipeGridColumnAddress = new IPEGridColumn();
            this.ipeGridColumnDataType = new IPEGridColumn();
            this.ipeGridColumnComment = new IPEGridColumn();
            this.ipeGridColumnProgramName = new IPEGridColumn();
            this.ipeButtonOk = new IPEButton();
            this.ipeButtonCancel = new IPEButton();
            this.ipeDefaultLookAndFeel1 = new IPEDefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ipeGridSymbolTableEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipeGridViewSymbolTableEntries)).BeginInit();
            this.SuspendLayout();
            // 
            // ipeGridSymbolTableEntries
            // 
            resources.ApplyResources(this.ipeGridSymbolTableEntries, "ipeGridSymbolTableEntries");
            this.ipeGridSymbolTableEntries.MainView = this.ipeGridViewSymbolTableEntries;
            this.ipeGridSymbolTableEntries.Name = "ipeGridSymbolTableEntries";
            this.ipeGridSymbolTableEntries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ipeGridViewSymbolTableEntries});
            // 
            // ipeGridViewSymbolTableEntries
            // 
            this.ipeGridViewSymbolTableEntries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ipeGridColumnSelected,
            this.ipeGridColumnName,
            this.ipeGridColumnAddress,
            this.ipeGridColumnDataType,
            this.ipeGridColumnComment,
            this.ipeGridColumnProgramName});
            this.ipeGridViewSymbolTableEntries.CustomizationFormBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ipeGridViewSymbolTableEntries.GridControl = this.ipeGridSymbolTableEntries;
            this.ipeGridViewSymbolTableEntries.Name = "ipeGridViewSymbolTableEntries";
            this.ipeGridViewSymbolTableEntries.OptionsCustomization.AllowColumnMoving = false;
            this.ipeGridViewSymbolTableEntries.OptionsSelection.MultiSelect = true;
            this.ipeGridViewSymbolTableEntries.OptionsView.ShowAutoFilterRow = true;
            // 
            // ipeGridColumnSelected
            // 
            resources.ApplyResources(this.ipeGridColumnSelected, "ipeGridColumnSelected");
            this.ipeGridColumnSelected.FieldName = "Selected";
            this.ipeGridColumnSelected.Name = "ipeGridColumnSelected";
            // 
            // ipeGridColumnName
            // 
            resources.ApplyResources(this.ipeGridColumnName, "ipeGridColumnName");
            this.ipeGridColumnName.FieldName = "Name";
            this.ipeGridColumnName.Name = "ipeGridColumnName";
            this.ipeGridColumnName.OptionsColumn.AllowEdit = false;
            // 
            // ipeGridColumnAddress
            // 
            resources.ApplyResources(this.ipeGridColumnAddress, "ipeGridColumnAddress");
            this.ipeGridColumnAddress.FieldName = "Address";
            this.ipeGridColumnAddress.Name = "ipeGridColumnAddress";
            this.ipeGridColumnAddress.OptionsColumn.AllowEdit = false;
            // 
            // ipeGridColumnDataType
            // 
            resources.ApplyResources(this.ipeGridColumnDataType, "ipeGridColumnDataType");
            this.ipeGridColumnDataType.FieldName = "DataType";
            this.ipeGridColumnDataType.Name = "ipeGridColumnDataType";
            this.ipeGridColumnDataType.OptionsColumn.AllowEdit = false;
            // 
            // ipeGridColumnComment
            // 
            resources.ApplyResources(this.ipeGridColumnComment, "ipeGridColumnComment");
            this.ipeGridColumnComment.FieldName = "Comment";
            this.ipeGridColumnComment.Name = "ipeGridColumnComment";
            this.ipeGridColumnComment.OptionsColumn.AllowEdit = false;
            // 
            // ipeGridColumnProgramName
            // 
            resources.ApplyResources(this.ipeGridColumnProgramName, "ipeGridColumnProgramName");
            this.ipeGridColumnProgramName.FieldName = "ProgramName";
            this.ipeGridColumnProgramName.Name = "ipeGridColumnProgramName";
            // 
            // ipeButtonOk
            // 
            resources.ApplyResources(this.ipeButtonOk, "ipeButtonOk");
            this.ipeButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ipeButtonOk.Name = "ipeButtonOk";
            this.ipeButtonOk.Click += new System.EventHandler(this.ipeButtonOk_Click);
            // 
            // ipeButtonCancel
            // 
            resources.ApplyResources(this.ipeButtonCancel, "ipeButtonCancel");
            this.ipeButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipeButtonCancel.Name = "ipeButtonCancel";
            this.ipeButtonCancel.Click += new System.EventHandler(this.ipeButtonCancel_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ipeButtonCancel);
            this.Controls.Add(this.ipeButtonOk);
            this.Controls.Add(this.ipeGridSymbolTableEntries);
            this.Name = "SymbolTableEntrySelectionForm";
            this.Load += new System.EventHandler(this.SymbolTableEntrySelectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ipeGridSymbolTableEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipeGridViewSymbolTableEntries)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private IPEGrid ipeGridSymbolTableEntries;
        private IPEGridView ipeGridViewSymbolTableEntries;
        private IPEButton ipeButtonOk;
        private IPEButton ipeButtonCancel;
        private IPEGridColumn ipeGridColumnSelected;
        private IPEGridColumn ipeGridColumnName;
        private IPEGridColumn ipeGridColumnAddress;
        private IPEGridColumn ipeGridColumnDataType;
        private IPEGridColumn ipeGridColumnComment;
        private IPEGridColumn ipeGridColumnProgramName;
        private IPEDefaultLookAndFeel ipeDefaultLookAndFeel1;
    }
}
