/*
 * Hosts the S7 tag main-information control inside the base main-info form. The constructor keeps
 * the series information and the new-or-edit flag, and NewTagMainInfoControl hands both values to
 * each control it creates.
 */
using System.ComponentModel;

using BradeVel.Drivers.SIE_TIAE.TagData.Controls;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData.Form;
using BradeVel.BaseClasses.EditDriver.TagData.Control;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Form
{
	// ------------------------------------
	//	S7_TagMainInfoForm
	// ------------------------------------
	public class S7_TagMainInfoForm : TagMainInfoForm
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Both fields are set once in the constructor and are only read by NewTagMainInfoControl.
		/// </summary>
		private ISeriesInformation m_iS7Series;
		private bool _NewClicked;

		/// <summary>
		/// S7_TagMainInfoForm コンストラクタ
		/// </summary>
		public S7_TagMainInfoForm(ISeriesInformation iS7Series, bool newClicked)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_iS7Series = iS7Series;
            _NewClicked = newClicked;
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


		/// <summary>
		/// Each call builds a new control from the same two stored values.
		/// </summary>
		protected override TagMainInfoControl NewTagMainInfoControl()
		{
			return new S7_TagMainInfoControl(this.m_iS7Series, _NewClicked);
		}

	}
}
