/*
 * Shows a list of program names in a fixed-size dialog and lets the user pick exactly one. The
 * constructor fills the list and preselects the first entry. OK or a double-click closes the
 * dialog with DialogResult.OK only when a row is selected, and SelectedProgram then gives that
 * row's text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Form
{
    public class S7_SelectProgramForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.ListView _lvwProgramList;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public S7_SelectProgramForm( string[] ProgList )
        {
			InitializeComponent();

			this.Initialize( ProgList );
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(S7_SelectProgramForm));
			this._lvwProgramList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this._btnOK = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _lvwProgramList
			// 
			this._lvwProgramList.AccessibleDescription = ((string)(resources.GetObject("_lvwProgramList.AccessibleDescription")));
			this._lvwProgramList.AccessibleName = ((string)(resources.GetObject("_lvwProgramList.AccessibleName")));
			this._lvwProgramList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("_lvwProgramList.Alignment")));
			this._lvwProgramList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_lvwProgramList.Anchor")));
			this._lvwProgramList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_lvwProgramList.BackgroundImage")));
			this._lvwProgramList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader1});
			this._lvwProgramList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_lvwProgramList.Dock")));
			this._lvwProgramList.Enabled = ((bool)(resources.GetObject("_lvwProgramList.Enabled")));
			this._lvwProgramList.Font = ((System.Drawing.Font)(resources.GetObject("_lvwProgramList.Font")));
			this._lvwProgramList.FullRowSelect = true;
			this._lvwProgramList.GridLines = true;
			this._lvwProgramList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_lvwProgramList.ImeMode")));
			this._lvwProgramList.LabelWrap = ((bool)(resources.GetObject("_lvwProgramList.LabelWrap")));
			this._lvwProgramList.Location = ((System.Drawing.Point)(resources.GetObject("_lvwProgramList.Location")));
			this._lvwProgramList.MultiSelect = false;
			this._lvwProgramList.Name = "_lvwProgramList";
			this._lvwProgramList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_lvwProgramList.RightToLeft")));
			this._lvwProgramList.Size = ((System.Drawing.Size)(resources.GetObject("_lvwProgramList.Size")));
			this._lvwProgramList.TabIndex = ((int)(resources.GetObject("_lvwProgramList.TabIndex")));
			this._lvwProgramList.Text = resources.GetString("_lvwProgramList.Text");
			this._lvwProgramList.View = System.Windows.Forms.View.Details;
			this._lvwProgramList.Visible = ((bool)(resources.GetObject("_lvwProgramList.Visible")));
			this._lvwProgramList.DoubleClick += new System.EventHandler(this.lvwProgramListDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
			this.columnHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader1.TextAlign")));
			this.columnHeader1.Width = ((int)(resources.GetObject("columnHeader1.Width")));
			// 
			// _btnOK
			// 
			this._btnOK.AccessibleDescription = ((string)(resources.GetObject("_btnOK.AccessibleDescription")));
			this._btnOK.AccessibleName = ((string)(resources.GetObject("_btnOK.AccessibleName")));
			this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_btnOK.Anchor")));
			this._btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_btnOK.BackgroundImage")));
			this._btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_btnOK.Dock")));
			this._btnOK.Enabled = ((bool)(resources.GetObject("_btnOK.Enabled")));
			this._btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_btnOK.FlatStyle")));
			this._btnOK.Font = ((System.Drawing.Font)(resources.GetObject("_btnOK.Font")));
			this._btnOK.Image = ((System.Drawing.Image)(resources.GetObject("_btnOK.Image")));
			this._btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_btnOK.ImageAlign")));
			this._btnOK.ImageIndex = ((int)(resources.GetObject("_btnOK.ImageIndex")));
			this._btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_btnOK.ImeMode")));
			this._btnOK.Location = ((System.Drawing.Point)(resources.GetObject("_btnOK.Location")));
			this._btnOK.Name = "_btnOK";
			this._btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_btnOK.RightToLeft")));
			this._btnOK.Size = ((System.Drawing.Size)(resources.GetObject("_btnOK.Size")));
			this._btnOK.TabIndex = ((int)(resources.GetObject("_btnOK.TabIndex")));
			this._btnOK.Text = resources.GetString("_btnOK.Text");
			this._btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_btnOK.TextAlign")));
			this._btnOK.Visible = ((bool)(resources.GetObject("_btnOK.Visible")));
			this._btnOK.Click += new System.EventHandler(this.OKClick);
			// 
			// _btnCancel
			// 
			this._btnCancel.AccessibleDescription = ((string)(resources.GetObject("_btnCancel.AccessibleDescription")));
			this._btnCancel.AccessibleName = ((string)(resources.GetObject("_btnCancel.AccessibleName")));
			this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_btnCancel.Anchor")));
			this._btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_btnCancel.BackgroundImage")));
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_btnCancel.Dock")));
			this._btnCancel.Enabled = ((bool)(resources.GetObject("_btnCancel.Enabled")));
			this._btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_btnCancel.FlatStyle")));
			this._btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("_btnCancel.Font")));
			this._btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("_btnCancel.Image")));
			this._btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_btnCancel.ImageAlign")));
			this._btnCancel.ImageIndex = ((int)(resources.GetObject("_btnCancel.ImageIndex")));
			this._btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_btnCancel.ImeMode")));
			this._btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("_btnCancel.Location")));
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_btnCancel.RightToLeft")));
			this._btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("_btnCancel.Size")));
			this._btnCancel.TabIndex = ((int)(resources.GetObject("_btnCancel.TabIndex")));
			this._btnCancel.Text = resources.GetString("_btnCancel.Text");
			this._btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_btnCancel.TextAlign")));
			this._btnCancel.Visible = ((bool)(resources.GetObject("_btnCancel.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._btnOK);
			this.Controls.Add(this._lvwProgramList);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "S7_SelectProgramForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A null or empty array returns before the list is cleared, so the list stays empty with
		/// nothing selected and OK does nothing.
		/// </summary>
		private void Initialize( string[] ProgList)
		{
			if( ProgList == null || ProgList.Length == 0)
			{
				return;
			}

			this._lvwProgramList.Items.Clear();
			foreach( string Prog in ProgList)
			{
				this._lvwProgramList.Items.Add( Prog );
			}

			// Preselecting the first row means a plain OK picks it without any click on the list.
			this._lvwProgramList.Items[0].Selected = true;
		}

		/// <summary>
		/// ListView.Clear removes the columns as well as the items.
		/// </summary>
		public void Terminate()
		{
			this._lvwProgramList.Clear();
		}



		private void OKClick(object sender, System.EventArgs e)
		{
			// リストボックスからプログラムを取得したかどうか
			if( this._lvwProgramList.SelectedItems.Count == 0 )
			{	
				// プログラムが選択されていなかった時は何もしない
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void lvwProgramListDoubleClick(object sender, System.EventArgs e)
		{
			this.OKClick( sender, e );
		}

		/// <summary>
		/// Read this only after OK has closed the dialog: OKClick guarantees one selected row then,
		/// and MultiSelect is false, so index 0 is the only selected row.
		/// </summary>
		public string SelectedProgram
		{
			get{ return this._lvwProgramList.SelectedItems[0].Text; }
		}
	}
}
