// Stands in for the host editor's tag import control (BradeVel.BaseClasses.EditDriver.TagData.Control.TagImportControl):
// choose a file, let the driver analyse it, list the analysed tags to choose from, filter them, write a log, import.
// A plain stand-in with the members the plug-in derives from, overrides, calls or reads.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.TagData.Form;

namespace BradeVel.BaseClasses.EditDriver.TagData.Control
{
	public class TagImportControl : UserControl
	{
		protected IDriverProperty _DrvProp;
		protected uint _MyPlcCode;
		protected TagFile _CurrentTagFile;
		protected ArrayList _DataTypeList, _TagList, _ScopeList, _AddressInfoList;
		protected ExportDriverInfo _ExportInfo;
		protected TagImport _TagImport;
		protected ImportLog _AnalyzeLog, _ImportLog;
		protected TagListViewControl _AnalyzeListView;
		protected FilterOptionForm _FilterDialog;

		protected Panel _SelectImportFilePanel = new Panel { Dock = DockStyle.Top, Height = 34 };
		protected TextBox _SelectImportFilePath = new TextBox { Location = new Point(6, 6), Width = 480, ReadOnly = true };
		protected Button _SelectImportFilePathButton = new Button { Text = "...", Location = new Point(492, 5), Width = 40 };
		protected OpenFileDialog _SelectImportFilePathDialog = new OpenFileDialog();
		protected Panel _FilterOptionPanel = new Panel { Dock = DockStyle.Top, Height = 34 };
		protected Button _FilterButton = new Button { Text = "Filter...", Location = new Point(6, 5) };
		protected Button _FilterClearButton = new Button { Text = "Clear filter", Location = new Point(90, 5), Width = 90 };
		protected CheckBox _UseLogFile = new CheckBox { Text = "Log file", Location = new Point(190, 8), Width = 80 };
		protected TextBox _SelectLogFilePath = new TextBox { Location = new Point(270, 6), Width = 220 };
		protected Button _SelectLogFilePathButton = new Button { Text = "...", Location = new Point(492, 5), Width = 40 };
		protected Panel _AnalyzeTagListViewPanel = new Panel { Location = new Point(0, 68), Size = new Size(640, 336), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
		protected Button _SelectAllButton = new Button { Text = "Check all", Location = new Point(6, 410) };
		protected Button _SelectButton = new Button { Text = "Check", Location = new Point(90, 410) };
		protected Button _UnselectButton = new Button { Text = "Uncheck", Location = new Point(174, 410) };
		protected Button _UnselectAllButton = new Button { Text = "Uncheck all", Location = new Point(258, 410) };

		public TagImportControl()
		{
			Size = new Size(640, 440);
			_SelectImportFilePanel.Controls.Add(_SelectImportFilePath);
			_SelectImportFilePanel.Controls.Add(_SelectImportFilePathButton);
			_FilterOptionPanel.Controls.AddRange(new System.Windows.Forms.Control[] { _FilterButton, _FilterClearButton, _UseLogFile, _SelectLogFilePath, _SelectLogFilePathButton });
			Controls.AddRange(new System.Windows.Forms.Control[] { _AnalyzeTagListViewPanel, _FilterOptionPanel, _SelectImportFilePanel, _SelectAllButton, _SelectButton, _UnselectButton, _UnselectAllButton });
			_SelectImportFilePathButton.Click += delegate(object s, EventArgs e) { SelectAnalyzeFilePathClick(s, e); };
			_FilterButton.Click += delegate(object s, EventArgs e) { FilterClick(s, e); };
			_FilterClearButton.Click += delegate { _FilterDialog = null; UpdateListView(); };
			_SelectLogFilePathButton.Click += delegate(object s, EventArgs e) { SelectLogFilePathClick(s, e); };
			_SelectAllButton.Click += delegate { _AnalyzeListView.SetChecked(true, true); UpdateButtonEnabled(); };
			_SelectButton.Click += delegate { _AnalyzeListView.SetChecked(false, true); UpdateButtonEnabled(); };
			_UnselectButton.Click += delegate { _AnalyzeListView.SetChecked(false, false); UpdateButtonEnabled(); };
			_UnselectAllButton.Click += delegate { _AnalyzeListView.SetChecked(true, false); UpdateButtonEnabled(); };
		}

		public virtual void Initialize(IDriverProperty dp, IDriverAPIs DrvAPIs, TagFile File, uint MyPlcCode)
		{
			_DrvProp = dp;
			_MyPlcCode = MyPlcCode;
			_CurrentTagFile = File;
			_TagImport = NewTagImport(dp);
			if (_AnalyzeListView == null)
			{
				_AnalyzeListView = NewAnalyzeTagListView();
				_AnalyzeListView.Page = TAGLISTVIEW_PAGE_INFO.KIND.TAG;
				_AnalyzeListView.Dock = DockStyle.Fill;
				_AnalyzeTagListViewPanel.Controls.Add(_AnalyzeListView);
			}
			UpdateButtonEnabled();
		}

		protected virtual TagListViewControl NewAnalyzeTagListView() { return new TagListViewControl(); }
		protected virtual TagImport NewTagImport(IDriverProperty dp) { return new TagImport(dp); }
		protected virtual FilterOptionForm NewFilterOptionForm() { return new FilterOptionForm(); }
		protected virtual TagFile.OverWriteMode GetOverWriteMode() { return TagFile.OverWriteMode.Question; }

		protected ImportFileInfo CreateImportFileInfo(string path, int filterIndex)
		{
			return new ImportFileInfo(path, filterIndex);
		}

		protected virtual ImportLog Analyze(ImportFileInfo importFileInfo, out ExportDriverInfo ExportInfo, out ArrayList DataTypeList, out ArrayList TagList, out ArrayList ScopeList, out ArrayList AddrInfoList)
		{
			return AnalyzeVender(null, importFileInfo, out ExportInfo, out DataTypeList, out TagList, out ScopeList, out AddrInfoList);
		}

		/// <summary>The driver's analysis of the file; the editor itself reads no driver's files.</summary>
		protected virtual ImportLog AnalyzeVender(TagDataProgressForm progDlg, ImportFileInfo importFileInfo, out ExportDriverInfo ExportInfo, out ArrayList DataTypeList, out ArrayList TagList, out ArrayList ScopeList, out ArrayList AddrInfoList)
		{
			ExportInfo = null;
			DataTypeList = TagList = ScopeList = AddrInfoList = null;
			return null;
		}

		protected virtual void SelectAnalyzeFilePathClick(object sender, EventArgs e)
		{
			if (_SelectImportFilePathDialog.ShowDialog(FindForm()) != DialogResult.OK) return;
			_SelectImportFilePath.Text = _SelectImportFilePathDialog.FileName;
			WriteConfigFile();
			_AnalyzeLog = Analyze(CreateImportFileInfo(_SelectImportFilePathDialog.FileName, _SelectImportFilePathDialog.FilterIndex), out _ExportInfo, out _DataTypeList, out _TagList, out _ScopeList, out _AddressInfoList);
			AnalyzeCompleteShowDlg();
			OutputLog();
			UpdateListView();
			UpdateButtonEnabled();
		}

		protected virtual void FilterClick(object sender, EventArgs e)
		{
			FilterOptionForm form = NewFilterOptionForm();
			if (form.ShowDialog(FindForm()) == DialogResult.OK)
			{
				_FilterDialog = form;
				UpdateListView();
			}
		}

		protected virtual void SelectLogFilePathClick(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "HTML (*.html)|*.html" })
			{
				if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
				{
					_SelectLogFilePath.Text = Path.GetFullPath(dlg.FileName);
					_UseLogFile.Checked = true;
				}
			}
		}

