/*
 * Provides the node settings panel for the machine LAN group: a node IP address, a string language
 * choice and a tag file selector. DoDataExchange moves values between these controls and the m_api
 * table in both directions. It first writes the model and capacity entries through UpdatePlcModel,
 * then the node fields, then the tag selection through DDX_SelectedTag, which can refuse a save.
 * The model loaded from m_api is kept in _InitModel, so a later save can tell whether the tag
 * selection kept that model. The tag selector calls back here for a free model number and for
 * permission to edit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.SIE_TIAE.TagData;

namespace BradeVel.Drivers.SIE_TIAE
{
    /// <summary>
    /// Summary description for MachineLANControl.
    /// </summary>
    public class MachineLANControl : BradeVel.BaseClasses.EditDriver.DriverControl
    {
        #region リソースキー値定義

        /// <summary>
        /// Key suffixes combined with "[node]," to address m_api entries and the summary titles.
        /// </summary>
        private const string SIE_TIAE_NODE_PROP_NODEIPADDR = "NodeIpAddress";
        private const string SIE_TIAE_NODE_PROP_NODEPORTNO = "NodePortNo";
        private const string SIE_TIAE_NODE_PROP_NODELANGUAGE = "NodeStrLang";
        private const string SIE_TIAE_NODE_PROP_DRV_AGLINK_FILE = "AGLinkFilePath";


        #endregion

        #region 数値リソースキー値定義

        private static decimal SIE_TIAE_NODE_PORT_MIN = 0;
        private static decimal SIE_TIAE_NODE_PORT_MAX = 65535;


        #endregion

        #region タグ情報定義

        /// <summary>
        /// Only CODESYS_TAG_DATA_MAX is read here; it limits the tag selector to 32 entries.
        /// </summary>
        private enum SIE_TIAE_TAG_DATA_COUNT
        {
            CODESYS_TAG_DATA_NOTAG = 0, //ﾀｸﾞをｭｰｽﾞしない場合                   
            CODESYS_TAG_DATA_MIN = 1,   //選択できるﾀｸﾞの最少個数 
            CODESYS_TAG_DATA_MAX = 32,  //ﾀｸﾞの最大個数
        }

        #endregion


        private System.Windows.Forms.Button _DefaultButton;
        private S7_SelectTagControl _SelectTagControl;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Model read from m_api on load; DDX_SelectedTag compares it with the selected model on
        /// save.
        /// </summary>
        private ushort _InitModel;
        private ushort _CurrentModel;

        private IDriverProperty _DrvProp;

        private System.Windows.Forms.Label _lblNodeIPAddress;
        private System.Windows.Forms.GroupBox grpStrLanguage;
        private System.Windows.Forms.ComboBox cbStrLanguage;
        private BradeVel.BaseClasses.EditDriver.IPControl _ipNodeIPAddress;

        private uint _MyPlcCode;


        /// <summary>
        /// InitializeComponent must run first, because the title table and the event hookups below
        /// use the controls it creates.
        /// </summary>
        public MachineLANControl(IDriverProperty DrvProp, uint MyPlcCode)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            Group = "guimachinelan";

            // ｻﾏﾘ情報のﾀｲﾄﾙ定義                        
            m_TitleTbl[string.Format("[node],{0}", SIE_TIAE_NODE_PROP_NODEIPADDR)] = _lblNodeIPAddress.Text;
            // Summary titles come from the label and group box text and are keyed like the m_api
            // entries they describe.
            m_TitleTbl[string.Format("[node],{0}", SIE_TIAE_NODE_PROP_NODELANGUAGE)] = this.grpStrLanguage.Text;

            // On New the selector asks this control for a free model number, and it asks
            // CanEditTagData whether editing is allowed.
            _SelectTagControl.NewClicked += new EventHandler(this.NewClicked);
            _SelectTagControl.CanEditTagData += new Func<bool>(this.CanEditTagData);

            _DrvProp = DrvProp;
            _MyPlcCode = MyPlcCode;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 

        /// <summary>
        /// Windows Form Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineLANControl));
            this._DefaultButton = new System.Windows.Forms.Button();
            this._lblNodeIPAddress = new System.Windows.Forms.Label();
            this._ipNodeIPAddress = new BradeVel.BaseClasses.EditDriver.IPControl();
            this._SelectTagControl = new BradeVel.Drivers.SIE_TIAE.S7_SelectTagControl();
            this.grpStrLanguage = new System.Windows.Forms.GroupBox();
            this.cbStrLanguage = new System.Windows.Forms.ComboBox();
            this.grpStrLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // _DefaultButton
            // 
            resources.ApplyResources(this._DefaultButton, "_DefaultButton");
            this._DefaultButton.Name = "_DefaultButton";
            this._DefaultButton.Click += new System.EventHandler(this.DefaultButtonClick);
            // 
            // _lblNodeIPAddress
            // 
            resources.ApplyResources(this._lblNodeIPAddress, "_lblNodeIPAddress");
            this._lblNodeIPAddress.Name = "_lblNodeIPAddress";
            // 
            // _ipNodeIPAddress
            // 
            resources.ApplyResources(this._ipNodeIPAddress, "_ipNodeIPAddress");
            this._ipNodeIPAddress.Name = "_ipNodeIPAddress";
            // 
            // _SelectTagControl
            // 
            this._SelectTagControl.CanEditTagData = null;
            this._SelectTagControl.EditClicked = null;
            resources.ApplyResources(this._SelectTagControl, "_SelectTagControl");
            this._SelectTagControl.Name = "_SelectTagControl";
            this._SelectTagControl.NewClicked = null;
            this._SelectTagControl.SelectedTagDataListSelectedIndexChange = null;
            this._SelectTagControl.StreamDriverExtraInfo = new byte[0];
            this._SelectTagControl.UseTag = false;
            this._SelectTagControl.UseTagDataCheckedChange = null;
            this._SelectTagControl.ViewMode = false;
            // 
            // grpStrLanguage
            // 
            this.grpStrLanguage.Controls.Add(this.cbStrLanguage);
            resources.ApplyResources(this.grpStrLanguage, "grpStrLanguage");
            this.grpStrLanguage.Name = "grpStrLanguage";
            this.grpStrLanguage.TabStop = false;
            // 
            // cbStrLanguage
            // 
            this.cbStrLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStrLanguage, "cbStrLanguage");
            this.cbStrLanguage.Items.AddRange(new object[] {
            resources.GetString("cbStrLanguage.Items"),
            resources.GetString("cbStrLanguage.Items1"),
            resources.GetString("cbStrLanguage.Items2"),
            resources.GetString("cbStrLanguage.Items3"),
            resources.GetString("cbStrLanguage.Items4"),
            resources.GetString("cbStrLanguage.Items5"),
            resources.GetString("cbStrLanguage.Items6"),
            resources.GetString("cbStrLanguage.Items7")});
            this.cbStrLanguage.Name = "cbStrLanguage";
            // 
            // MachineLANControl
            // 
            this.Controls.Add(this._lblNodeIPAddress);
            this.Controls.Add(this.grpStrLanguage);
            this.Controls.Add(this._ipNodeIPAddress);
            this.Controls.Add(this._SelectTagControl);
            this.Controls.Add(this._DefaultButton);
            this.Name = "MachineLANControl";
            resources.ApplyResources(this, "$this");
            this.grpStrLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// ﾃﾞﾌｫﾙﾄﾎﾞﾀﾝ押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultButtonClick(object sender, System.EventArgs e)
        {
            ushort nOldInitModel;

            // Saves the model loaded before defaults are applied. When SetDefaultValue returns 0
            // it is restored in both this control and the selector, so the next save still
            // compares against that model.
            nOldInitModel = _InitModel;


            // ﾀｸﾞ情報
            _SelectTagControl.SkipChageStatusInfoInitializeForDefaultButton = true;

            if (SetDefaultValue(true) == 0)
            {
                this._InitModel = nOldInitModel;
                _SelectTagControl.InitModel = nOldInitModel;
            }
        }

        /// <summary>
        /// 新規追加ボタン押下時に新規のPLCタイプを取得します。
        /// </summary>
        /// <returns></returns>
        private void NewClicked(object sender, System.EventArgs e)
        {
            _SelectTagControl.NewModel = GetNewTagModel();
        }

        /// <summary>
        /// ﾀｸﾞのﾓﾃﾞﾙ（PLC TYPE）を取得する。
        /// 内部で、
        /// ﾓﾃﾞﾙ　⇒　ﾀｸﾞID　変換を行う。
        /// </summary>
        /// <returns></returns>
        private ushort GetNewTagModel()
        {
            ushort nTmp = 0;
            ushort nBase = GetPlcModel();


            // Tries models base+1 through base+32 and returns the first one the selector does not
            // hold. With base 0 and models 1 and 2 taken, the result is 3. When all 32 are taken
            // the loop ends on 32, which is returned even though it is in use.
            for (ushort i = 1; i <= 32; i++)
            {
                nTmp = (ushort)(i + nBase);

                //ｲﾝﾃﾞｯｸｽとﾓﾃﾞﾙが一致しない場合を考慮し、
                //後方検索を行いﾓﾃﾞﾙの検索を行う
                if (_SelectTagControl.ContainsModel(nTmp) == false)
                {
                    // ﾀｸﾞが登録されていない場合
                    return nTmp;
                }
            }

            // 登録余裕なし
            return nTmp;
        }

        /// <summary>
        /// ﾚｼﾞｽﾄﾘ⇔ダイアログ情報連携処理
        /// </summary>
        /// <param name="bSave"></param>
        public override uint DoDataExchange(bool bSave)
        {
            // Model and capacity entries are written first so that, on save, DDX_SelectedTag can
            // overwrite the "000" model written here with the selected tag model.
            UpdatePlcModel(bSave);

            //ﾉｰﾄﾞ情報
            DDX_Text(bSave, this._ipNodeIPAddress, string.Format("[node],{0}", SIE_TIAE_NODE_PROP_NODEIPADDR));
            // The combo's selected index maps to the strings "0" to "7", one for each item in the
            // designer list.
            DDX_Combo(bSave, this.cbStrLanguage, string.Format("[node],{0}", SIE_TIAE_NODE_PROP_NODELANGUAGE), new string[] { "0", "1", "2", "3", "4", "5", "6", "7" });

            //ﾀｸﾞ情報
            if (DDX_SelectedTag(bSave) == false)
            {
                // All ones marks a failed exchange; this happens only when a save is refused
                // because no tag data is in use.
                return 0xffffffff;
            }

            return 0;
        }

        /// <summary>
        /// PLC Modelの更新＋TAGManagerへの通知
        /// </summary>
        /// <param name="IsSave"></param>
        private void UpdatePlcModel(bool IsSave)
        {

            XMLFile filedata = new XMLFile();

            if (IsSave == true)
            {
                // GetPlcModel is 0, so the three-digit format stores "000"; the capacity values
                // come from a new XMLFile.
                m_api[string.Format("[node],{0}", "model")] = string.Format("{0:000}", GetPlcModel());
                m_api[string.Format("[node],{0}", "tagcnfigavailable")] = string.Format("{0}", filedata.CapConfigAvailable);
                m_api[string.Format("[node],{0}", "tagcapacitymaximum")] = string.Format("{0}", filedata.MaxTagCapacity);
                m_api[string.Format("[node],{0}", "commoncapacitymaximum")] = string.Format("{0}", filedata.MaxComCapacity);
            }
            else
            {
                try
                {
                    ushort model = ushort.Parse((string)m_api[string.Format("[node],{0}", "model")]);
                }
                catch { }

                // On load, the tag size limit is passed to TagManager only when the file data
                // reports configuration as available (1).
                if (filedata.CapConfigAvailable == 1)
                {
                    TagManager.SetMaxTagDataSize(filedata.MaxTagCapacity);
                }
            }
        }

        /// <summary>
        /// ComboboxのSelectedIndexよりPLC種類を求める
        /// </summary>
        /// <returns></returns>
        private ushort GetPlcModel()
        {
            //MachineLAN の場合は0
            return 0;
        }

        /// <summary>
        /// ﾀｸﾞ情報を使用する⇔ﾀｸﾞ情報取得処理
        /// </summary>
        /// <param name="bSave"></param>
        private bool DDX_SelectedTag(bool bSave)
        {
            ushort uTmpModel;
            int nTmpTagStatus;
            string strMsg;

            if (bSave == true)
            {
                uTmpModel = GetPlcModel();
                // A save with no tag data in use is refused with a message, and focus moves to the
                // selector.
                if (_SelectTagControl.UseTagData == false)
                {
                    strMsg = S7Def.GetString("MSG_ERROR_TAGFILE_EMPTY");
                    MessageBox.Show(this.FindForm(), strMsg, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _SelectTagControl.Focus();
                    return false;
                }
                uTmpModel = _SelectTagControl.GetSelectedTagModel();
                _SelectTagControl.RemoveUnuseTagData();

                nTmpTagStatus = _SelectTagControl.GetChangeStatus();
                // When the selected model equals the loaded one and the selector reports a nonzero
                // change status, that status is stored as the model. Otherwise the selected model
                // is stored as three digits, e.g. 5 becomes "005".
                if ((_InitModel == uTmpModel) && (nTmpTagStatus != 0))
                {
                    m_api[string.Format("[node],{0}", "model")] = nTmpTagStatus;
                }
                else if (_SelectTagControl.UseTagData == true)
                {
                    m_api[string.Format("[node],{0}", "model")] = string.Format("{0:000}", uTmpModel);
                }
                // The tag file is written after unused tag data has been removed and the model
                // entry updated.
                _SelectTagControl.SaveTagFile();

                return true;
            }

            //ﾀｸﾞ情報取得処理
            ushort model = 0;
            try
            {
                // A missing or non-numeric model entry falls back to 0; "005" loads as 5. The
                // value seeds both models in the selector before Initialize applies the 32-entry
                // limit.
                model = ushort.Parse((string)m_api[string.Format("[node],{0}", "model")]);
            }
            catch
            {
                model = 0;
            }
            _InitModel = model;
            _CurrentModel = model;

            _SelectTagControl.InitModel = _InitModel;
            _SelectTagControl.NewModel = _CurrentModel;
            _SelectTagControl.Initialize(_MyPlcCode, (uint)SIE_TIAE_TAG_DATA_COUNT.CODESYS_TAG_DATA_MAX, _DrvProp);

            //ｻﾏﾘ情報
            if (m_IsSummary == true && _SelectTagControl.Visible == true)
            {
                // The tag selection is added to the summary only in summary mode and only while
                // the selector is visible.
                AddSummary(_SelectTagControl.TagDataTitleName, _SelectTagControl.SelectTagName);
            }

            return true;
        }

        /// <summary>
        /// ﾀｸﾞ情報を編集できるか
        /// ﾀｸﾞ情報を使用する=TRUEの場合
        /// trueを返す
        /// </summary>
        /// <returns></returns>
        private bool CanEditTagData()
        {
            // Editing is allowed only while tag data is in use.
            return _SelectTagControl.UseTagData;
        }

        public override bool NeedObtainAddressName()
        {
            return true;
        }

        public override uint NotifyUsingAddressName(string plcName, AddressInformation[] informations)
        {
            // The names in use are wrapped with a new tag data helper from the driver property and
            // handed to the selector; the method always returns 1.
            _SelectTagControl.SetUsingTagInfo(new UsingTagInfomation(this._DrvProp.NewDriverTagDataHelper(), plcName, informations));

            return 1;
        }
    }
}
