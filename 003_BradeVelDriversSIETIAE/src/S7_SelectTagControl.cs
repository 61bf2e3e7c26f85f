/*
 * Lets a node page choose whether a node uses tag data and which tag file, keyed by model, it
 * uses. It also opens the tag editor to create or change a file. Initialize loads the driver's tag
 * data and extra info, and it must run before the buttons, RemoveUnuseTagData or SaveTagFile are
 * used. New and Edit both open S7_TagMainInfoForm through ShowTagEditor, keep any nonzero change
 * status and rebuild the list. SaveTagFile writes the tag data and extra info back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData;
using BradeVel.Drivers.SIE_TIAE.TagData.Form;

namespace BradeVel.Drivers.SIE_TIAE
{
    /// <summary>
    /// The tag data choice on the node page: whether the node uses tag data, which tag file (model) it uses,
    /// and New/Edit, which open the tag editor (S7_TagMainInfoForm) on the driver's tag data.
    /// </summary>
    public class S7_SelectTagControl : UserControl
    {
        /// <summary>
        /// When set and it returns false, Edit does nothing. When null, editing is allowed.
        /// </summary>
        public Func<bool> CanEditTagData;
        /// <summary>
        /// NewClicked runs before NewModel is read, so a handler can set the model the New button
        /// will add.
        /// </summary>
        public EventHandler EditClicked;
        public EventHandler NewClicked;
        public EventHandler SelectedTagDataListSelectedIndexChange;
        public EventHandler UseTagDataCheckedChange;

        /// <summary>
        /// Filled by Initialize through a ref call, and replaced on save only when the tag data
        /// holds non-null DriverExtraInfo.
        /// </summary>
        public byte[] StreamDriverExtraInfo = new byte[0];
        /// <summary>
        /// When true, the next Initialize keeps the current change status. Initialize always resets
        /// it to false, so it applies to one call only.
        /// </summary>
        public bool SkipChageStatusInfoInitializeForDefaultButton;
        /// <summary>
        /// Must be set before Initialize, which selects the tag file of this model. If none
        /// matches, nothing is selected and UseTag is cleared.
        /// </summary>
        public ushort InitModel;
        public ushort NewModel;

        private CheckBox _UseTag = new CheckBox { Text = "Use tag data", Location = new Point(6, 6), AutoSize = true };
        private ComboBox _TagDataList = new ComboBox { Location = new Point(6, 32), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private Button _NewButton = new Button { Text = "New...", Location = new Point(212, 31) };
        private Button _EditButton = new Button { Text = "Edit...", Location = new Point(292, 31) };

        private IDriverProperty _DrvProp;
        private uint _PlcCode;
        private uint _MaxCount;
        private S7_DriverTagData _DrvTagData;
        private UsingTagInfomation _UsingTagInfo;
        /// <summary>
        /// Set to 0 by Initialize, unless that is skipped, and overwritten only by a nonzero status
        /// from the tag editor. A later editor session that reports 0 leaves an earlier status in
        /// place.
        /// </summary>
        private int _ChangeStatus;
        private bool _ViewMode;

        public S7_SelectTagControl()
        {
            Size = new Size(380, 60);
            Controls.AddRange(new Control[] { _UseTag, _TagDataList, _NewButton, _EditButton });
            // Each forwarded event is followed by UpdateButtons, because Edit's enabled state
            // depends on both the checkbox and the selection.
            _UseTag.CheckedChanged += delegate (object s, EventArgs e) { UseTagDataCheckedChange?.Invoke(s, e); UpdateButtons(); };
            _TagDataList.SelectedIndexChanged += delegate (object s, EventArgs e) { SelectedTagDataListSelectedIndexChange?.Invoke(s, e); UpdateButtons(); };
            _NewButton.Click += NewButtonClick;
            _EditButton.Click += EditButtonClick;
        }

        public bool UseTag
        {
            get { return _UseTag.Checked; }
            set { _UseTag.Checked = value; }
        }

        public bool ViewMode
        {
            get { return _ViewMode; }
            set { _ViewMode = value; UpdateButtons(); }
        }

        /// <summary>
        /// True only when the box is checked and a file is selected. A checked box with an empty
        /// list gives false.
        /// </summary>
        public bool UseTagData { get { return UseTag && SelectedFile != null; } }
        public string TagDataTitleName { get { return _UseTag.Text; } }
        public string SelectTagName { get { return SelectedFile != null ? SelectedFile.Name : string.Empty; } }

        private TagFile SelectedFile { get { return _TagDataList.SelectedItem as TagFileItem != null ? ((TagFileItem)_TagDataList.SelectedItem).File : null; } }

        public bool ContainsModel(ushort model)
        {
            return _DrvTagData != null && _DrvTagData.TagFiles.ContainsKey(model);
        }

        public ushort GetSelectedTagModel()
        {
            return SelectedFile != null ? SelectedFile.Model : (ushort)0;
        }

        public int GetChangeStatus()
        {
            return _ChangeStatus;
        }

        /// <summary>Loads the driver's tag data and selects the tag file of InitModel (up to maxCount files).</summary>
        public void Initialize(uint plc, uint maxCount, IDriverProperty dp)
        {
            _DrvProp = dp;
            _PlcCode = plc;
            _MaxCount = maxCount;
            // The helper result is cast, so it must be an S7_DriverTagData.
            _DrvTagData = (S7_DriverTagData)dp.NewDriverTagDataHelper();
            dp.TagManager.LoadDriverTagData(plc, _DrvTagData);
            dp.ExtraTagManager.GetDriverExtraTagData(plc, ref StreamDriverExtraInfo);
            FillList(InitModel);
            UseTag = SelectedFile != null;
            if (!SkipChageStatusInfoInitializeForDefaultButton)
            {
                _ChangeStatus = 0;
            }
            SkipChageStatusInfoInitializeForDefaultButton = false;
        }

        public void SetUsingTagInfo(UsingTagInfomation usingTagInfo)
        {
            _UsingTagInfo = usingTagInfo;
        }

        /// <summary>Drops the tag files other than the selected one that hold no tags.</summary>
        public void RemoveUnuseTagData()
        {
            // The values are copied into an ArrayList first, so that removing files does not
            // change the collection the loop walks over.
            foreach (TagFile file in new System.Collections.ArrayList(_DrvTagData.TagFiles.Values))
            {
                if (file != SelectedFile && file.AllTags().Count == 0)
                {
                    _DrvTagData.TagFiles.Remove(file.Model);
                }
            }
            // The list is rebuilt with the current model, so the selected file stays selected.
            FillList(GetSelectedTagModel());
        }

        /// <summary>Stores the driver's tag data and the symbol data of its import with the editor.</summary>
        public void SaveTagFile()
        {
            if (_DrvTagData.DriverExtraInfo != null)
            {
                StreamDriverExtraInfo = _DrvTagData.DriverExtraInfo;
            }
            _DrvProp.TagManager.SaveDriverTagData(_PlcCode, _DrvTagData);
            _DrvProp.ExtraTagManager.SetDriverExtraTagData(_PlcCode, StreamDriverExtraInfo);
        }

        private void NewButtonClick(object sender, EventArgs e)
        {
            NewClicked?.Invoke(this, e);
            _DrvTagData.UpdateMaxSize();
            // Returns silently when the limit is reached, the model already exists or there is no
            // room. For example, with maxCount 4 and 4 files, nothing is added. UpdateMaxSize runs
            // first so that the room check uses current sizes.
            if (_DrvTagData.TagFiles.Count >= _MaxCount || ContainsModel(NewModel) || !_DrvTagData.SufficientRoomForNewFile)
            {
                return;
            }
            // For example, NewModel 3 gives the name "TagData3".
            TagFile file = _DrvTagData.AddTagFile(NewModel, string.Format("TagData{0}", NewModel));
            FillList(NewModel);
            UseTag = true;
            ShowTagEditor(file, true);
        }

        private void EditButtonClick(object sender, EventArgs e)
        {
            if (CanEditTagData != null && !CanEditTagData())
            {
                return;
            }
            EditClicked?.Invoke(this, e);
            if (SelectedFile != null)
            {
                ShowTagEditor(SelectedFile, false);
            }
        }

        private void ShowTagEditor(TagFile file, bool newClicked)
        {
            using (S7_TagMainInfoForm form = new S7_TagMainInfoForm(S7Series.Instance, newClicked))
            {
                form.Initialize(_DrvProp, _DrvTagData, file, _UsingTagInfo);
                form.ShowDialog(FindForm());
                // Only a nonzero editor status replaces the stored one.
                if (form.MainInfoControl.ChangeTagStatus != 0)
                {
                    _ChangeStatus = (int)form.MainInfoControl.ChangeTagStatus;
                }
            }
            // The list is rebuilt after the dialog closes, because the editor may have changed the
            // files. The edited file's model is then selected again.
            FillList(file.Model);
        }

        private void FillList(ushort model)
        {
            // Clearing leaves nothing selected, so when no file has this model the list ends up
            // with no selection.
            _TagDataList.Items.Clear();
            foreach (TagFile file in _DrvTagData.TagFiles.Values)
            {
                int i = _TagDataList.Items.Add(new TagFileItem(file));
                if (file.Model == model)
                {
                    _TagDataList.SelectedIndex = i;
                }
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // View mode disables every control. Otherwise Edit also needs UseTagData.
            _UseTag.Enabled = _TagDataList.Enabled = !_ViewMode;
            _NewButton.Enabled = !_ViewMode;
            _EditButton.Enabled = !_ViewMode && UseTagData;
        }

        /// <summary>
        /// Wraps a TagFile so that the combo box shows its Name through ToString while SelectedFile
        /// can reach the file.
        /// </summary>
        private class TagFileItem
        {
            public TagFile File;

            public TagFileItem(TagFile file)
            {
                File = file;
            }

            public override string ToString()
            {
                return File.Name;
            }
        }
    }
}
