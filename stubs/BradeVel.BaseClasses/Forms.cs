// Stands in for the host editor's tag dialogs (BradeVel.BaseClasses.EditDriver.TagData.Form and .ModelessDialog): the
// modeless progress dialog, the overwrite question, the filter dialog, and the frames of the tag import and the tag
// editor that hold a driver's control. A plain stand-in with the members the plug-in uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.TagData.Control;

namespace BradeVel.BaseClasses.EditDriver.TagData.ModelessDialog
{
	/// <summary>A dialog shown modeless over its owner, with a title and a message.</summary>
	public class ModelessDialogForm : System.Windows.Forms.Form
	{
		protected Label _Message = new Label { Dock = DockStyle.Top, Height = 40 };

		public ModelessDialogForm(string title, string message)
		{
			Text = title;
			_Message.Text = message;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 80);
			Controls.Add(_Message);
		}
	}
}

namespace BradeVel.BaseClasses.EditDriver.TagData.Form
{
	using BradeVel.BaseClasses.EditDriver.TagData.ModelessDialog;

	/// <summary>Shows the counter of its owner as a progress bar while a long job runs.</summary>
	public class TagDataProgressForm : ModelessDialogForm
	{
		private ProgressBar _Bar = new ProgressBar { Dock = DockStyle.Bottom };
		private Timer _Timer = new Timer { Interval = 100 };
		private ICounterOwner _Owner;

		public TagDataProgressForm(string title, string message) : base(title, message)
		{
			Controls.Add(_Bar);
			_Timer.Tick += delegate { UpdateBar(); };
			_Timer.Start();
		}

		public void SetCounterOwner(ICounterOwner owner)
		{
			_Owner = owner;
		}

		private void UpdateBar()
		{
			if (_Owner == null || _Owner.Counter == null) return;
			Counter c = _Owner.Counter;
			_Bar.Minimum = c.Min;
			_Bar.Maximum = Math.Max(c.Min + 1, c.Max);
			_Bar.Value = Math.Max(_Bar.Minimum, Math.Min(_Bar.Maximum, c.Value));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _Timer.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Asks whether existing data is to be overwritten.</summary>
	public class TagDataConfirmForm : System.Windows.Forms.Form
	{
		public enum TagDataDialogResult { NONE, OK, CANCEL, OVERWRITE, DONT_OVERWRITE, DONT_CARE }

		public TagDataDialogResult DlgResult = TagDataDialogResult.NONE;

		public TagDataConfirmForm(string title, string message, Icon icon)
		{
			Text = title;
			Icon = icon;
			ClientSize = new Size(420, 110);
			Controls.Add(new Label { Text = message, Location = new Point(10, 10), Size = new Size(400, 50) });
			AddButton("Yes", TagDataDialogResult.OK, 10);
			AddButton("Yes to all", TagDataDialogResult.OVERWRITE, 110);
			AddButton("No to all", TagDataDialogResult.DONT_OVERWRITE, 210);
			AddButton("Cancel", TagDataDialogResult.CANCEL, 310);
		}

		private void AddButton(string text, TagDataDialogResult result, int x)
		{
			Button b = new Button { Text = text, Location = new Point(x, 70) };
			b.Click += delegate { DlgResult = result; Close(); };
			Controls.Add(b);
		}
	}

	/// <summary>Chooses the scopes and data types the analysed tag list shows.</summary>
	public class FilterOptionForm : System.Windows.Forms.Form
	{
		private CheckedListBox _Scopes = new CheckedListBox { Dock = DockStyle.Left, Width = 200 };
		private CheckedListBox _Types = new CheckedListBox { Dock = DockStyle.Fill };

		public FilterOptionForm()
		{
			Text = "Filter";
			ClientSize = new Size(420, 260);
			Controls.Add(_Types);
			Controls.Add(_Scopes);
			Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			Controls.Add(ok);
			AcceptButton = ok;
		}

		public void Initialize(ArrayList scopes, ArrayList types, IDriverProperty dp, uint PlcCode)
		{
			_Scopes.Items.Clear();
			_Types.Items.Clear();
			if (scopes != null) foreach (ScopeInfo s in scopes) _Scopes.Items.Add(s.Name, true);
			if (types != null) foreach (TagDataType t in types) _Types.Items.Add(t.Name, true);
		}

		/// <summary>Whether a tag passes the chosen scopes and types.</summary>
		public bool IsMatch(TagInfo tag)
		{
			int s = _Scopes.Items.IndexOf(tag.ScopeName);
			int t = _Types.Items.IndexOf(tag.TypeName);
			return (s < 0 || _Scopes.GetItemChecked(s)) && (t < 0 || _Types.GetItemChecked(t));
		}
	}

	/// <summary>The frame of the tag import: the driver's import control with OK and Cancel.</summary>
	public class TagImportForm : System.Windows.Forms.Form
	{
		protected TagImportControl _tagImportControl;

		public TagImportForm()
		{
			Text = "Tag import";
			ClientSize = new Size(640, 480);
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(460, 6) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(550, 6) };
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		protected virtual TagImportControl NewTagImportControl() { return new TagImportControl(); }

		public void Initialize(IDriverProperty dp, IDriverAPIs DrvAPIs, TagFile File, uint MyPlcCode)
		{
			if (_tagImportControl == null)
			{
				_tagImportControl = NewTagImportControl();
				_tagImportControl.Dock = DockStyle.Fill;
				Controls.Add(_tagImportControl);
				_tagImportControl.BringToFront();
			}
			_tagImportControl.Initialize(dp, DrvAPIs, File, MyPlcCode);
		}

		/// <summary>Closing with OK imports the chosen tags.</summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK && _tagImportControl != null)
			{
				_tagImportControl.Import();
			}
			base.OnClosing(e);
		}
	}

	/// <summary>The frame of the tag editor: the driver's tag list control.</summary>
	public class TagMainInfoForm : System.Windows.Forms.Form
	{
		protected TagMainInfoControl _tagMainInfoControl;

		public TagMainInfoForm()
		{
			Text = "Tag data";
			ClientSize = new Size(640, 480);
		}

		protected virtual TagMainInfoControl NewTagMainInfoControl() { return new TagMainInfoControl(); }

		public TagMainInfoControl MainInfoControl { get { return _tagMainInfoControl; } }

		public void Initialize(IDriverProperty dp, DriverTagData DrvTagData, TagFile File, UsingTagInfomation usingTagInfo)
		{
			if (_tagMainInfoControl == null)
			{
				_tagMainInfoControl = NewTagMainInfoControl();
				_tagMainInfoControl.Dock = DockStyle.Fill;
				Controls.Add(_tagMainInfoControl);
			}
			_tagMainInfoControl.Initialize(dp, DrvTagData, File, usingTagInfo);
		}
	}
}
