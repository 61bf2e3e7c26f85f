// Stands in for the host editor's tag list controls (BradeVel.BaseClasses.EditDriver.TagData.Control): the tag list
// view and the tag editor control (TagMainInfoControl) that a driver derives from, with its buttons and filters.
// A plain stand-in with the members the plug-in derives from, overrides, calls or reads.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.TagData.Form;

namespace BradeVel.BaseClasses.EditDriver.TagData.Control
{
	public class TAGLISTVIEW_PAGE_INFO
	{
		public enum KIND { TAG, TAGINFO_PAGE }
	}

	/// <summary>Lists tags (name, type, scope); checked rows (or selected rows without check boxes) are the chosen ones.</summary>
	public class TagListViewControl : UserControl
	{
		private int[] _ColumnWidths;
		protected ListView _List = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };

		public TAGLISTVIEW_PAGE_INFO.KIND Page = TAGLISTVIEW_PAGE_INFO.KIND.TAGINFO_PAGE;

		public TagListViewControl()
		{
			_List.Columns.Add("Name", 160);
			_List.Columns.Add("Data type", 120);
			_List.Columns.Add("Scope", 160);
			Controls.Add(_List);
		}

		public ListView ListView { get { return _List; } }

		public TAGLISTVIEW_PAGE_INFO.KIND GetCurrentPage() { return Page; }

		public void SetTags(ArrayList tags, bool checkBoxes)
		{
			_List.CheckBoxes = checkBoxes;
			_List.Items.Clear();
			if (tags == null) return;
			foreach (TagInfo tag in tags)
			{
				ListViewItem item = new ListViewItem(new string[] { tag.Name, tag.TypeName, tag.ScopeName });
				item.Tag = tag;
				_List.Items.Add(item);
			}
		}

		/// <summary>The chosen tags, or all tags when chosenOnly is false.</summary>
		public ArrayList GetTagInfo(bool chosenOnly)
		{
			ArrayList list = new ArrayList();
			foreach (ListViewItem item in _List.Items)
			{
				bool chosen = _List.CheckBoxes ? item.Checked : item.Selected;
				if (!chosenOnly || chosen) list.Add(item.Tag);
			}
			return list;
		}

		public void SetChecked(bool all, bool value)
		{
			foreach (ListViewItem item in _List.Items)
			{
				if (all || item.Selected) item.Checked = value;
			}
		}

		public void RemoveTagInfo(TagInfo tag)
		{
			foreach (ListViewItem item in _List.Items)
			{
				if (item.Tag == tag)
				{
					_List.Items.Remove(item);
					return;
				}
			}
		}

		public void RecordColumnWidth()
		{
			_ColumnWidths = new int[_List.Columns.Count];
			for (int i = 0; i < _ColumnWidths.Length; i++) _ColumnWidths[i] = _List.Columns[i].Width;
		}

