/*
 * A driver-specific tag editor built on TagMainInfoControl, in which the import dialog is the only
 * way tags enter: the add, edit and delete overrides for tags-by-form, data types and scopes
 * return false. A check box switches every scope name between stripped and prefixed form. When
 * checked, a leading "name$" is removed from the scope name of each tag in the 8-, 16-, 32-,
 * 64-bit and user-defined lists and from each ScopeInfo, and the scopes are flagged. When
 * unchecked, the tag data name text plus "$" is put back in front. Initialize reads that flag from
 * the first scope and sets the box without triggering a rewrite. ImportClick refreshes the
 * selected program name that the rewrite uses.
 */
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.Control;
using BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode;
using BradeVel.BaseClasses.EditDriver.TagData.Form;
using System.Collections;
using BradeVel.Drivers.SIE_TIAE.TagData.Form;
using BradeVel.Drivers.SIE_TIAE.TagData.Controls.VirtualMode;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Controls
{
    /// <summary>
    /// S7_TagMainInfoControl の概要の説明です。
    /// </summary>
    public class S7_TagMainInfoControl : TagMainInfoControl
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Series information handed unchanged to each import form this control creates.
        /// </summary>
        ISeriesInformation m_iS7Series = null;
        /// <summary>
        /// Passed through to the import form; set once by the constructor.
        /// </summary>
        private bool _NewClicked = false;
        /// <summary>
        /// While true, a change of the check box only resets this field and does not rewrite any
        /// scope names; Initialize raises it around its own programmatic Checked assignments.
        /// </summary>
        private bool _CheckUnChanged = false;
        /// <summary>
        /// Scope Info value marking a scope whose name prefix has been stripped; 0 means the prefix
        /// is still present.
        /// </summary>
        private const UInt32 ProgramNameExtracted_FLAG = 0x00000001;
        /// <summary>
        /// Program name taken from the driver tag data on Initialize and replaced after each
        /// accepted import; the check box handler converts its '.' separators to '$'.
        /// </summary>
        private string _SelectedProgramName = "";
        private System.Windows.Forms.CheckBox chkUseProgramName;

        public S7_TagMainInfoControl(ISeriesInformation iS7Series, bool newClicked)
            : base()
        {
            // この呼び出しは Windows.Forms デザイナで必要です。
            InitializeComponent();
            // Both values are kept only to build the import form in NewTagImportForm.
            this.m_iS7Series = iS7Series;
            _NewClicked = newClicked;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S7_TagMainInfoControl));
            this.chkUseProgramName = new System.Windows.Forms.CheckBox();
            this._TagDataNamePanel.SuspendLayout();
            this._ButtonSetPanel.SuspendLayout();
            this._MainListGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ExportButton
            // 
            resources.ApplyResources(this._ExportButton, "_ExportButton");
            // 
            // _EditButton
            // 
            resources.ApplyResources(this._EditButton, "_EditButton");
            // 
            // _AddButton
            // 
            resources.ApplyResources(this._AddButton, "_AddButton");
            // 
            // _TagDataNamePanel
            // 
            resources.ApplyResources(this._TagDataNamePanel, "_TagDataNamePanel");
            // 
            // _TagDataName
            // 
            resources.ApplyResources(this._TagDataName, "_TagDataName");
            // 
            // _FilterUsage
            // 
            resources.ApplyResources(this._FilterUsage, "_FilterUsage");
            // 
            // _FilterDataType
            // 
            resources.ApplyResources(this._FilterDataType, "_FilterDataType");
            // 
            // chkUseProgramName
            // 
            resources.ApplyResources(this.chkUseProgramName, "chkUseProgramName");
            this.chkUseProgramName.Name = "chkUseProgramName";
            this.chkUseProgramName.UseVisualStyleBackColor = true;
            this.chkUseProgramName.CheckedChanged += new System.EventHandler(this.chkUseProgramName_CheckedChanged);
            // 
            // S7_TagMainInfoControl
            // 
            this.Controls.Add(this.chkUseProgramName);
            this.Name = "S7_TagMainInfoControl";
            this.Controls.SetChildIndex(chkUseProgramName, 0);
            this.Controls.SetChildIndex(this._TagDataNamePanel, 0);
            this.Controls.SetChildIndex(this._ButtonSetPanel, 0);
            this.Controls.SetChildIndex(this._MainListGroup, 0);
            this._TagDataNamePanel.ResumeLayout(false);
            this._TagDataNamePanel.PerformLayout();
            this._ButtonSetPanel.ResumeLayout(false);
            this._MainListGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public override void Initialize(IDriverProperty dp, DriverTagData DrvTagData, TagFile File
                                        , UsingTagInfomation usingTagInfo)
        {
            // The base call runs first so that _TagFile and the other inherited fields are ready
            // for the scope check below.
            base.Initialize(dp, DrvTagData, File, usingTagInfo);

            XMLFile xml = new XMLFile();
            // The cast throws if the driver tag data is not the S7 subclass.
            S7_DriverTagData DrvTag = (S7_DriverTagData)DrvTagData;
            _SelectedProgramName = DrvTag.SelectedProgramName;

            // The box is shown only when the XML setting equals exactly 1; any other value hides
            // it.
            if (xml.IsUseProgName == 1)//ユーザプログラム名有効
            {
                this.chkUseProgramName.Visible = true;
            }
            else//ユーザプログラム名無効
            {
                this.chkUseProgramName.Visible = false;
            }

            if (File.ScopeInfos.Count != 0)
            {
                // Only the first scope's flag decides the box state. For example, Info 1 gives
                // checked and Info 0 gives unchecked.
                if (((ScopeInfo)File.ScopeInfos[0]).Info == ProgramNameExtracted_FLAG)
                {
                    // Setting Checked raises CheckedChanged only when the value actually changes;
                    // the flag makes the handler skip the rewrite because the names already match
                    // the stored state.
                    _CheckUnChanged = true;
                    this.chkUseProgramName.Checked = true;
                    _CheckUnChanged = false;
                }
                else
                {
                    _CheckUnChanged = true;
                    this.chkUseProgramName.Checked = false;
                    _CheckUnChanged = false;
                }
            }
            else
            {
                // With no scopes there is nothing to rewrite, so the box stays disabled until an
                // import succeeds.
                this.chkUseProgramName.Enabled = false;
            }

        }

        protected override void UpdateDataTypeFilter()
        {
            // Slot 0 of the filter list is left to the base class. Data type i is written to slot
            // i + 1, so three supported types fill slots 1 to 3.
            ArrayList datatypes = _TagFile.GetSupportedBasicDataTypeIDs();
            for (int i = 0; i < datatypes.Count; i++)
            {
                _BaseDataTypelist[i + 1] = S7_TagDataType.GetBaseDataTypeName((TagDataType.TypeID)datatypes[i]);
            }
            base.UpdateDataTypeFilter();
        }

        protected override TagListViewControl NewTagListViewControl()
        {
            return new S7_TagListViewControl();
        }

        protected override TagImportForm NewTagImportForm()
        {
            // The current program name is passed so the import dialog opens with the last
            // selection.
            return new S7_TagImportForm(this.m_iS7Series, _NewClicked, _DrvTagData, _SelectedProgramName);
        }

        protected override void UpdateButtonEnabled()
        {
            base.UpdateButtonEnabled();

            // Only the tag-info page allows Add, and only outside view mode. Every other page
            // turns off all four buttons regardless of what the base call decided.
            if (_TagListView.GetCurrentPage()
              == TAGLISTVIEW_PAGE_INFO.KIND.TAGINFO_PAGE)
            {
                if (!ViewMode)
                {
                    _AddButton.Enabled = true;
                }
            }
            else
            {
                _AddButton.Enabled = false;
                _EditButton.Enabled = false;
                _DeleteButton.Enabled = false;
                _UpdateButton.Enabled = false;
            }
        }

        protected override bool DeleteTag()
        {
            // The data type list is refreshed only when the base delete reports success.
            bool ret = base.DeleteTag();
            if (ret)
            {
                UpdateDataTypeList();
            }
            return ret;
        }

        protected override bool DeleteTagInfo(TagInfo tagInfo)
        {
            bool flg = false;
            // The removal also takes the linked data type. If the file is not an S7_TagFile,
            // nothing is removed from it and false is returned, but the entry still leaves the
            // list view.
            S7_TagFile file = _TagFile as S7_TagFile;
            if (file != null)
            {
                flg = file.RemoveTagInfoIncludeLinkageDataType(tagInfo);
            }
            _TagListView.RemoveTagInfo(tagInfo);
            return flg;
        }

        protected override void ImportClick(object sender, System.EventArgs e)
        {
            // Column widths are saved before the dialog and restored afterwards, whether the
            // dialog is accepted or cancelled.
            _TagListView.RecordColumnWidth();
            using (S7_TagImportForm form = (S7_TagImportForm)NewTagImportForm())
            {
                bool isLimitOver;
                form.Initialize(_DrvProp, _DrvAPIs, _TagFile, _DrvTagData.PlcCode, out isLimitOver);
                // When the tag limit is already exceeded, the dialog is never shown.
                if (!isLimitOver && form.ShowDialog(base.FindForm()) == DialogResult.OK)
                {
                    UpdateListView();
                    // A successful import supplies scopes, so the box disabled by Initialize
                    // becomes usable.
                    this.chkUseProgramName.Enabled = true;
                    _SelectedProgramName = form.GetSelectedProgramName();
                    // The status is set to the same raw value the check box handler uses after
                    // rewriting names.
                    _ChangeTagStatus = (TagMainInfoControl.CHANGE_TAG_STATUS)(-3);
                }
            }
            _TagListView.RestoreColumnWidth();
        }

        /// <summary>
        /// Returns false without touching the file; the same holds for every override down to
        /// DeleteScope.
        /// </summary>
        protected override bool AddTag()
        {
            return false;
        }

        protected override bool EditTag()
        {
            return false;
        }

        protected override bool AddDataType()
        {
            return false;
        }

        protected override bool AddScope()
        {
            return false;
        }

        protected override bool EditDataType()
        {
            return false;
        }

        protected override bool EditScope()
        {
            return false;
        }

        protected override bool DeleteDataType()
        {
            return false;
        }

        protected override bool DeleteScope()
        {
            return false;
        }

        /// <summary>
        /// ユーザプログラム名有効・無効チェックボックスのチェック状態が変わった時に呼ばれる処理です。
        /// </summary>
        /// <remarks>
        /// ユーザプログラム名有効・無効チェックボックスのチェック状態が変わる毎に下記の通り動作します。
        /// ・ユーザプログラム名が存在する場合のみ、ユーザプログラム名有効・無効チェックボックスのチェック状態を変更します。
        /// ・ユーザプログラム名有効の指定を行うと、ユーザプログラム名からタグ名の接頭語を除外します。
        ///    除外はスコープ名を先頭から解析し、ユーザプログラム名と一致する場合にのみ行います。
        ///    タグデータ名が指定されていない場合はスコープ名の先頭から「$」までの文字列を除外します。
        ///    タグデータが指定されている場合は「$」のみを除外します。
        /// ・ユーザプログラム名無効の指定を行った時は、ユーザプログラム名のタグ名に接頭語を付加します。 
        ///    付加はスコープ名を先頭から解析し、ユーザプログラム名が存在しない場合に限り、
        ///    接頭語にタグデータ名を使用して行います。
        /// </remarks>
        private void chkUseProgramName_CheckedChanged(object sender, System.EventArgs e)
        {
            // The file is used without a null check, so this handler assumes the tag file is an
            // S7_TagFile.
            S7_TagFile file = _TagFile as S7_TagFile;
            // The name box is editable only in prefixed mode, because the unchecked branches use
            // its text as the prefix.
            this._TagDataName.Enabled = !chkUseProgramName.Checked;
            bool CheckUseProgName = false;
            // When suppressed, the handler does nothing more than clear the flag.
            if (!this._CheckUnChanged)
            {
                // For example, "Main.Sub" becomes "Main$Sub", matching the '$' separator inside
                // scope names.
                _SelectedProgramName = _SelectedProgramName.Replace('.', '$');
                // Pass over the 8-bit tags, which also computes CheckUseProgName for this and
                // later passes. The 16-bit, 32-bit, 64-bit and user-defined loops below repeat the
                // same steps.
                for (int id8 = 0; id8 < file.Tag8BitType.Count; ++id8)
                {
                    TagInfo tag8 = (TagInfo)file.Tag8BitType[id8];
                    TagInfo tag8dupl = tag8.Clone();
                    if (this.chkUseProgramName.Checked == true)
                    {
                        // The scope test runs only for a tag whose scope does not contain the
                        // program prefix. It yields true when every ScopeInfo name starts with the
                        // tag data name plus "$". The value left by the last 8-bit tag is what the
                        // later loops see; with no 8-bit tags it stays false.
                        if ((_SelectedProgramName == string.Empty) || (tag8.ScopeName.IndexOf(_SelectedProgramName + "$") == -1))
                        {
                            CheckUseProgName = true;
                            foreach (ScopeInfo scpTemp in file.ScopeInfos)
                            {
                                if (scpTemp.Name.IndexOf(this._TagDataName.Text + "$") != 0)
                                {
                                    CheckUseProgName = false;
                                }
                            }
                        }
                    }
                    if (this.chkUseProgramName.Checked == true)
                    {
                        if ((_SelectedProgramName != string.Empty) && (tag8.ScopeName.IndexOf(_SelectedProgramName + "$") == 0))
                        {
                            // For example, with program "Main", scope "Main$Motor" becomes
                            // "Motor".
                            tag8dupl.ScopeName = tag8.ScopeName.Substring(_SelectedProgramName.Length + 1);
                        }
                        else if ((tag8.ScopeName.IndexOf(this._TagDataName.Text + "$") == 0) && (CheckUseProgName == true))
                        {
                            // Used when the program prefix does not start the name but every scope
                            // carries the tag data name prefix.
                            tag8dupl.ScopeName = tag8.ScopeName.Substring(this._TagDataName.Text.Length + 1);
                        }
                        else
                        {
                            // This strips up to the first '$', so "Area$X" becomes "X". With no
                            // '$', IndexOf gives -1 and Substring(0) keeps the whole name.
                            int i = tag8.ScopeName.IndexOf('$');
                            tag8dupl.ScopeName = tag8.ScopeName.Substring(i + 1);
                        }
                    }
                    else
                    {
                        // For example, name text "TD" and scope "Motor" give "TD$Motor".
                        tag8dupl.ScopeName = this._TagDataName.Text + "$" + tag8.ScopeName;
                    }
                    // Usage references are renamed while the tag still has its old scope, because
                    // SetTagName matches on the old full name.
                    if (tag8.GetUsingFlag())
                    {
                        SetTagName(this._TagFile.Model, tag8, tag8dupl);
                    }
                    // The slot ends up holding the original object with the new scope name; the
                    // clone is only a temporary carrier of the new name.
                    file.Tag8BitType[id8] = tag8dupl;
                    tag8.ScopeName = tag8dupl.ScopeName;
                    file.Tag8BitType[id8] = tag8;
                }

                for (int id16 = 0; id16 < file.Tag16BitType.Count; ++id16)
                {
                    TagInfo tag16 = (TagInfo)file.Tag16BitType[id16];
                    TagInfo tag16dupl = tag16.Clone();
                    if (this.chkUseProgramName.Checked == true)
                    {
                        if ((_SelectedProgramName != string.Empty) && (tag16.ScopeName.IndexOf(_SelectedProgramName + "$") == 0))
                        {
                            tag16dupl.ScopeName = tag16.ScopeName.Substring(_SelectedProgramName.Length + 1);
                        }
                        else if ((tag16.ScopeName.IndexOf(this._TagDataName.Text + "$") == 0) && (CheckUseProgName == true))
                        {
                            tag16dupl.ScopeName = tag16.ScopeName.Substring(this._TagDataName.Text.Length + 1);
                        }
                        else
                        {
                            int i = tag16.ScopeName.IndexOf('$');
                            tag16dupl.ScopeName = tag16.ScopeName.Substring(i + 1);
                        }
                    }
                    else
                    {
                        tag16dupl.ScopeName = this._TagDataName.Text + "$" + tag16.ScopeName;
                    }
                    if (tag16.GetUsingFlag())
                    {
                        SetTagName(this._TagFile.Model, tag16, tag16dupl);
                    }
                    file.Tag16BitType[id16] = tag16dupl;
                    tag16.ScopeName = tag16dupl.ScopeName;
                    file.Tag16BitType[id16] = tag16;
                }

                for (int id32 = 0; id32 < file.Tag32BitType.Count; ++id32)
                {
                    TagInfo tag32 = (TagInfo)file.Tag32BitType[id32];
                    TagInfo tag32dupl = tag32.Clone();
                    if (this.chkUseProgramName.Checked == true)
                    {
                        if ((_SelectedProgramName != string.Empty) && (tag32.ScopeName.IndexOf(_SelectedProgramName + "$") == 0))
                        {
                            tag32dupl.ScopeName = tag32.ScopeName.Substring(_SelectedProgramName.Length + 1);
                        }
                        else if ((tag32.ScopeName.IndexOf(this._TagDataName.Text + "$") == 0) && (CheckUseProgName == true))
                        {
                            tag32dupl.ScopeName = tag32.ScopeName.Substring(this._TagDataName.Text.Length + 1);
                        }
                        else
                        {
                            int i = tag32.ScopeName.IndexOf('$');
                            tag32dupl.ScopeName = tag32.ScopeName.Substring(i + 1);
                        }
                    }
                    else
                    {
                        tag32dupl.ScopeName = this._TagDataName.Text + "$" + tag32.ScopeName;
                    }
                    if (tag32.GetUsingFlag())
                    {
                        SetTagName(this._TagFile.Model, tag32, tag32dupl);
                    }
                    file.Tag32BitType[id32] = tag32dupl;
                    tag32.ScopeName = tag32dupl.ScopeName;
                    file.Tag32BitType[id32] = tag32;
                }

                for (int id64 = 0; id64 < file.Tag64BitType.Count; ++id64)
                {
                    TagInfo tag64 = (TagInfo)file.Tag64BitType[id64];
                    TagInfo tag64dupl = tag64.Clone();
                    if (this.chkUseProgramName.Checked == true)
                    {
                        if ((_SelectedProgramName != string.Empty) && (tag64.ScopeName.IndexOf(_SelectedProgramName + "$") == 0))
                        {
                            tag64dupl.ScopeName = tag64.ScopeName.Substring(_SelectedProgramName.Length + 1);
                        }
                        else if ((tag64.ScopeName.IndexOf(this._TagDataName.Text + "$") == 0) && (CheckUseProgName == true))
                        {
                            tag64dupl.ScopeName = tag64.ScopeName.Substring(this._TagDataName.Text.Length + 1);
                        }
                        else
                        {
                            int i = tag64.ScopeName.IndexOf('$');
                            tag64dupl.ScopeName = tag64.ScopeName.Substring(i + 1);
                        }
                    }
                    else
                    {
                        tag64dupl.ScopeName = this._TagDataName.Text + "$" + tag64.ScopeName;
                    }
                    if (tag64.GetUsingFlag())
                    {
                        SetTagName(this._TagFile.Model, tag64, tag64dupl);
                    }
                    file.Tag64BitType[id64] = tag64dupl;
                    tag64.ScopeName = tag64dupl.ScopeName;
                    file.Tag64BitType[id64] = tag64;
                }

                for (int idUdef = 0; idUdef < file.TagUdefType.Count; ++idUdef)
                {
                    TagInfo tagUdef = (TagInfo)file.TagUdefType[idUdef];
                    TagInfo tagUdefdupl = tagUdef.Clone();
                    if (this.chkUseProgramName.Checked == true)
                    {
                        if ((_SelectedProgramName != string.Empty) && (tagUdef.ScopeName.IndexOf(_SelectedProgramName + "$") == 0))
                        {
                            tagUdefdupl.ScopeName = tagUdef.ScopeName.Substring(_SelectedProgramName.Length + 1);
                        }
                        else if ((tagUdef.ScopeName.IndexOf(this._TagDataName.Text + "$") == 0) && (CheckUseProgName == true))
                        {
                            tagUdefdupl.ScopeName = tagUdef.ScopeName.Substring(this._TagDataName.Text.Length + 1);
                        }
                        else
                        {
                            int i = tagUdef.ScopeName.IndexOf('$');
                            tagUdefdupl.ScopeName = tagUdef.ScopeName.Substring(i + 1);
                        }
                    }
                    else
                    {
                        tagUdefdupl.ScopeName = this._TagDataName.Text + "$" + tagUdef.ScopeName;
                    }
                    if (tagUdef.GetUsingFlag())
                    {
                        SetTagName(this._TagFile.Model, tagUdef, tagUdefdupl);
                    }
                    file.TagUdefType[idUdef] = tagUdefdupl;
                    tagUdef.ScopeName = tagUdefdupl.ScopeName;
                    file.TagUdefType[idUdef] = tagUdef;
                }

                // Scopes are rewritten after all tags, so the tag loops used the name box text as
                // it was before this loop changes it.
                for (int idScope = 0; idScope < file.ScopeInfos.Count; ++idScope)
                {
                    ScopeInfo scopeInfo = (ScopeInfo)file.ScopeInfos[idScope];
                    // The slot briefly holds a fresh helper object and is overwritten with the
                    // edited scope at the end of each pass.
                    file.ScopeInfos[idScope] = this._TagFile.NewScopeInfoHelper();
                    if (this.chkUseProgramName.Checked == true)
                    {
                        // In checked mode, scopes already flagged are left as they are, so
                        // toggling on twice does not strip a second segment.
                        if (scopeInfo.Info == 0)//ユーザプログラム名が存在する
                        {
                            scopeInfo.Info = ProgramNameExtracted_FLAG;
                            if ((_SelectedProgramName != string.Empty) && (scopeInfo.Name.IndexOf(_SelectedProgramName + "$") == 0))
                            {
                                scopeInfo.Name = scopeInfo.Name.Substring(_SelectedProgramName.Length + 1);
                                // The stripped program name becomes the tag data name, and later
                                // scopes in this loop use it.
                                _TagDataName.Text = _SelectedProgramName;
                            }
                            else if ((scopeInfo.Name.IndexOf(this._TagDataName.Text + "$") == 0) && (CheckUseProgName == true))
                            {
                                scopeInfo.Name = scopeInfo.Name.Substring(this._TagDataName.Text.Length + 1);
                            }
                            else
                            {
                                // For example, "Area$X" sets the name box to "Area" and the scope
                                // to "X".
                                _TagDataName.Text = scopeInfo.Name.Split(new char[] { '$' })[0];
                                int i = scopeInfo.Name.IndexOf('$');
                                scopeInfo.Name = scopeInfo.Name.Substring(i + 1);
                            }
                        }
                    }
                    else
                    {
                        // Unchecking clears the flag and prefixes every scope, whatever its
                        // previous flag was.
                        scopeInfo.Info = 0;
                        scopeInfo.Name = this._TagDataName.Text + "$" + scopeInfo.Name;
                    }
                    file.ScopeInfos[idScope] = scopeInfo;
                }
                // The file name follows the name box, which the scope loop may have just changed.
                file.Name = this._TagDataName.Text;
                file.SetTagInfoName();
                this.UpdateListView();
                // The status is set to the same raw value that ImportClick uses.
                _ChangeTagStatus = (TagMainInfoControl.CHANGE_TAG_STATUS)(-3);
            }
            else
            {
                // Reached only for changes made by Initialize.
                this._CheckUnChanged = false;
            }
        }
        /// <summary>
        /// Walks the usage list for the model, strips the node name from each entry and looks up
        /// the tag it refers to. Where that tag's full name equals the old one, every occurrence of
        /// the old full name inside the entry's name is replaced with the new full name. A null new
        /// tag replaces it with an empty string.
        /// </summary>
        private void SetTagName(ushort model, TagInfo OldTagInfo, TagInfo NewTagInfo)
        {
            foreach (AddressInformation addrInfo in this._UsingTagInfo.GetTagList(model))
            {
                string name = this._UsingTagInfo.RemoveNodeName(addrInfo.Name);
                TagInfo tag = this._TagFile.SearchTag(name);
                if (tag != null && tag.FullName == OldTagInfo.FullName)
                {
                    string FullName = NewTagInfo == null ? string.Empty : NewTagInfo.FullName;
                    addrInfo.Name = addrInfo.Name.Replace(OldTagInfo.FullName, FullName);
                }
            }
        }
    }
}
