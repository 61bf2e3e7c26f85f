// Stands in for the host editor's import log (BradeVel.BaseClasses.EditDriver.TagData.ImportLog, LogList): entries by
// data kind with success and error counts, written out as an HTML page. A plain stand-in with the members the plug-in uses.
using System;
using System.Collections;
using System.IO;

namespace BradeVel.BaseClasses.EditDriver.TagData
{
	public class LogList
	{
		public enum LogKind { ERR, WRN, INF, Error, Warning, Information, Complete }

		public class Entry
		{
			public ImportLog.DataKind Kind;
			public LogKind Level;
			public string Object;
			public string Message;
		}
	}

	public class ImportLog
	{
		public enum DataKind { DataType, Etc, PLC_SCOPE, PLC_TAG, UDT }
		public enum WorkKind { Import, PROJECT_READ, CAPACITY_CALC }

		public class Count
		{
			public int ErrorCount;
			public int SuccessCount;
		}

		private Hashtable _Counts = new Hashtable();

		public WorkKind Kind;
		public string Path = string.Empty;
		public uint FatalError;
		public ArrayList Entries = new ArrayList();

		public ImportLog() { }

		public ImportLog(WorkKind Kind, string Path)
		{
			this.Kind = Kind;
			this.Path = Path;
		}

		public Count this[DataKind kind]
		{
			get
			{
				if (!_Counts.ContainsKey(kind)) _Counts[kind] = new Count();
				return (Count)_Counts[kind];
			}
		}

		public void AddLog(DataKind kind, LogList.LogKind level, string obj, string msg)
		{
			Entries.Add(new LogList.Entry { Kind = kind, Level = level, Object = obj, Message = msg });
		}

		public void AddLog(DataKind kind, LogList.LogKind level, string obj, uint errorCode)
		{
			AddLog(kind, level, obj, string.Format("{0} (0x{1:X8})", TagDef.GetString("MSG_ERROR"), errorCode));
		}

		public void AddLogWithResource(DataKind kind, LogList.LogKind level, string obj, string resKey)
		{
			AddLog(kind, level, obj, TagDef.GetString(resKey));
		}

		/// <summary>Takes over another log's entries, counts and fatal error.</summary>
		public void AddLog(ImportLog log)
		{
			if (log == null) return;
			Entries.AddRange(log.Entries);
			foreach (DictionaryEntry e in log._Counts)
			{
				this[(DataKind)e.Key].ErrorCount += ((Count)e.Value).ErrorCount;
				this[(DataKind)e.Key].SuccessCount += ((Count)e.Value).SuccessCount;
			}
			if (log.FatalError != 0) FatalError = log.FatalError;
		}

		public void Output(string path)
		{
			using (StreamWriter writer = new StreamWriter(path))
			{
				OutputLog(writer);
			}
		}

		protected virtual uint OutputLog(StreamWriter htmlWriter)
		{
			htmlWriter.WriteLine("<html><body><table>");
			foreach (LogList.Entry e in Entries)
			{
				htmlWriter.WriteLine("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td></tr>", e.Kind, e.Level, System.Net.WebUtility.HtmlEncode(e.Object), System.Net.WebUtility.HtmlEncode(e.Message));
			}
			htmlWriter.WriteLine("</table></body></html>");
			return 0;
		}
	}
}