		public void RestoreColumnWidth()
		{
			if (_ColumnWidths == null) return;
			for (int i = 0; i < _ColumnWidths.Length && i < _List.Columns.Count; i++) _List.Columns[i].Width = _ColumnWidths[i];
		}
	}

	/// <summary>The tag editor: the tags of one tag file with data type and usage filters, and add/edit/delete/import buttons.</summary>
	public class TagMainInfoControl : UserControl
	{
		public enum CHANGE_TAG_STATUS { NONE = 0, CHANGED = -1 }

		protected IDriverProperty _DrvProp;
		protected IDriverAPIs _DrvAPIs;
		protected DriverTagData _DrvTagData;
		protected TagFile _TagFile;
		protected UsingTagInfomation _UsingTagInfo;
		protected TagListViewControl _TagListView;
		protected string[] _BaseDataTypelist;
		protected CHANGE_TAG_STATUS _ChangeTagStatus = CHANGE_TAG_STATUS.NONE;
		protected bool ViewMode = false;

		protected Panel _TagDataNamePanel = new Panel { Dock = DockStyle.Top, Height = 60 };
		protected TextBox _TagDataName = new TextBox { Location = new Point(100, 6), Width = 200 };
		protected ComboBox _FilterUsage = new ComboBox { Location = new Point(100, 32), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
		protected ComboBox _FilterDataType = new ComboBox { Location = new Point(330, 32), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
		protected Panel _ButtonSetPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
		protected Button _AddButton = new Button { Text = "Add", Location = new Point(6, 6) };
		protected Button _EditButton = new Button { Text = "Edit", Location = new Point(90, 6) };
		protected Button _DeleteButton = new Button { Text = "Delete", Location = new Point(174, 6) };
		protected Button _UpdateButton = new Button { Text = "Update", Location = new Point(258, 6) };
		protected Button _ImportButton = new Button { Text = "Import", Location = new Point(342, 6) };
		protected Button _ExportButton = new Button { Text = "Export", Location = new Point(426, 6) };
		protected GroupBox _MainListGroup = new GroupBox { Dock = DockStyle.Fill, Text = "Tags" };

		public TagMainInfoControl()
		{
			_TagDataNamePanel.Controls.Add(new Label { Text = "Tag data", Location = new Point(6, 9), AutoSize = true });
			_TagDataNamePanel.Controls.Add(_TagDataName);
			_TagDataNamePanel.Controls.Add(_FilterUsage);
			_TagDataNamePanel.Controls.Add(_FilterDataType);
			_FilterUsage.Items.AddRange(new object[] { "All", "Used", "Unused" });
			_FilterUsage.SelectedIndex = 0;
			_FilterUsage.SelectedIndexChanged += delegate { UpdateListView(); };
			_FilterDataType.SelectedIndexChanged += delegate { UpdateListView(); };
			foreach (Button b in new Button[] { _AddButton, _EditButton, _DeleteButton, _UpdateButton, _ImportButton, _ExportButton }) _ButtonSetPanel.Controls.Add(b);
			_AddButton.Click += delegate { if (AddTag()) Changed(); };
			_EditButton.Click += delegate { if (EditTag()) Changed(); };
			_DeleteButton.Click += delegate { if (DeleteTag()) Changed(); };
			_ImportButton.Click += ImportClick;
			Controls.Add(_MainListGroup);
			Controls.Add(_ButtonSetPanel);
			Controls.Add(_TagDataNamePanel);
		}

		public CHANGE_TAG_STATUS ChangeTagStatus { get { return _ChangeTagStatus; } }

		public virtual void Initialize(IDriverProperty dp, DriverTagData DrvTagData, TagFile File, UsingTagInfomation usingTagInfo)
		{
			_DrvProp = dp;
			_DrvTagData = DrvTagData;
			_TagFile = File;
			_UsingTagInfo = usingTagInfo ?? new UsingTagInfomation(DrvTagData, string.Empty, null);
			_DrvAPIs = File.DriverAPIs;
			_TagDataName.Text = File.Name;
			if (_TagListView == null)
			{
				_TagListView = NewTagListViewControl();
				_TagListView.Dock = DockStyle.Fill;
				_TagListView.ListView.SelectedIndexChanged += delegate { UpdateButtonEnabled(); };
				_MainListGroup.Controls.Add(_TagListView);
			}
			foreach (TagInfo tag in File.AllTags()) tag.SetUsingFlag(_UsingTagInfo.IsUsing(File.Model, tag));
			UpdateDataTypeList();
			UpdateListView();
		}

		protected virtual TagListViewControl NewTagListViewControl() { return new TagListViewControl(); }
		protected virtual TagImportForm NewTagImportForm() { return new TagImportForm(); }

		protected void UpdateDataTypeList()
		{
			_BaseDataTypelist = new string[TagDataType.BaseDataTypes.Length + 1];
			_BaseDataTypelist[0] = "All";
			UpdateDataTypeFilter();
		}

		/// <summary>Fills the data type filter from _BaseDataTypelist and the file's data types.</summary>
		protected virtual void UpdateDataTypeFilter()
		{
			_FilterDataType.Items.Clear();
			foreach (string name in _BaseDataTypelist) if (name != null) _FilterDataType.Items.Add(name);
			foreach (TagDataType dt in _TagFile.DataTypes) _FilterDataType.Items.Add(dt.Name);
			_FilterDataType.SelectedIndex = 0;
		}

		/// <summary>Shows the file's tags that pass the usage and data type filters.</summary>
		protected void UpdateListView()
		{
			ArrayList tags = new ArrayList();
			foreach (TagInfo tag in _TagFile.AllTags())
			{
				if (_FilterUsage.SelectedIndex == 1 && !tag.GetUsingFlag()) continue;
				if (_FilterUsage.SelectedIndex == 2 && tag.GetUsingFlag()) continue;
				if (_FilterDataType.SelectedIndex > 0 && (string)_FilterDataType.SelectedItem != tag.TypeName) continue;
				tags.Add(tag);
			}
			_TagListView.SetTags(tags, false);
			UpdateButtonEnabled();
		}

		protected virtual void UpdateButtonEnabled()
		{
			bool selected = _TagListView != null && _TagListView.ListView.SelectedItems.Count > 0;
			_AddButton.Enabled = !ViewMode;
			_EditButton.Enabled = !ViewMode && selected;
			_DeleteButton.Enabled = !ViewMode && selected;
			_ImportButton.Enabled = !ViewMode;
		}

		/// <summary>Deletes the selected tags; true when any was deleted.</summary>
		protected virtual bool DeleteTag()
		{
			bool deleted = false;
			foreach (TagInfo tag in _TagListView.GetTagInfo(true)) deleted |= DeleteTagInfo(tag);
			return deleted;
		}

		protected virtual bool DeleteTagInfo(TagInfo tagInfo)
		{
			_TagListView.RemoveTagInfo(tagInfo);
			return _TagFile.RemoveTagInfo(tagInfo.HashKey);
		}

		protected virtual void ImportClick(object sender, EventArgs e)
		{
			using (TagImportForm form = NewTagImportForm())
			{
				form.Initialize(_DrvProp, _DrvAPIs, _TagFile, _DrvTagData.PlcCode);
				if (form.ShowDialog(FindForm()) == DialogResult.OK)
				{
					UpdateListView();
					Changed();
				}
			}
		}

		protected virtual bool AddTag() { return false; }
		protected virtual bool EditTag() { return false; }
		protected virtual bool AddDataType() { return false; }
		protected virtual bool AddScope() { return false; }
		protected virtual bool EditDataType() { return false; }
		protected virtual bool EditScope() { return false; }
		protected virtual bool DeleteDataType() { return false; }
		protected virtual bool DeleteScope() { return false; }

		private void Changed()
		{
			_ChangeTagStatus = CHANGE_TAG_STATUS.CHANGED;
		}
	}
}
