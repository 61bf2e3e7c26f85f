/*
 * Provides a tag-import page: the user picks a project file, a BackgroundWorker analyzes it while
 * the UI thread pumps messages and cycles a progress counter, and the resulting data types, tags
 * and scopes fill the inherited list view. Analysis runs from AnalyzeInBackground through Analyze
 * to AnalyzeVender. AnalyzeVender opens a TIAProject, reports failures on the UI thread through
 * Invoke, and stores the results in the base-class lists and in _DriverExtraInfo. Two capacity
 * labels are recomputed from the tag file and the extra-tag data, and CancelImport uses their last
 * results to warn before Import writes the selected tags. The project path, filter index, extra
 * data and program name are read from the S7_DriverTagData passed in, and are written back only
 * when the Store methods are called.
 */
namespace BradeVel.Drivers.SIE_TIAE.TagData.Controls
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Resources;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using BradeVel.BaseClasses.EditDriver;
	using BradeVel.BaseClasses.EditDriver.TagData;
	using BradeVel.BaseClasses.EditDriver.TagData.Control;
	using BradeVel.BaseClasses.EditDriver.TagData.Control.VirtualMode;
	using BradeVel.BaseClasses.EditDriver.TagData.Form;
	using BradeVel.Drivers.SIE_TIAE.TagData.Controls.VirtualMode;
	using BradeVel.Drivers.SIE_TIAE.TagData.Form;

	/// <summary>
	/// Subclasses the generic TagImportControl and overrides its analyze, import and list hooks. It
	/// also acts as ICounterOwner so the progress form can read _AnalyzeCounter while a background
	/// analysis runs.
	/// </summary>
	public class S7_TagImpotControl : TagImportControl, ICounterOwner
	{
		/// <summary>
		/// This is true once an analysis has opened the project but did not finish with error code
		/// 0. After a successful analysis it is false. It is only updated when TIAProject.Open
		/// succeeds.
		/// </summary>
		public bool ImportCanceled
		{
			get
			{
				return this.importCanceled;
			}
		}

		/// <summary>
		/// The driverTagData argument is cast to S7_DriverTagData, so any other subtype throws
		/// InvalidCastException here. The saved project path and extra data are read later from
		/// this object.
		/// </summary>
		public S7_TagImpotControl(ISeriesInformation iS7Series, bool newClicked, DriverTagData driverTagData, string SelectedProgramName)
		{
			this.InitializeComponent();
			this.m_iS7Series = iS7Series;
			this._NewClicked = newClicked;
			this.s7DriverTagData = (S7_DriverTagData)driverTagData;
			this.m_XMLSettings = new XMLFile();
			this._SelectedProgramName = SelectedProgramName;
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose. The base class then
		/// releases the inherited controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three controls this subclass adds and applies localized resources to the
		/// inherited ones. Each SetChildIndex(…, 0) call moves a control to the front of the
		/// z-order, so the last call leaves lblCapacityTIAProj on top.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(S7_TagImpotControl));
			this.btnCalculate = new Button();
			this.lblCapacity = new Label();
			this._BackgroundImporter = new BackgroundWorker();
			this.lblCapacityTIAProj = new Label();
			this._SelectImportFilePanel.SuspendLayout();
			this._FilterOptionPanel.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this._FilterButton, "_FilterButton");
			resources.ApplyResources(this._FilterClearButton, "_FilterClearButton");
			resources.ApplyResources(this._UseLogFile, "_UseLogFile");
			resources.ApplyResources(this._SelectLogFilePath, "_SelectLogFilePath");
			resources.ApplyResources(this._SelectLogFilePathButton, "_SelectLogFilePathButton");
			resources.ApplyResources(this._SelectImportFilePathDialog, "_SelectImportFilePathDialog");
			resources.ApplyResources(this._FilterOptionPanel, "_FilterOptionPanel");
			resources.ApplyResources(this._AnalyzeTagListViewPanel, "_AnalyzeTagListViewPanel");
			resources.ApplyResources(this._SelectAllButton, "_SelectAllButton");
			resources.ApplyResources(this._SelectButton, "_SelectButton");
			resources.ApplyResources(this._UnselectButton, "_UnselectButton");
			resources.ApplyResources(this._UnselectAllButton, "_UnselectAllButton");
			resources.ApplyResources(this.btnCalculate, "btnCalculate");
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.UseVisualStyleBackColor = true;
			this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
			resources.ApplyResources(this.lblCapacity, "lblCapacity");
			this.lblCapacity.BorderStyle = BorderStyle.Fixed3D;
			this.lblCapacity.Name = "lblCapacity";
			this._BackgroundImporter.DoWork += new DoWorkEventHandler(this._BackgroundImporter_DoWork);
			resources.ApplyResources(this.lblCapacityTIAProj, "lblCapacityTIAProj");
			this.lblCapacityTIAProj.BorderStyle = BorderStyle.Fixed3D;
			this.lblCapacityTIAProj.Name = "lblCapacityTIAProj";
			base.Controls.Add(this.lblCapacityTIAProj);
			base.Controls.Add(this.btnCalculate);
			base.Controls.Add(this.lblCapacity);
			base.Name = "S7_TagImpotControl";
			base.Load += new EventHandler(this.S7_TagImpotControl_Load);
			base.Controls.SetChildIndex(this.lblCapacity, 0);
			base.Controls.SetChildIndex(this.btnCalculate, 0);
			base.Controls.SetChildIndex(this._UnselectAllButton, 0);
			base.Controls.SetChildIndex(this._SelectAllButton, 0);
			base.Controls.SetChildIndex(this._UnselectButton, 0);
			base.Controls.SetChildIndex(this._SelectImportFilePanel, 0);
			base.Controls.SetChildIndex(this._AnalyzeTagListViewPanel, 0);
			base.Controls.SetChildIndex(this._FilterOptionPanel, 0);
			base.Controls.SetChildIndex(this._SelectButton, 0);
			base.Controls.SetChildIndex(this.lblCapacityTIAProj, 0);
			this._SelectImportFilePanel.ResumeLayout(false);
			this._SelectImportFilePanel.PerformLayout();
			this._FilterOptionPanel.ResumeLayout(false);
			this._FilterOptionPanel.PerformLayout();
			base.ResumeLayout(false);
		}

		public override void Initialize(IDriverProperty dp, IDriverAPIs DrvAPIs, TagFile File, uint MyPlcCode)
		{
			// The APIs are stored before base.Initialize, so they are already set if the base
			// calls back into overrides during initialization.
			this.drvAPIs = DrvAPIs;
			base.Initialize(dp, DrvAPIs, File, MyPlcCode);
			// Each "|"-separated pair is a label and a pattern. The dialog filter index follows
			// this order, from *.ap20 first down to *.* last. selectedFilterIndex and the stored
			// FilterIndex refer to these positions.
			this._SelectImportFilePathDialog.Filter = string.Concat(new string[]
			{
				S7Def.GetString("IMPORT_FILTER_MODEL_V20"),
				" (*.ap20)|*.ap20|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V19"),
				" (*.ap19)|*.ap19|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V18"),
				" (*.ap18)|*.ap18|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V17"),
				" (*.ap17)|*.ap17|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V16"),
				" (*.ap16)|*.ap16|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V15_1"),
				" (*.ap15_1)|*.ap15_1|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V15"),
				" (*.ap15)|*.ap15|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V14"),
				" (*.ap14)|*.ap14|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V13"),
				" (*.ap13)|*.ap13|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V12"),
				" (*.ap12)|*.ap12|",
				S7Def.GetString("IMPORT_FILTER_MODEL_V11"),
				" (*.ap11)|*.ap11|",
				S7Def.GetString("IMPORT_FILTER_MODEL_ALL"),
				" (*.*)|*.*"
			});
			// Shows the capacity already used by the tag file being edited before any analysis has
			// run.
			this.UpdateConsumedCapacity(this.CalculateCapacityResult(File));
			// When no extra data has been saved in the driver tag data yet, the current data is
			// fetched from ExtraTagManager. This must happen before UpdateTIAProjectSize, which
			// reads _DriverExtraInfo.Length.
			if (this.s7DriverTagData.DriverExtraInfo == null)
			{
				this._DrvProp.ExtraTagManager.GetDriverExtraTagData(this._MyPlcCode, ref this._DriverExtraInfo);
			}
			else
			{
				this._DriverExtraInfo = this.s7DriverTagData.DriverExtraInfo;
			}
			this.UpdateTIAProjectSize();
		}

		/// <summary>
		/// Called on the worker thread by _BackgroundImporter_DoWork. It writes all analysis
		/// results straight into the fields the UI later reads, so these fields must not be used
		/// until DoneFlag is set.
		/// </summary>
		public ImportLog AnalyzeInBackground(ImportFileInfo importFileInfo)
		{
			return this.Analyze(importFileInfo, out this._ExportInfo, out this._DataTypeList, out this._TagList, out this._ScopeList, out this._AddressInfoList);
		}

		protected override ImportLog Analyze(ImportFileInfo importFileInfo, out ExportDriverInfo ExportInfo, out ArrayList DataTypeList, out ArrayList TagList, out ArrayList ScopeList, out ArrayList AddrInfoList)
		{
			ExportInfo = null;
			DataTypeList = null;
			TagList = null;
			ScopeList = null;
			AddrInfoList = null;
			string DialogTitle = TagDef.GetString("DIALOG_TITLE_PROGRESS_ANALYZE");
			string DialogMessage = TagDef.GetString("DIALOG_MSG_PROGRESS_ANALYZE");
			ImportLog result;
			// The progress form is only passed to AnalyzeVender and is disposed when the using
			// block ends. The visible progress dialog belongs to MySelectAnalyzeFilePathClick.
			using (TagDataProgressForm tagDataProgressForm = new TagDataProgressForm(DialogTitle, DialogMessage))
			{
				tagDataProgressForm.Owner = base.FindForm();
				result = this.AnalyzeVender(tagDataProgressForm, importFileInfo, out ExportInfo, out DataTypeList, out TagList, out ScopeList, out AddrInfoList);
			}
			return result;
		}

		/// <summary>
		/// Opens and analyzes the project, then returns its log, or null on any failure. Because
		/// this runs on the worker thread, every message box goes through base.Invoke so that it is
		/// shown on the UI thread that owns the control. On success the out lists come from
		/// project.AnalyzeList. On failure only the empty lists created here are left.
		/// </summary>
		protected override ImportLog AnalyzeVender(TagDataProgressForm progDlg, ImportFileInfo importFileInfo, out ExportDriverInfo ExportInfo, out ArrayList DataTypeList, out ArrayList TagList, out ArrayList ScopeList, out ArrayList AddrInfoList)
		{
			string projectPath = ((ImportExportFileInfoBase)importFileInfo).FilePath;
			DriverTagData driverTagData = this._DrvProp.NewDriverTagDataHelper();
			ImportLog log = new S7_ImportLog(ImportLog.WorkKind.PROJECT_READ, projectPath);
			ExportInfo = driverTagData.NewExportInfoHelper(this._DrvProp.TagManager.GetTagManagerVersion());
			DataTypeList = new ArrayList();
			TagList = new ArrayList();
			ScopeList = new ArrayList();
			AddrInfoList = new ArrayList();
			S7_TagFile file = (S7_TagFile)this._DrvProp.NewTagFileHelper();
			file.Parent = driverTagData;
			// Collects up to 16 tag-name prefixes from the existing tag files. A prefix is the
			// text before the first "$" or the whole name, so "DB1$Speed" gives "DB1". Slots left
			// unused stay null, and any further tag files are ignored.
			string[] tagTopNames = new string[16];
			int n = 0;
			foreach (object value in this.s7DriverTagData.TagFiles.Values)
			{
				string name = ((S7_TagFile)value).TagNameSample;
				int i = name.IndexOf("$");
				if (i < 0)
				{
					i = name.Length;
				}
				tagTopNames[n++] = name.Substring(0, i);
				if (n >= tagTopNames.Length)
				{
					break;
				}
			}
			TIAProject project = new TIAProject(this, file, log, this._NewClicked, ((S7_TagFile)this._CurrentTagFile).TagNameSample, tagTopNames);
			int errorCode = project.Open(projectPath);
			// -2 shows NotFoundNecessaryDllWarning and every other non-zero code shows
			// CannotOpenS7PFile. importCanceled is not touched on this path.
			if (errorCode != 0)
			{
				string message = string.Empty;
				if (errorCode == -2)
				{
					message = S7Def.GetString("NotFoundNecessaryDllWarning");
				}
				else
				{
					message = S7Def.GetString("CannotOpenS7PFile");
				}
				base.Invoke(new S7_TagImpotControl.DialogInvoker(this.DialogInvokeImpl), new object[]
				{
					base.FindForm(),
					message
				});
				return null;
			}
			try
			{
				errorCode = project.Analyze();
				// importCanceled is set before the code checks are made, so every early return
				// below leaves it true. Only the success path resets it.
				this.importCanceled = true;
				if (errorCode == -3)
				{
					base.Invoke(new S7_TagImpotControl.DialogInvoker(this.DialogInvokeImpl), new object[]
					{
						base.FindForm(),
						S7Def.GetString("IMPORT_NOT_COMPILED")
					});
					return null;
				}
				if (errorCode == -6)
				{
					base.Invoke(new S7_TagImpotControl.DialogInvoker(this.DialogInvokeImpl), new object[]
					{
						base.FindForm(),
						S7Def.GetString("IMPORT_ERROR_NODE_NOT_FOUND")
					});
					return null;
				}
				if (errorCode == -7)
				{
					base.Invoke(new S7_TagImpotControl.DialogInvoker(this.DialogInvokeImpl), new object[]
					{
						base.FindForm(),
						S7Def.GetString("MSG_ERROR_THEREARENOT_SERIES")
					});
					return null;
				}
				// Code 1 returns without any message.
				if (errorCode == 1)
				{
					return null;
				}
				if (errorCode != 0)
				{
					base.Invoke(new S7_TagImpotControl.DialogInvoker(this.DialogInvokeImpl), new object[]
					{
						base.FindForm(),
						TagDef.GetString("MSG_ERROR")
					});
					return null;
				}
				// On success the extra data and the chosen program name replace the values loaded
				// at construction. StorePathInformation and StoreSelectedProgramName persist them
				// later.
				this.importCanceled = false;
				this._DriverExtraInfo = project.ExtraTagData;
				this._SelectedProgramName = project.GetSelectedProgramName();
			}
			finally
			{
				// The project is closed even if Analyze throws. The analyze data is read from
				// project.AnalyzeList only after Close.
				project.Close();
			}
			project.AnalyzeList.GetAnalyzeData(out DataTypeList, out TagList, out ScopeList);
			return project.GetLog();
		}

		/// <summary>
		/// Runs on the UI thread through Invoke, and uses the parent form's title as the caption.
		/// </summary>
		private void DialogInvokeImpl(Form thisForm, string message)
		{
			MessageBox.Show(thisForm, message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		protected override TagListViewControl NewAnalyzeTagListView()
		{
			return new S7_TagListViewControl();
		}

		protected override TagImport NewTagImport(IDriverProperty dp)
		{
			return new S7_TagImport(this._CurrentTagFile.Model, dp, this.m_iS7Series);
		}

		/// <summary>
		/// A null log means no analysis produced a result, so nothing is shown. FatalError 7
		/// replaces the base summary with the FILE_SETTING_MISMATCH message from this assembly's
		/// String resources.
		/// </summary>
		protected override void AnalyzeCompleteShowDlg()
		{
			if (this._AnalyzeLog == null)
			{
				return;
			}
			if (this._AnalyzeLog.FatalError != 7U)
			{
				base.AnalyzeCompleteShowDlg();
				return;
			}
			ResourceManager resources = new ResourceManager(string.Format("{0}.String", "BradeVel.Drivers.SIE_TIAE"), Assembly.GetExecutingAssembly());
			string message = resources.GetString("FILE_SETTING_MISMATCH");
			MessageBox.Show(base.FindForm(), message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// The dialog is created once per analysis and built from the current scope and data-type
		/// lists. MySelectAnalyzeFilePathClick disposes it after each analysis so the next filter
		/// sees the new lists.
		/// </summary>
		protected override FilterOptionForm NewFilterOptionForm()
		{
			if (this._FilterDialog == null)
			{
				this._FilterDialog = new FilterOptionForm();
				this._FilterDialog.Initialize(this._ScopeList, this._DataTypeList, this._DrvProp, this._MyPlcCode);
			}
			return this._FilterDialog;
		}

		/// <summary>
		/// Returns the zero value of the enum. Both the capacity calculation and the import use
		/// this mode.
		/// </summary>
		protected override TagFile.OverWriteMode GetOverWriteMode()
		{
			return default(TagFile.OverWriteMode);
		}

		protected override void SelectAnalyzeFilePathClick(object sender, EventArgs e)
		{
			this.MySelectAnalyzeFilePathClick(true);
		}

		/// <summary>
		/// Restores the stored project path into the page. If the file exists, the browse button is
		/// disabled and projectAvailable is set, so the Load handler starts an automatic analysis.
		/// Returns false only when a stored path is missing and either the user answers No, or the
		/// page was not opened for a new entry, in which case an error is shown. An empty path
		/// enables browsing and returns true.
		/// </summary>
		public bool InitializeImportPathPartsGUI(bool newSelected)
		{
			this.GetPathInfomation(out string path, out int filterIndex);
			if (path == null)
			{
				path = string.Empty;
			}
			path = path.Trim();
			if (!string.IsNullOrEmpty(path))
			{
				this._SelectImportFilePath.Text = path;
				this.selectedFilterIndex = filterIndex;
				if (File.Exists(path))
				{
					this._SelectImportFilePathButton.Enabled = false;
					this.projectAvailable = true;
					return true;
				}
				// If the user answers Yes, the code falls through so the user can browse for a new
				// file.
				if (newSelected)
				{
					if (MessageBox.Show(base.FindForm(), S7Def.GetString("IMPORT_QUERY_PATH_NOT_FOUND"), base.ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
				}
				else
				{
					MessageBox.Show(base.FindForm(), S7Def.GetString("IMPORT_ERROR_PATH_NOT_FOUND"), base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			}
			this._SelectImportFilePathButton.Enabled = true;
			return true;
		}

		protected override void FilterClick(object sender, EventArgs e)
		{
			// PathTooLongException derives from IOException, so it must be caught first to show
			// the more specific message. Other exception types still propagate.
			try
			{
				base.FilterClick(sender, e);
			}
			catch (PathTooLongException)
			{
				string message = TagDef.GetString("MSG_ERROR_TOO_LONG_PATH");
				MessageBox.Show(base.FindForm(), message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (IOException)
			{
				string message2 = TagDef.GetString("MSG_ERROR");
				MessageBox.Show(base.FindForm(), message2, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected override void SelectLogFilePathClick(object sender, EventArgs e)
		{
			// Uses the same exception ordering as FilterClick for the log-file path selection.
			try
			{
				base.SelectLogFilePathClick(sender, e);
			}
			catch (PathTooLongException)
			{
				string message = TagDef.GetString("MSG_ERROR_TOO_LONG_PATH");
				MessageBox.Show(base.FindForm(), message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (IOException)
			{
				string message2 = TagDef.GetString("MSG_ERROR");
				MessageBox.Show(base.FindForm(), message2, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Runs one full analysis. userSelection true shows the open-file dialog, and false reuses
		/// the stored path and filter index, as on Load. The UI thread blocks in a DoEvents loop
		/// until the worker finishes. Then it refreshes the list, capacity state and buttons.
		/// </summary>
		private void MySelectAnalyzeFilePathClick(bool userSelection)
		{
			string initialFilePath = this._SelectImportFilePath.Text;
			// With an empty text box, the path from the previous dialog use is used as the
			// starting point instead.
			if (this._SelectImportFilePath.Text == "" || this._SelectImportFilePath.Text == null)
			{
				if (this._SelectImportFilePathDialog.InitialDirectory != "" || this._SelectImportFilePathDialog.FileName != "")
				{
					initialFilePath = Path.Combine(this._SelectImportFilePathDialog.InitialDirectory, this._SelectImportFilePathDialog.FileName);
				}
			}
			string initialDir;
			// GetDirectoryName can throw on malformed paths or return a folder that no longer
			// exists. Both cases fall back to the user's Personal folder.
			try
			{
				initialDir = Path.GetDirectoryName(initialFilePath);
				if (!Directory.Exists(initialDir))
				{
					initialDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}
			}
			catch
			{
				initialDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			string initialFileName = Path.GetFileName(initialFilePath);
			this._SelectImportFilePathDialog.FileName = initialFileName;
			this._SelectImportFilePathDialog.InitialDirectory = initialDir;
			OpenFileName ofn = null;
			ImportFileInfo importFileInfo = null;
			// Cancelling the dialog returns before the config file is written and before any state
			// changes.
			if (userSelection)
			{
				if (!this.SelectImportFilePathShowMyDialog(out ofn))
				{
					return;
				}
				importFileInfo = base.CreateImportFileInfo(ofn.file, ofn.filterIndex);
				this.selectedFilterIndex = ofn.filterIndex;
			}
			else
			{
				importFileInfo = base.CreateImportFileInfo(initialFilePath, this.selectedFilterIndex);
			}
			this._SelectImportFilePath.Text = ((ImportExportFileInfoBase)importFileInfo).FilePath;
			// If the configuration cannot be written, the analysis is abandoned after showing the
			// error.
			try
			{
				base.WriteConfigFile();
			}
			catch (PathTooLongException)
			{
				string message3 = TagDef.GetString("MSG_ERROR_TOO_LONG_PATH");
				MessageBox.Show(base.FindForm(), message3, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			catch (IOException)
			{
				string message2 = TagDef.GetString("MSG_ERROR");
				MessageBox.Show(base.FindForm(), message2, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Only a dialog selection is checked here. The automatic path was already checked by
			// InitializeImportPathPartsGUI.
			if (ofn != null && !File.Exists(ofn.file))
			{
				string message = TagDef.GetString("MSG_ERROR");
				MessageBox.Show(base.FindForm(), message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The argument captures the current UI culture on this thread so the worker uses the
			// same resource language.
			S7_TagImpotControl.BackgroundImporterArg arg = new S7_TagImpotControl.BackgroundImporterArg(this, importFileInfo);
			string progressDialogTitle = TagDef.GetString("DIALOG_TITLE_PROGRESS_ANALYZE");
			string progressDialogMessage = TagDef.GetString("DIALOG_MSG_PROGRESS_ANALYZE");
			this.progressForm = new TagDataProgressForm(progressDialogTitle, progressDialogMessage);
			this.progressForm.Owner = base.FindForm();
			// Progress runs from 0 to 100 and wraps, because the analysis does not report real
			// progress.
			this._AnalyzeCounter = new S7_TagImpotControl.RepeatCounter();
			this._AnalyzeCounter.Initialize(0, 100);
			this.progressForm.SetCounterOwner(this);
			this.progressForm.Show();
			this._BackgroundImporter.RunWorkerAsync(arg);
			// Each 100 ms pass pumps the message queue, so the progress form, dialogs called
			// through Invoke and the program-selection form can run. The loop ends when the worker
			// stops being busy or sets DoneFlag.
			do
			{
				Thread.Sleep(100);
				Application.DoEvents();
				this._AnalyzeCounter.IncrementOver();
			}
			while (this._BackgroundImporter.IsBusy && !arg.DoneFlag);
			this.progressForm.Close();
			this.UpdateTIAProjectSize();
			// On an automatic analysis at load, a cancelled or failed analysis closes the hosting
			// form. The remaining refresh steps still run afterwards.
			if (this.importCanceled && !userSelection)
			{
				base.FindForm().Close();
			}
			this.AnalyzeCompleteShowDlg();
			base.OutputLog();
			this.UpdateListView();
			// A size-limit check is only armed when the analysis produced at least one data type
			// or tag. ProcessWarningTagSize relies on this flag.
			if (this._DataTypeList != null && this._TagList != null && this._DataTypeList.Count + this._TagList.Count != 0)
			{
				this.m_SizeLimitOverPossible = this.SizeCheck(false);
			}
			this.UpdateButtonEnabled();
			if (this._FilterDialog != null)
			{
				this._FilterDialog.Dispose();
				this._FilterDialog = null;
			}
		}

		/// <summary>
		/// Shows the open-file dialog through LibWrap.GetOpenFileName with buffers of 8192 and 1024
		/// characters. Any exception from the call is treated as a cancel.
		/// </summary>
		private bool SelectImportFilePathShowMyDialog(out OpenFileName ofn)
		{
			ofn = new OpenFileName();
			ofn.structSize = Marshal.SizeOf(ofn);
			ofn.hwnd = base.FindForm().Handle;
			ofn.file = new string(new char[8192]);
			ofn.maxFile = ofn.file.Length;
			ofn.fileTitle = new string(new char[1024]);
			ofn.maxFileTitle = ofn.fileTitle.Length;
			ofn.title = this._SelectImportFilePathDialog.Title;
			ofn.initialDir = this._SelectImportFilePathDialog.InitialDirectory;
			ofn.custFilterMax = this._SelectImportFilePathDialog.Filter.Length + 40;
			// The .NET "|" separators become NUL characters. The extra NUL appended gives the list
			// the double-NUL ending that the native filter string format needs.
			ofn.filter = this._SelectImportFilePathDialog.Filter.Replace('|', '\0') + "\0";
			ofn.flags |= 0x00000008;
			ofn.flags |= 0x00000004;
			bool dialogResult;
			try
			{
				dialogResult = LibWrap.GetOpenFileName(ofn);
			}
			catch
			{
				dialogResult = false;
			}
			return dialogResult;
		}

		/// <summary>
		/// Calculate is enabled only on the tag page and only when the analysis produced tags. The
		/// base class then sets its own buttons.
		/// </summary>
		protected override void UpdateButtonEnabled()
		{
			TAGLISTVIEW_PAGE_INFO.KIND page = this._AnalyzeListView.GetCurrentPage();
			bool isCalculateEnabled = false;
			if (page == TAGLISTVIEW_PAGE_INFO.KIND.TAG)
			{
				isCalculateEnabled = (this._TagList != null && this._TagList.Count > 0);
			}
			this.btnCalculate.Enabled = isCalculateEnabled;
			base.UpdateButtonEnabled();
		}

		/// <summary>
		/// Binary search needs _DataTypeList to be sorted by name with DataTypeSort, which
		/// UpdateListView ensures. ArrayList passes each list element as x and the TagInfo as y to
		/// DataTypeSearch. A missing type name returns null.
		/// </summary>
		protected override TagDataType GetDataTypeInfo(TagInfo tagInfo)
		{
			int index = this._DataTypeList.BinarySearch(tagInfo, new S7_TagImpotControl.DataTypeSearch());
			if (index < 0)
			{
				return null;
			}
			return (TagDataType)this._DataTypeList[index];
		}

		protected override void UpdateListView()
		{
			if (this._DataTypeList != null)
			{
				this._DataTypeList.Sort(new S7_TagImpotControl.DataTypeSort());
			}
			base.UpdateListView();
		}

		private void btnCalculate_Click(object sender, EventArgs e)
		{
			this.SizeCheck(true);
		}

		/// <summary>
		/// Simulates the import of the current selection to measure capacity. manuallyStarted is
		/// passed to GetTagInfo. The selection is saved in m_LastSelectedTags so
		/// CheckSelectionChanged can tell later whether this result is still valid. Returns whether
		/// the result exceeded 100 percent.
		/// </summary>
		private bool SizeCheck(bool manuallyStarted)
		{
			// The Calculate import runs on the object returned by Duplicate(), not on
			// _CurrentTagFile itself.
			S7_TagFile file = ((S7_TagFile)this._CurrentTagFile).Duplicate();
			ArrayList tagInfoList = this._AnalyzeListView.GetTagInfo(manuallyStarted);
			this.m_LastSelectedTags.Clear();
			this.m_LastSelectedTags.AddRange(tagInfoList);
			ImportLog log = new S7_ImportLog(ImportLog.WorkKind.CAPACITY_CALC, "");
			this._ImportLog = log;
			file.ImportViaTagImportDlg(S7_TagFile.ImportKind.Calculate, base.FindForm(), this._DataTypeList, tagInfoList, this._ScopeList, this._AddressInfoList, this.GetOverWriteMode());
			decimal result = this.CalculateCapacityResult(file);
			// UpdateConsumedCapacity sets the same flag again. For a decimal, result > 100 and
			// Ceiling(result) > 100 agree, so the value is unchanged.
			this.m_SizeOverByLastCheck = (result > 100m);
			this.UpdateConsumedCapacity(result);
			return this.m_SizeOverByLastCheck;
		}

		/// <summary>
		/// Computes (max − MaxSize + Size) × 100 / max. The max is 4,194,304 (4 × 1024 × 1024)
		/// unless the XML settings supply MaxTagCapacity. For example, with MaxSize equal to the
		/// max and Size 2,097,152, the result is 50.
		/// </summary>
		private decimal CalculateCapacityResult(TagFile pFile)
		{
			decimal driverMaxCapacity = 4194304m;
			if (this.m_XMLSettings.CapConfigAvailable == 1U)
			{
				driverMaxCapacity = this.m_XMLSettings.MaxTagCapacity;
			}
			decimal maxSize = pFile.MaxSize;
			decimal leftCapacity = driverMaxCapacity - maxSize + pFile.Size;
			return leftCapacity * 100m / driverMaxCapacity;
		}

		/// <summary>
		/// A value just over 100, such as 100.2, has a ceiling of 101, so the label turns red while
		/// Math.Round shows 100. Decimal Math.Round rounds midpoints to even, so 50.5 shows 50.
		/// </summary>
		private void UpdateConsumedCapacity(decimal percentage)
		{
			ResourceManager myResources = new ResourceManager(string.Format("{0}.TagDataString", "BradeVel.Drivers.SIE_TIAE.TagData"), Assembly.GetExecutingAssembly());
			string value = myResources.GetString("CAPACITY_RESULT");
			if (Math.Ceiling(percentage) > 100m)
			{
				this.lblCapacity.BackColor = Color.Red;
				this.m_SizeOverByLastCheck = true;
			}
			else
			{
				this.m_SizeOverByLastCheck = false;
				this.lblCapacity.BackColor = SystemColors.Control;
			}
			this.lblCapacity.Text = string.Format(value, Math.Round(percentage));
		}

		/// <summary>
		/// Estimates the project's share of capacity. The current driver's stored extra data is
		/// subtracted from the total extra-tag data, and the newly analyzed _DriverExtraInfo is
		/// added. The limit is MaxComCapacity when configured, otherwise 4,194,304. For example,
		/// 3,000,000 − 1,000,000 + 500,000 = 2,500,000 gives about 59.6 percent, shown as 60.
		/// </summary>
		private void UpdateTIAProjectSize()
		{
			ResourceManager myResources = new ResourceManager(string.Format("{0}.TagDataString", "BradeVel.Drivers.SIE_TIAE.TagData"), Assembly.GetExecutingAssembly());
			string value = myResources.GetString("CAPACITY_TIA_PROJECT");
			byte[] allData = null;
			this._DrvProp.ExtraTagManager.GetExtraTagData(ref allData);
			byte[] allDrvData = null;
			this._DrvProp.ExtraTagManager.GetDriverExtraTagData(this._MyPlcCode, ref allDrvData);
			decimal driverMaxCapacity = 4194304m;
			if (this.m_XMLSettings.CapConfigAvailable == 1U)
			{
				driverMaxCapacity = this.m_XMLSettings.MaxComCapacity;
			}
			// Both byte arrays must be returned non-null by ExtraTagManager, or Length throws.
			decimal tiaProjectSize = (decimal)(allData.Length - allDrvData.Length);
			tiaProjectSize += (decimal)this._DriverExtraInfo.Length;
			tiaProjectSize = tiaProjectSize * 100m / driverMaxCapacity;
			if (Math.Ceiling(tiaProjectSize) > 100m)
			{
				this.lblCapacityTIAProj.BackColor = Color.Red;
				this.m_SizeLimitOverTIAPrj = true;
			}
			else
			{
				this.m_SizeLimitOverTIAPrj = false;
				this.lblCapacityTIAProj.BackColor = SystemColors.Control;
			}
			this.lblCapacityTIAProj.Text = string.Format(value, Math.Round(tiaProjectSize));
		}

		/// <summary>
		/// Returns true only when the user answers Yes to SIZE_EXCEED_WARNING. CancelImport passes
		/// that answer on as its result.
		/// </summary>
		private bool ShowSizeExceedWarning()
		{
			ResourceManager myResources = new ResourceManager(string.Format("{0}.TagDataString", "BradeVel.Drivers.SIE_TIAE.TagData"), Assembly.GetExecutingAssembly());
			string message = myResources.GetString("SIZE_EXCEED_WARNING");
			return DialogResult.Yes == MessageBox.Show(base.FindForm(), message, base.ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}

		private bool ShowSizeExceedWarningForTIAProject()
		{
			ResourceManager myResources = new ResourceManager(string.Format("{0}.TagDataString", "BradeVel.Drivers.SIE_TIAE.TagData"), Assembly.GetExecutingAssembly());
			string message = myResources.GetString("SIZE_EXCEED_WARNING_TIAPROJ");
			MessageBox.Show(base.FindForm(), message, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			return false;
		}

		/// <summary>
		/// Compares the current selection with the one recorded by the last SizeCheck. The check is
		/// order-sensitive and uses references, so re-fetched but equal TagInfo objects count as a
		/// change.
		/// </summary>
		private bool CheckSelectionChanged()
		{
			ArrayList selectedTags = this._AnalyzeListView.GetTagInfo(true);
			if (this.m_LastSelectedTags.Count != selectedTags.Count)
			{
				return true;
			}
			for (int i = 0; i < this.m_LastSelectedTags.Count && i < selectedTags.Count; i++)
			{
				if (selectedTags[i] != this.m_LastSelectedTags[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// ProcessWarningTagSize runs first. If it returns true, the project-size warning is not
		/// shown.
		/// </summary>
		public bool CancelImport()
		{
			return this.ProcessWarningTagSize() || this.ProcessWarningTIAPrjSize();
		}

		/// <summary>
		/// Skips the check when no analysis armed it. A result that was over the limit for an
		/// unchanged selection is reused and the user is asked. A result under the limit for an
		/// unchanged selection needs no prompt. Any changed selection triggers a fresh SizeCheck,
		/// and the user is asked only if that result is over the limit.
		/// </summary>
		public bool ProcessWarningTagSize()
		{
			if (!this.m_SizeLimitOverPossible)
			{
				return false;
			}
			if (this.m_SizeOverByLastCheck)
			{
				if (!this.CheckSelectionChanged())
				{
					return this.ShowSizeExceedWarning();
				}
			}
			else if (!this.CheckSelectionChanged())
			{
				return false;
			}
			this.SizeCheck(true);
			return this.m_SizeOverByLastCheck && this.ShowSizeExceedWarning();
		}

		/// <summary>
		/// Only shows a message and always returns false, so an oversized project never cancels the
		/// import.
		/// </summary>
		public bool ProcessWarningTIAPrjSize()
		{
			if (this.m_SizeLimitOverTIAPrj)
			{
				this.ShowSizeExceedWarningForTIAProject();
			}
			return false;
		}

		/// <summary>
		/// Without an analysis log there is nothing to import. The tags selected in the list view
		/// are written into _CurrentTagFile through the S7_TagImport from NewTagImport.
		/// </summary>
		public override void Import()
		{
			if (this._AnalyzeLog == null)
			{
				return;
			}
			this._ImportLog = ((S7_TagImport)this._TagImport).ImportViaTagImportDlg(S7_TagFile.ImportKind.Import, base.FindForm(), this._CurrentTagFile, this._ExportInfo, this._DataTypeList, this._AnalyzeListView.GetTagInfo(true), this._ScopeList, this._AddressInfoList, this.GetOverWriteMode());
			base.ImportCompleteShowDlg();
		}

		/// <summary>
		/// Read by the progress form after SetCounterOwner. It is null until the first analysis
		/// starts.
		/// </summary>
		public Counter Counter
		{
			get
			{
				return this._AnalyzeCounter;
			}
		}

		/// <summary>
		/// Can be called from the worker thread. Invoke runs the program-selection dialog on the UI
		/// thread and waits for it, so e.SelectedProject is filled in before it is returned.
		/// </summary>
		public string OnMultipleProgramDiscovered(S7_TagImpotControl.MultipleProgramDiscoveredEventArg e)
		{
			base.Invoke(new S7_TagImpotControl.MultipleProgramDiscoveredDelegate(this.MultipleProgramDiscovered), new object[]
			{
				this,
				e
			});
			return e.SelectedProject;
		}

		private void MultipleProgramDiscovered(object sender, S7_TagImpotControl.MultipleProgramDiscoveredEventArg e)
		{
			S7_SelectProgramForm selectForm = new S7_SelectProgramForm(e.Projects);
			if (selectForm.ShowDialog(this.progressForm.Owner) != DialogResult.OK)
			{
				e.Canceled = true;
			}
			// SelectedProgram is copied even when the dialog was cancelled, so callers must check
			// e.Canceled.
			e.SelectedProject = selectForm.SelectedProgram;
		}

		private void _BackgroundImporter_DoWork(object sender, DoWorkEventArgs e)
		{
			S7_TagImpotControl.BackgroundImporterArg arg = (S7_TagImpotControl.BackgroundImporterArg)e.Argument;
			// The worker thread starts with the default culture. Applying the captured UI culture
			// makes the resource strings match the UI.
			Thread.CurrentThread.CurrentUICulture = arg.CurrentCultureInfo;
			try
			{
				this._AnalyzeLog = arg.TagImportControl.AnalyzeInBackground(arg.ImportFileInfo);
			}
			finally
			{
				// DoneFlag is set in finally so the polling loop ends even if the analysis throws.
				// BackgroundWorker catches such an exception itself.
				arg.DoneFlag = true;
			}
		}

		/// <summary>
		/// projectAvailable is set only by InitializeImportPathPartsGUI when the stored file
		/// exists. In that case the analysis starts without showing the dialog.
		/// </summary>
		private void S7_TagImpotControl_Load(object sender, EventArgs e)
		{
			if (this.projectAvailable)
			{
				this.MySelectAnalyzeFilePathClick(false);
			}
		}

		protected void GetPathInfomation(out string path, out int index)
		{
			path = this.s7DriverTagData.ProjectPath;
			index = (int)this.s7DriverTagData.FilterIndex;
		}

		protected void SetPathInfomation(string path, int index)
		{
			this.s7DriverTagData.ProjectPath = path;
			// FilterIndex is stored as a byte, so an index above 255 wraps. The current extra data
			// is saved together with the path.
			this.s7DriverTagData.FilterIndex = (byte)index;
			this.s7DriverTagData.DriverExtraInfo = this._DriverExtraInfo;
		}

		public void StorePathInformation()
		{
			this.SetPathInfomation(this._SelectImportFilePath.Text, this.selectedFilterIndex);
		}

		public string GetSelectedProgramName()
		{
			return this._SelectedProgramName;
		}

		public void StoreSelectedProgramName()
		{
			this.s7DriverTagData.SelectedProgramName = this._SelectedProgramName;
		}

		/// <summary>
		/// Set when the stored project file was found at setup. It enables the automatic analysis
		/// on Load.
		/// </summary>
		private bool projectAvailable;

		private IContainer components;

		private Button btnCalculate;

		private Label lblCapacity;

		private BackgroundWorker _BackgroundImporter;

		private ISeriesInformation m_iS7Series;

		private bool _NewClicked;

		/// <summary>
		/// Dialog filter position used both for the automatic analysis and for saving the path
		/// information.
		/// </summary>
		private int selectedFilterIndex;

		private IDriverAPIs drvAPIs;

		private S7_DriverTagData s7DriverTagData;

		private Label lblCapacityTIAProj;

		/// <summary>
		/// Extra data for this driver. It comes from saved driver data, from ExtraTagManager, or
		/// from the last successful analysis.
		/// </summary>
		private byte[] _DriverExtraInfo;

		/// <summary>
		/// Only the UI thread reads this flag, and only after the worker has finished.
		/// </summary>
		private bool importCanceled;

		private XMLFile m_XMLSettings;

		private string _SelectedProgramName;

		/// <summary>
		/// Selection used by the last SizeCheck. CheckSelectionChanged compares against it.
		/// </summary>
		private ArrayList m_LastSelectedTags = new ArrayList();

		/// <summary>
		/// True when the last capacity result was over 100 percent.
		/// </summary>
		private bool m_SizeOverByLastCheck;

		/// <summary>
		/// Set after an analysis that produced data. When false, ProcessWarningTagSize returns
		/// false at once.
		/// </summary>
		private bool m_SizeLimitOverPossible;

		/// <summary>
		/// Set by UpdateTIAProjectSize when the project share exceeds 100 percent.
		/// </summary>
		private bool m_SizeLimitOverTIAPrj;

		private S7_TagImpotControl.RepeatCounter _AnalyzeCounter;

		private TagDataProgressForm progressForm;

		/// <summary>
		/// Orders data types by Name with culture-sensitive, case-sensitive string.Compare.
		/// DataTypeSearch must use the same ordering for binary search to work.
		/// </summary>
		public class DataTypeSort : IComparer
		{
			public int Compare(object x, object y)
			{
				return string.Compare(((BaseNameTagData)((TagDataType)x)).Name, ((BaseNameTagData)((TagDataType)y)).Name);
			}
		}

		/// <summary>
		/// Compares a data type's Name with a TagInfo's TypeName. The element must be x and the
		/// TagInfo must be y, as ArrayList.BinarySearch passes them.
		/// </summary>
		public class DataTypeSearch : IComparer
		{
			public int Compare(object x, object y)
			{
				return string.Compare(((BaseNameTagData)((TagDataType)x)).Name, ((TagInfo)y).TypeName);
			}
		}

		public class RepeatCounter : Counter
		{
			public void IncrementOver()
			{
				base.Increment();
				// When the value reaches or passes _Max it restarts at _Min, so the progress
				// display keeps cycling for any length of analysis.
				if (this._Counter >= this._Max)
				{
					this._Counter = this._Min;
				}
			}
		}

		/// <summary>
		/// Carries the candidate program names to the selection dialog and brings back the user's
		/// choice and a cancel flag.
		/// </summary>
		public class MultipleProgramDiscoveredEventArg : EventArgs
		{
			public bool Canceled
			{
				get
				{
					return this.canceled;
				}
				set
				{
					this.canceled = value;
				}
			}

			public string[] Projects
			{
				get
				{
					return this.projects;
				}
			}

			public string SelectedProject
			{
				get
				{
					return this.selectedProject;
				}
				set
				{
					this.selectedProject = value;
				}
			}

			public MultipleProgramDiscoveredEventArg(string[] projects)
			{
				this.projects = projects;
			}

			private bool canceled;

			private string[] projects;

			private string selectedProject;
		}

		/// <summary>
		/// State shared between the UI thread and the worker for one analysis run.
		/// </summary>
		private class BackgroundImporterArg
		{
			public bool DoneFlag
			{
				get
				{
					return this.doneFlag;
				}
				set
				{
					this.doneFlag = value;
				}
			}

			public CultureInfo CurrentCultureInfo
			{
				get
				{
					return this.cultureInfo;
				}
			}

			public ImportFileInfo ImportFileInfo
			{
				get
				{
					return this.importFileInfo;
				}
			}

			public S7_TagImpotControl TagImportControl
			{
				get
				{
					return this.tagImportControl;
				}
			}

			public BackgroundImporterArg(S7_TagImpotControl tagImportControl, ImportFileInfo importFileInfo)
			{
				// Constructed on the UI thread, so this captures the UI culture that the worker
				// applies.
				this.cultureInfo = CultureInfo.CurrentUICulture;
				this.importFileInfo = importFileInfo;
				this.tagImportControl = tagImportControl;
			}

			private ImportFileInfo importFileInfo;

			private S7_TagImpotControl tagImportControl;

			private CultureInfo cultureInfo;

			/// <summary>
			/// Volatile, because the worker writes it and the UI thread reads it in its polling
			/// loop.
			/// </summary>
			private volatile bool doneFlag;
		}

		private delegate void DialogInvoker(Form thisForm, string messageID);

		public delegate void MultipleProgramDiscoveredDelegate(object sender, S7_TagImpotControl.MultipleProgramDiscoveredEventArg e);
	}
}
