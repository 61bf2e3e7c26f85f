// Stands in for the host editor's driver property pages (BradeVel.BaseClasses.EditDriver): the page base DriverControl
// with its data exchange to the driver's settings table and its summary, the IP address box, and the editor's own LAN
// port page. A plain stand-in with the members the plug-in uses.
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>A property page of a driver; DoDataExchange moves its values to and from the settings table.</summary>
	public class DriverControl : UserControl, IDriverControl
	{
		protected Hashtable m_TitleTbl = new Hashtable();
		protected IDriverAPIs m_api = new DriverAPIs();
		protected bool m_IsSummary = false;
		private StringBuilder _Summary = new StringBuilder();
		private ArrayList _Keys = new ArrayList();

		public string Group { get; set; }
		public TagManager TagManager { get; set; }

		public IDriverAPIs DriverAPIs
		{
			get { return m_api; }
			set { m_api = value; }
		}

		public virtual uint DoDataExchange(bool bSave) { return 0; }
		public virtual bool NeedObtainAddressName() { return false; }
		public virtual uint NotifyUsingAddressName(string plcName, AddressInformation[] informations) { return 0; }

		protected void DDX_Text(bool bSave, Control ctrl, string key)
		{
			Remember(key);
			if (bSave)
			{
				m_api[key] = ctrl.Text;
				return;
			}
			ctrl.Text = (string)m_api[key] ?? string.Empty;
			if (m_IsSummary) AddSummary((string)m_TitleTbl[key] ?? key, ctrl.Text);
		}

		/// <summary>The combo's index i is stored as values[i].</summary>
		protected void DDX_Combo(bool bSave, ComboBox ctrl, string key, string[] values)
		{
			Remember(key);
			if (bSave)
			{
				m_api[key] = ctrl.SelectedIndex >= 0 ? values[ctrl.SelectedIndex] : null;
				return;
			}
			ctrl.SelectedIndex = Math.Max(0, Array.IndexOf(values, (string)m_api[key]));
			if (m_IsSummary) AddSummary((string)m_TitleTbl[key] ?? key, ctrl.Text);
		}

		protected void AddSummary(string title, string value)
		{
			_Summary.AppendFormat("{0}: {1}\r\n", title, value);
		}

		/// <summary>Clears this page's values from the table and shows the defaults; 0 on success.</summary>
		protected uint SetDefaultValue(bool bLoad)
		{
			foreach (string key in _Keys) m_api[key] = null;
			return bLoad ? DoDataExchange(false) : 0;
		}

		public object GetSummary()
		{
			_Summary.Length = 0;
			m_IsSummary = true;
			try
			{
				DoDataExchange(false);
			}
			finally
			{
				m_IsSummary = false;
			}
			return _Summary.ToString();
		}

		private void Remember(string key)
		{
			if (!_Keys.Contains(key)) _Keys.Add(key);
		}
	}

	/// <summary>The editor's IP address box.</summary>
	public class IPControl : TextBox
	{
	}

	/// <summary>The editor's page of a LAN port: local port, timeout, retries, send wait.</summary>
	public class PortLANControl : DriverControl
	{
		public PortLANControl()
		{
			Size = new Size(360, 200);
			AddLabel("label2", "Local port", 10);
			AddNumber("udMyPort", 65535, 10);
			CheckBox auto = new CheckBox { Name = "chAutoAlloc", Text = "Auto", Location = new Point(250, 10) };
			Controls.Add(auto);
			AddLabel("label10", "Retries", 40);
			AddNumber("udRetry", 10, 40);
			AddLabel("label7", "Send wait (ms)", 70);
			AddNumber("udTxWait", 1000, 70);
			AddLabel("label4", "", 100);
			AddLabel("label9", "Timeout (s)", 130);
			AddLabel("label3", "", 150);
			AddNumber("udTimeout", 60, 130);
			Button def = new Button { Name = "bnDefault", Text = "Default", Location = new Point(250, 160) };
			def.Click += delegate { SetDefaultValue(true); };
			Controls.Add(def);
		}

		public Control ControlGet(string name)
		{
			return Controls[name];
		}

		public override uint DoDataExchange(bool bSave)
		{
			foreach (string name in new string[] { "udMyPort", "udRetry", "udTxWait", "udTimeout" })
			{
				DDX_Text(bSave, ControlGet(name), "[lan]," + name);
			}
			return 0;
		}

		private void AddLabel(string name, string text, int y)
		{
			Controls.Add(new Label { Name = name, Text = text, Location = new Point(10, y), AutoSize = true });
		}

		private void AddNumber(string name, int max, int y)
		{
			Controls.Add(new NumericUpDown { Name = name, Maximum = max, Location = new Point(130, y) });
			m_TitleTbl["[lan]," + name] = name;
		}
	}
}