		protected virtual void UpdateButtonEnabled()
		{
			bool any = _TagList != null && _TagList.Count > 0;
			_SelectAllButton.Enabled = _SelectButton.Enabled = _UnselectButton.Enabled = _UnselectAllButton.Enabled = any;
			_FilterButton.Enabled = _FilterClearButton.Enabled = any;
		}

		protected virtual TagDataType GetDataTypeInfo(TagInfo tagInfo)
		{
			if (_DataTypeList == null) return null;
			foreach (TagDataType dt in _DataTypeList)
			{
				if (dt.Name == tagInfo.TypeName) return dt;
			}
			return null;
		}

		/// <summary>Lists the analysed tags that pass the filter, all checked.</summary>
		protected virtual void UpdateListView()
		{
			ArrayList tags = new ArrayList();
			if (_TagList != null)
			{
				foreach (TagInfo tag in _TagList)
				{
					if (_FilterDialog == null || _FilterDialog.IsMatch(tag)) tags.Add(tag);
				}
			}
			_AnalyzeListView.SetTags(tags, true);
			_AnalyzeListView.SetChecked(true, true);
		}

		/// <summary>Imports the checked tags into the current tag file.</summary>
		public virtual void Import()
		{
			if (_AnalyzeLog == null) return;
			_ImportLog = _TagImport.Import(_CurrentTagFile, _DataTypeList, _AnalyzeListView.GetTagInfo(true), _ScopeList, _AddressInfoList, GetOverWriteMode());
			ImportCompleteShowDlg();
		}

		/// <summary>Remembers the chosen file in the editor's settings.</summary>
		protected void WriteConfigFile()
		{
			File.WriteAllText(Path.Combine(Path.GetTempPath(), "BradeVel.TagImport.config"), _SelectImportFilePath.Text);
		}

		protected void OutputLog()
		{
			if (_UseLogFile.Checked && _AnalyzeLog != null && _SelectLogFilePath.Text.Length > 0)
			{
				_AnalyzeLog.Output(_SelectLogFilePath.Text);
			}
		}

		protected virtual void AnalyzeCompleteShowDlg()
		{
			ShowLogSummary(_AnalyzeLog, TagDef.GetString("XML_INFO_ANALYZE_SUCCESS"));
		}

		protected void ImportCompleteShowDlg()
		{
			ShowLogSummary(_ImportLog, TagDef.GetString("XML_INFO_IMPORT_SUCCESS"));
		}

		private void ShowLogSummary(ImportLog log, string title)
		{
			if (log == null) return;
			int ok = 0, error = 0;
			foreach (ImportLog.DataKind kind in Enum.GetValues(typeof(ImportLog.DataKind)))
			{
				ok += log[kind].SuccessCount;
				error += log[kind].ErrorCount;
			}
			MessageBox.Show(FindForm(), string.Format("{0} OK: {1}, errors: {2}", title, ok, error), FindForm() != null ? FindForm().Text : title);
		}
	}
}
