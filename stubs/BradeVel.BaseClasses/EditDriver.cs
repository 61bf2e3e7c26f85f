// Stands in for the host editor's driver interface (BradeVel.BaseClasses.EditDriver): the driver property object the
// editor creates per driver, its driver API tables, tag manager and extra tag data store, and the address usage it hands
// to the node page. A plain stand-in: only the members the plug-in uses, holding its values in memory.
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.BaseClasses.EditDriver
{
	public interface IDriverControl
	{
		uint DoDataExchange(bool bSave);
	}

	/// <summary>The editor's key/value table of one driver's settings, e.g. "[node],NodeIpAddress".</summary>
	public interface IDriverAPIs
	{
		object this[string key] { get; set; }
	}

	public class DriverAPIs : IDriverAPIs
	{
		private Hashtable _Values = new Hashtable();

		public object this[string key]
		{
			get { return _Values[key]; }
			set { _Values[key] = value; }
		}
	}

	public interface IDriverProperty
	{
		DriverTagData NewDriverTagDataHelper();
		TagFile NewTagFileHelper();
		TagManager TagManager { get; }
		ExtraTagManager ExtraTagManager { get; }
	}

	/// <summary>The editor's base of a driver's property object; the editor creates the driver's subclass.</summary>
	public class DriverProperty : IDriverProperty
	{
		private Hashtable _DriverAPIs = new Hashtable();

		public uint MyPlcCode { get; set; } = 1;
		public TagManager TagManager { get; } = new TagManager();
		public ExtraTagManager ExtraTagManager { get; } = new ExtraTagManager();

		public virtual IDriverControl NewGUI(uint DriverID, string Group) { return null; }
		public virtual uint InQuiry(uint DriverID, string Key) { return 0; }
		public virtual object GetPropertySummary(uint DriverID, string strKey) { return null; }
		public virtual object GetPropertyName(uint DriverID) { return null; }
		public virtual object GetPropertyMakerName(uint DriverID) { return null; }
		public virtual DriverTagData NewDriverTagDataHelper() { return new DriverTagData(MyPlcCode, true, this); }

		public TagFile NewTagFileHelper()
		{
			return NewDriverTagDataHelper().NewTagFileHelper();
		}

		/// <summary>This editor offers tag import for every driver.</summary>
		public bool SupportTagImport(uint DriverID) { return true; }

		public uint GetPlcCode(uint DriverID) { return MyPlcCode; }

		/// <summary>The settings table of one driver, created on first use.</summary>
		public IDriverAPIs DriverAPIs(uint DriverID)
		{
			if (!_DriverAPIs.ContainsKey(DriverID))
			{
				_DriverAPIs[DriverID] = new DriverAPIs();
			}
			return (IDriverAPIs)_DriverAPIs[DriverID];
		}
	}

	/// <summary>The editor's tag manager: tag data per PLC and the tag data size limit.</summary>
	public class TagManager
	{
		private Hashtable _TagData = new Hashtable();

		public uint MaxTagDataSize { get; private set; } = 4194304;

		public uint GetTagManagerVersion() { return 2; }

		/// <summary>Models 1 to 32 are tag models.</summary>
		public bool IsTagPLCType(uint PlcCode, ushort Model) { return Model >= 1 && Model <= 32; }

		public void SetMaxTagDataSize(uint size) { MaxTagDataSize = size; }

		/// <summary>Stores the driver's tag data, as the editor keeps it in its project.</summary>
		public void SaveDriverTagData(uint PlcCode, DriverTagData data)
		{
			byte[] buffer = new byte[0];
			int size = data.Save(ref buffer, 0);
			Array.Resize(ref buffer, size);
			_TagData[PlcCode] = buffer;
		}

		/// <summary>Loads the driver's stored tag data into data; false when nothing is stored.</summary>
		public bool LoadDriverTagData(uint PlcCode, DriverTagData data)
		{
			data.InitData();
			byte[] buffer = (byte[])_TagData[PlcCode];
			if (buffer == null)
			{
				return false;
			}
			data.Load(ref buffer, 0, (uint)buffer.Length);
			return true;
		}
	}

	/// <summary>The editor's store of extra tag data (per driver and in all).</summary>
	public class ExtraTagManager
	{
		private Hashtable _DriverData = new Hashtable();

		public void SetDriverExtraTagData(uint PlcCode, byte[] data) { _DriverData[PlcCode] = data; }

		public void GetDriverExtraTagData(uint PlcCode, ref byte[] data)
		{
			data = (byte[])_DriverData[PlcCode] ?? new byte[0];
		}

		public void GetExtraTagData(ref byte[] data)
		{
			int length = 0;
			foreach (byte[] item in _DriverData.Values) length += item.Length;
			data = new byte[length];
			int pos = 0;
			foreach (byte[] item in _DriverData.Values)
			{
				item.CopyTo(data, pos);
				pos += item.Length;
			}
		}
	}

	/// <summary>An address of the project that names a tag, e.g. "PLC1:Scope.Tag".</summary>
	public class AddressInformation
	{
		public string Name;
		public ushort Model;

		public AddressInformation(string name, ushort model)
		{
			Name = name;
			Model = model;
		}
	}

	/// <summary>Which addresses of a PLC use which tags.</summary>
	public class UsingTagInfomation
	{
		private DriverTagData _TagData;
		private string _PlcName;
		private AddressInformation[] _Informations;

		public UsingTagInfomation(DriverTagData tagData, string plcName, AddressInformation[] informations)
		{
			_TagData = tagData;
			_PlcName = plcName;
			_Informations = informations ?? new AddressInformation[0];
		}

		public ArrayList GetTagList(ushort model)
		{
			ArrayList list = new ArrayList();
			foreach (AddressInformation info in _Informations)
			{
				if (info.Model == model) list.Add(info);
			}
			return list;
		}

		/// <summary>"PLC1:Scope.Tag" gives "Scope.Tag".</summary>
		public string RemoveNodeName(string addressName)
		{
			int i = addressName.IndexOf(':');
			return i < 0 ? addressName : addressName.Substring(i + 1);
		}

		/// <summary>Whether an address of this model names the tag.</summary>
		public bool IsUsing(ushort model, TagInfo tag)
		{
			foreach (AddressInformation info in GetTagList(model))
			{
				if (RemoveNodeName(info.Name) == tag.FullName) return true;
			}
			return false;
		}
	}

	/// <summary>Finds the method (and so the assembly) that called into the library.</summary>
	public static class AssemblyCore
	{
		public static MethodBase GetMethodBase()
		{
			return new StackFrame(1).GetMethod();
		}
	}
}
