/*
 * Hosts the S7 tag import control inside the base import form and passes it the series
 * information, the new-or-edit flag, the driver tag data and the last selected program name.
 * Initialize runs the base setup first and then the control's path GUI setup, and its out flag
 * reports whether the form should close. When the dialog closes with OK, the control can veto the
 * close. Otherwise the control stores its paths and program name, and the form keeps that name for
 * GetSelectedProgramName.
 */
using System.ComponentModel;

using BradeVel.Drivers.SIE_TIAE.TagData.Controls;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.Form;
using BradeVel.BaseClasses.EditDriver.TagData.Control;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Form
{
	// ---------------------------------
	//	S7_TagImportForm
	// ---------------------------------
	public class S7_TagImportForm : TagImportForm
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;



		/// <summary>
		/// Kept only to hand on to the control built in NewTagImportControl.
		/// </summary>
		private ISeriesInformation m_iS7Series;
        private bool _NewClicked;
        BradeVel.BaseClasses.EditDriver.TagData.DriverTagData driverTagData;
        /// <summary>
        /// Starts as the caller's value and is replaced by the control's choice when the form
        /// closes with OK.
        /// </summary>
        private string _SelectedProgramName;

		/// <summary>
		/// S7_TagImportForm コンストラクタ
		/// </summary>
        public S7_TagImportForm(ISeriesInformation iS7Series, bool newClicked, BradeVel.BaseClasses.EditDriver.TagData.DriverTagData driverTagData, string SelectedProgramName)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_iS7Series = iS7Series;
            _NewClicked = newClicked;
            this.driverTagData = driverTagData;
            _SelectedProgramName = SelectedProgramName;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			components = new System.ComponentModel.Container();
		}
		#endregion

        protected override TagImportControl NewTagImportControl()
		{
            return new S7_TagImpotControl(this.m_iS7Series, _NewClicked, driverTagData, _SelectedProgramName);
		}

        /// <summary>
        /// Any result other than OK passes through without touching the control, so nothing is
        /// stored.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                S7_TagImpotControl c = (S7_TagImpotControl)this._tagImportControl;

                // A true result keeps the form open by setting e.Cancel, and none of the storing
                // below runs.
                if (c.CancelImport())
                {
                    e.Cancel = true;
                    return;
                }
                c.StorePathInformation();
                c.StoreSelectedProgramName();
                // Read after StoreSelectedProgramName, so the form keeps the same name the control
                // has just stored.
                _SelectedProgramName = c.GetSelectedProgramName();
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// base.Initialize runs first, and only then is the control cast from _tagImportControl.
        /// toBeClosed is true when InitializeImportPathPartsGUI returns false.
        /// </summary>
        public virtual void Initialize(IDriverProperty dp, IDriverAPIs DrvAPIs, TagFile File, uint MyPlcCode, out bool toBeClosed)
        {
            base.Initialize(dp, DrvAPIs, File, MyPlcCode);
            S7_TagImpotControl c = (S7_TagImpotControl)this._tagImportControl;
            toBeClosed = !c.InitializeImportPathPartsGUI(_NewClicked);
        }

        public string GetSelectedProgramName()
        {
            return _SelectedProgramName;
        }

    }
}
