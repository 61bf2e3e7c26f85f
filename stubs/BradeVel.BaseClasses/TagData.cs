// Stands in for the host editor's tag model (BradeVel.BaseClasses.EditDriver.TagData and .Def, .TagAccess): data types
// with their type IDs, tags, scopes, structure and array infos, their lists, the progress counter, the host's message
// table, the XML form of a data type and the buffer helpers. A plain stand-in: only the members the plug-in uses, with
// type IDs, names and sizes of the stand-in's own choosing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using BradeVel.BaseClasses.EditDriver.Def;

namespace BradeVel.BaseClasses.EditDriver.TagData
{
	public struct TAGINFO
	{
		public uint TypeID;
		/// <summary>Size in bits.</summary>
		public uint Size;
	}

	public class BaseNameTagData
	{
		public string Name = string.Empty;
	}

	public class TagDataType : BaseNameTagData
	{
		public enum TypeID : uint
		{
			NONE = 0, UNKNOWN = 0, Invalid = 0,
			SDB_BIT = 1, SDB_BIN8, SDB_BIN16, SDB_BIN32, SDB_INT8, SDB_INT16, SDB_INT32, SDB_INT64,
			SDB_UINT8, SDB_UINT16, SDB_UINT32, SDB_UINT64, SDB_REAL, SDB_LREAL, SDB_LWORD,
			SDB_DATE, SDB_DATEANDTIME, SDB_TIME, SDB_TIMEOFDAY,
			Double = 21, SDB_DOUBLE = 21,
			ARRAY = 24, SDB_ARRAY = 24, ArrayOfBaseType = 24,
			STRUCT = 25, SDB_STRUCT = 25,
			COUNTER = 26,
			STRING = 27, SDB_STRING = 27,
			TIMER = 28,
			WSTRING = 32,
			USERDEF_BASE = 256, udt = 256
		}

		public enum TypeGroup { Bit, Byte, Word, DWord, LWord, Time }

		public static string[] BaseDataTypes = { "BOOL", "BYTE", "WORD", "DWORD", "SINT", "INT", "DINT", "LINT", "USINT", "UINT", "UDINT", "ULINT", "REAL", "LREAL", "LWORD", "DATE", "DATE_AND_TIME", "TIME", "TIME_OF_DAY" };
		public static string[] UserDefinedBasementTypes = { "STRING" };

		private static readonly TypeID[] BaseIDs = { TypeID.SDB_BIT, TypeID.SDB_BIN8, TypeID.SDB_BIN16, TypeID.SDB_BIN32, TypeID.SDB_INT8, TypeID.SDB_INT16, TypeID.SDB_INT32, TypeID.SDB_INT64, TypeID.SDB_UINT8, TypeID.SDB_UINT16, TypeID.SDB_UINT32, TypeID.SDB_UINT64, TypeID.SDB_REAL, TypeID.SDB_LREAL, TypeID.SDB_LWORD, TypeID.SDB_DATE, TypeID.SDB_DATEANDTIME, TypeID.SDB_TIME, TypeID.SDB_TIMEOFDAY };
		private static readonly uint[] BaseSizes = { 1, 8, 16, 32, 8, 16, 32, 64, 8, 16, 32, 64, 32, 64, 64, 16, 64, 32, 32 };
		private const int BaseNameCount = 19;

		private bool _UseName;
		protected bool _UseUnicode;

		public uint Type;
		public uint DataSize;
		public uint LeafCount;
		public BaseSubDataType SubInfo;

		public TagDataType(bool UseUnicode) { _UseUnicode = UseUnicode; }

		public bool IsUseUnicodeString { get { return _UseUnicode; } }
		public ArrayList MemberList { get { return SubInfo is StructureInfo ? ((StructureInfo)SubInfo).MemberList : null; } }
		public uint BaseType { get { return SubInfo != null ? SubInfo.BaseType : 0; } }

		internal TagDataType DeepClone()
		{
			TagDataType clone = (TagDataType)MemberwiseClone();
			clone.SubInfo = SubInfo != null ? SubInfo.Clone() : null;
			return clone;
		}

		public void SetUseNameFlag() { _UseName = true; }
		public void ClearUseNameFlag() { _UseName = false; }
		public bool GetUseNameFlag() { return _UseName; }

		public BaseSubDataType CreateSubInfo(TypeID type)
		{
			switch (type)
			{
				case TypeID.ARRAY: return new ArrayInfo();
				case TypeID.STRUCT: return NewStructureInfoHelper();
				default: return null;
			}
		}

		public virtual uint IsValid() { return (IsValidName(Name, 128) && Type != 0) ? 0u : 1u; }
		public virtual uint GetMaxDataSize4String() { return 65536u; }
		public virtual bool IsValidName(string strName, int MaxNameLength) { return !string.IsNullOrEmpty(strName) && strName.Length <= MaxNameLength; }
		protected virtual BaseSubDataType NewStructureInfoHelper() { return new StructureInfo(_UseUnicode); }
		protected virtual TagDataType NewTagDataTypeHelper() { return new TagDataType(_UseUnicode); }
		public virtual bool IsAllowedType() { return Type != 0; }

		public virtual TAGINFO GetTypeInfo(uint BaseType)
		{
			if (IsBaseDataType((TypeID)BaseType)) return GetBaseDataTypeInfo((TypeID)BaseType);
			return new TAGINFO { TypeID = BaseType, Size = DataSize };
		}

		public virtual ArrayList GetSupportedBasicDataTypeIDsForEachDriver()
		{
			ArrayList list = new ArrayList();
			foreach (string name in BaseDataTypes)
			{
				if (IsSupportBasicDataType(name)) list.Add(GetBaseDataTypeID(name, true));
			}
			return list;
		}

		protected virtual bool IsSupportBasicDataType(string typename) { return Array.IndexOf(BaseDataTypes, typename, 0, BaseNameCount) >= 0; }
		protected virtual bool IsSupportUserDefinedBasementDataType(string typename) { return Array.IndexOf(UserDefinedBasementTypes, typename) >= 0; }
		public virtual string GetTypeName() { return GetTypeName((TypeID)Type); }

		public virtual uint GetTypeIdFromString(string TypeName)
		{
			if (TypeName == null) return 0;
			TypeID id = GetBaseDataTypeID(TypeName, true);
			if (id != 0) return (uint)id;
			foreach (TypeID t in new TypeID[] { TypeID.ARRAY, TypeID.STRUCT, TypeID.STRING, TypeID.COUNTER, TypeID.TIMER })
			{
				if (string.Compare(GetTypeName(t), TypeName, true) == 0) return (uint)t;
			}
			return 0;
		}

		public uint GetTypeIdFromObject(object value) { return value == null ? 0 : GetTypeIdFromString(value.ToString()); }

		/// <summary>The member type at a bit offset of a structure, or this type itself.</summary>
		public virtual uint GetTypeIdFromOffset(uint Offset, out uint NextOffset)
		{
			NextOffset = Offset + DataSize;
			if (MemberList == null) return Offset == 0 ? Type : 0;
			uint pos = 0;
			foreach (TagInfo member in MemberList)
			{
				uint size = IsBaseDataType((TypeID)member.Type) ? GetBaseDataTypeInfo((TypeID)member.Type).Size : 0;
				if (pos == Offset)
				{
					NextOffset = pos + size;
					return member.Type;
				}
				pos += size;
			}
			return 0;
		}

		public virtual void ExportAdditionalAttribute(XmlTagDataWriter writer) { }
		public virtual bool ImportAdditionalAttribute(Hashtable attrs) { return true; }

		public virtual void Export(XmlTagDataWriter xmlWriter, ArrayList addrInfoList)
		{
			xmlWriter.WriteStartElement("TagDataType");
			if (GetUseNameFlag()) xmlWriter.WriteAttributeString("Name", Name);
			xmlWriter.WriteAttributeString("Type", GetTypeName());
			if (SubInfo != null) SubInfo.Export(xmlWriter, addrInfoList);
			xmlWriter.WriteEndElement();
		}

		public virtual bool Import(XmlTagDataReader xmlReader, ArrayList addrInfoList)
		{
			Hashtable attrs = new Hashtable();
			ElementList elements = new ElementList();
			xmlReader.ImportValue(attrs, elements, "", "TagDataType");
			Name = (string)attrs["NAME"] ?? "";
			Type = GetTypeIdFromObject(attrs["TYPE"]);
			SubInfo = CreateSubInfo((TypeID)Type);
			return Type != 0 && (SubInfo == null || SubInfo.Import(xmlReader, elements, addrInfoList));
		}

		public static bool IsBaseDataType(string name) { return Array.IndexOf(BaseDataTypes, name) >= 0; }

		/// <summary>Base type IDs lie below the composite ones.</summary>
		public static bool IsBaseDataType(TypeID type) { return type != 0 && type < TypeID.ARRAY; }

		public static TypeID GetBaseDataTypeID(string typename, bool BitBool)
		{
			int i = Array.IndexOf(BaseDataTypes, typename, 0, BaseNameCount);
			if (i < 0) return default(TypeID);
			return (i == 0 && !BitBool) ? TypeID.SDB_BIN8 : BaseIDs[i];
		}

		public static string GetBaseDataTypeName(TypeID type)
		{
			int i = Array.IndexOf(BaseIDs, type);
			return i < 0 ? null : BaseDataTypes[i];
		}

		public static string GetTypeName(TypeID type)
		{
			switch (type)
			{
				case TypeID.ARRAY: return "ARRAY";
				case TypeID.STRUCT: return "STRUCT";
				case TypeID.STRING: return "STRING";
				case TypeID.COUNTER: return "COUNTER";
				case TypeID.TIMER: return "TIMER";
				case TypeID.WSTRING: return "WSTRING";
				default: return GetBaseDataTypeName(type);
			}
		}

		public static TAGINFO GetBaseDataTypeInfo(TypeID type)
		{
			int i = Array.IndexOf(BaseIDs, type);
			return new TAGINFO { TypeID = (uint)type, Size = i < 0 ? 64u : BaseSizes[i] };
		}

		public static TAGINFO GetErrorDataTypeInfo() { return new TAGINFO { TypeID = 0, Size = 0 }; }

		public static TypeGroup GetDataTypeGroup(TypeID type)
		{
			switch (type)
			{
				case TypeID.SDB_TIME: case TypeID.SDB_TIMEOFDAY: case TypeID.SDB_DATEANDTIME: return TypeGroup.Time;
			}
			switch (GetBaseDataTypeInfo(type).Size)
			{
				case 1: return TypeGroup.Bit;
				case 8: return TypeGroup.Byte;
				case 16: return TypeGroup.Word;
				case 32: return TypeGroup.DWord;
				default: return TypeGroup.LWord;
			}
		}
	}

	/// <summary>The part of a data type beyond its ID: array dimensions or structure members.</summary>
	public class BaseSubDataType
	{
		public uint BaseType;
		public string BaseTypeName;

		public virtual decimal GetElementCount() { return 1; }
		public virtual void Export(XmlTagDataWriter writer, ArrayList addrInfoList) { }
		public virtual bool Import(XmlTagDataReader reader, ElementList elements, ArrayList addrInfoList) { return true; }
		public virtual BaseSubDataType Clone() { return (BaseSubDataType)MemberwiseClone(); }
	}

	public class ArrayInfo : BaseSubDataType
	{
		public class DimensionInfo
		{
			public int LowerBound;
			public int UpperBound;
		}

		public ArrayList DimensionList = new ArrayList();

		public override decimal GetElementCount()
		{
			decimal count = 1;
			foreach (DimensionInfo d in DimensionList) count *= d.UpperBound - d.LowerBound + 1;
			return count;
		}

		public override void Export(XmlTagDataWriter writer, ArrayList addrInfoList)
		{
			writer.WriteElementString("BaseType", BaseTypeName);
			foreach (DimensionInfo d in DimensionList) writer.WriteElementString("Dimension", d.LowerBound + ".." + d.UpperBound);
		}

		public override bool Import(XmlTagDataReader reader, ElementList elements, ArrayList addrInfoList)
		{
			BaseTypeName = XmlTagDataReader.GetValueFromElementData(elements["BASETYPE"]);
			foreach (string dim in elements.GetAll("DIMENSION"))
			{
				string[] bounds = dim.Split(new string[] { ".." }, StringSplitOptions.None);
				DimensionList.Add(new DimensionInfo { LowerBound = int.Parse(bounds[0]), UpperBound = int.Parse(bounds[1]) });
			}
			return BaseTypeName != null && DimensionList.Count > 0;
		}

		public override BaseSubDataType Clone()
		{
			ArrayInfo clone = (ArrayInfo)MemberwiseClone();
			clone.DimensionList = new ArrayList(DimensionList);
			return clone;
		}
	}

	public class StructureInfo : BaseSubDataType
	{
		private bool _UseUnicode;
		public ArrayList MemberList = new ArrayList();

		public StructureInfo(bool UseUnicode) { _UseUnicode = UseUnicode; }

		public bool IsUseUnicodeString { get { return _UseUnicode; } }

		protected virtual TagInfo NewTagInfoHelper() { return new TagInfo(_UseUnicode); }

		public override void Export(XmlTagDataWriter writer, ArrayList addrInfoList)
		{
			foreach (TagInfo member in MemberList) writer.WriteElementString("Member", member.Name + ":" + member.TypeName);
		}

		public override bool Import(XmlTagDataReader reader, ElementList elements, ArrayList addrInfoList)
		{
			foreach (string text in elements.GetAll("MEMBER"))
			{
				int i = text.IndexOf(':');
				if (i <= 0) return false;
				TagInfo member = NewTagInfoHelper();
				member.Name = text.Substring(0, i);
				member.TypeName = text.Substring(i + 1);
				MemberList.Add(member);
			}
			return true;
		}

		public override BaseSubDataType Clone()
		{
			StructureInfo clone = (StructureInfo)MemberwiseClone();
			clone.MemberList = new ArrayList();
			foreach (TagInfo member in MemberList) clone.MemberList.Add(member.Clone());
			return clone;
		}
	}

	public class TagInfo
	{
		protected bool _UseUnicode;
		private bool _UsingFlag;

		public string Name = string.Empty;
		public uint Type;
		public string TypeName = string.Empty;
		public string ScopeName = string.Empty;
		public uint Info1;

		public TagInfo(bool UseUnicode) { _UseUnicode = UseUnicode; }

		/// <summary>"Scope.Tag", or the name alone without a scope.</summary>
		public string FullName { get { return string.IsNullOrEmpty(ScopeName) ? Name : ScopeName + "." + Name; } }
		public string HashKey { get { return FullName; } }

		public virtual bool IsValidName(string strName, int MaxNameLength) { return !string.IsNullOrEmpty(strName) && strName.Length <= MaxNameLength; }
		public TagInfo Clone() { return (TagInfo)MemberwiseClone(); }

		/// <summary>Whether an address of the project uses this tag.</summary>
		public bool GetUsingFlag() { return _UsingFlag; }
		public void SetUsingFlag(bool value) { _UsingFlag = value; }
	}

	public class ScopeInfo
	{
		private bool _UseUnicode;

		public string Name = string.Empty;
		public uint Info;

		public ScopeInfo(bool UseUnicode) { _UseUnicode = UseUnicode; }

		public bool IsUseUnicodeString { get { return _UseUnicode; } }
		public virtual bool IsValidName(string strName, int MaxNameLength) { return !string.IsNullOrEmpty(strName) && strName.Length <= MaxNameLength; }
		public ScopeInfo Clone() { return (ScopeInfo)MemberwiseClone(); }
	}

	public class TagDataList : ArrayList
	{
		public TagDataList(bool UseUnicode) { }

		public object this[string name]
		{
			get
			{
				int i = IndexOf(name);
				return i < 0 ? null : this[i];
			}
		}

		public int IndexOf(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				if (((TagDataType)this[i]).Name == name) return i;
			}
			return -1;
		}
	}

	public class TagInfoList : ArrayList
	{
		public TagInfoList(bool UseUnicode) { }
	}

	public class ScopeInfoList : ArrayList
	{
		public ScopeInfoList(bool UseUnicode) { }
	}

	public class CommonDefs
	{
		public class DataType
		{
			public const uint SDB_STRUCT = (uint)TagDataType.TypeID.SDB_STRUCT;
			public const uint SDB_STRING = (uint)TagDataType.TypeID.SDB_STRING;
		}
	}

	public interface ICounterOwner
	{
		Counter Counter { get; }
	}

	/// <summary>A progress count between a minimum and a maximum.</summary>
	public class Counter
	{
		protected int _Counter;
		protected int _Min;
		protected int _Max = 100;

		public int Value { get { return _Counter; } }
		public int Min { get { return _Min; } }
		public int Max { get { return _Max; } }

		public void Initialize(int min, int max)
		{
			_Min = min;
			_Max = max;
			_Counter = min;
		}

		public void Increment()
		{
			if (_Counter < _Max) _Counter++;
		}
	}

	public class TagDeviceItem
	{
		public uint AddressNo;
	}

	/// <summary>A run of Count device addresses starting at AddressNo.</summary>
	public struct DeviceItemSet
	{
		public uint AddressNo;
		public uint Count;
		public uint TypeID;
	}

	public class ExportDriverInfo
	{
		public uint PlcCode;
		public uint Version;

		public ExportDriverInfo(uint plcCode, uint version)
		{
			PlcCode = plcCode;
			Version = version;
		}
	}

	public class ImportExportFileInfoBase
	{
		public string FilePath;
		public int FilterIndex;
	}

	public class ImportFileInfo : ImportExportFileInfoBase
	{
		public ImportFileInfo(string path, int filterIndex)
		{
			FilePath = path;
			FilterIndex = filterIndex;
		}
	}

	/// <summary>The editor's import of analysed data into a tag file.</summary>
	public class TagImport
	{
		protected IDriverProperty _DrvProp;

		public TagImport(IDriverProperty dp) { _DrvProp = dp; }

		protected virtual void InitTagFile(TagFile tagFile) { }

		public ImportLog Import(TagFile tagFile, ArrayList DataTypeList, ArrayList TagList, ArrayList ScopeList, ArrayList AddrInfoList, TagFile.OverWriteMode OverWrite)
		{
			InitTagFile(tagFile);
			return tagFile.Import(DataTypeList, TagList, ScopeList, AddrInfoList, OverWrite);
		}
	}

	/// <summary>The editor's message table.</summary>
	public static class TagDef
	{
		private static readonly Dictionary<string, string> Strings = new Dictionary<string, string>
		{
			{ "DIALOG_TITLE_PROGRESS_ANALYZE", "Analyze" },
			{ "DIALOG_MSG_PROGRESS_ANALYZE", "Analyzing the file..." },
			{ "DIALOG_TITLE_TAG_IMPORT", "Tag import" },
			{ "MSG_ERROR", "An error occurred." },
			{ "MSG_ERROR_TOO_LONG_PATH", "The path is too long." },
			{ "MSG_ERROR_REPLACE_EXISTED_DATA", "\"{0}\" already exists as {1}. Replace it?" },
			{ "CONFLICT_TYPE_NAME_DATATYPE", "a data type" },
			{ "XML_INFO_ANALYZE_SUCCESS", "Analyzed." },
			{ "XML_INFO_IMPORT_SUCCESS", "Imported." },
			{ "MSG_ERROR_INVALID_SUB_ELEMENT", "The element type is invalid." },
			{ "MSG_ERROR_UNKNOWN_DATATYPE", "The data type is unknown." },
		};

		public static string GetString(string key)
		{
			string text;
			return Strings.TryGetValue(key, out text) ? text : key;
		}

		/// <summary>The error code carried by an exception (its HResult).</summary>
		public static uint GetErrorCodeFromErrorException(Exception exp)
		{
			return unchecked((uint)exp.HResult);
		}
	}
}

namespace BradeVel.BaseClasses.EditDriver.Def
{
	/// <summary>Writes tag data as XML.</summary>
	public class XmlTagDataWriter
	{
		private XmlWriter _Writer;

		public XmlTagDataWriter(XmlWriter writer) { _Writer = writer; }

		public void WriteStartElement(string name) { _Writer.WriteStartElement(name); }
		public void WriteAttributeString(string name, string value) { _Writer.WriteAttributeString(name, value); }
		public void WriteElementString(string name, string value) { _Writer.WriteElementString(name, value); }
		public void WriteEndElement() { _Writer.WriteEndElement(); }
	}

	/// <summary>The child elements of an XML element, by upper-cased name, in document order.</summary>
	public class ElementList
	{
		private List<KeyValuePair<string, string>> _Items = new List<KeyValuePair<string, string>>();

		public object this[string name]
		{
			get
			{
				foreach (KeyValuePair<string, string> item in _Items)
				{
					if (item.Key == name) return item.Value;
				}
				return null;
			}
		}

		public IEnumerable<string> GetAll(string name)
		{
			foreach (KeyValuePair<string, string> item in _Items)
			{
				if (item.Key == name) yield return item.Value;
			}
		}

		public void Add(string name, string value) { _Items.Add(new KeyValuePair<string, string>(name, value)); }
	}

	/// <summary>Reads tag data from XML, element by element.</summary>
	public class XmlTagDataReader
	{
		private XmlReader _Reader;

		public XmlTagDataReader(XmlReader reader) { _Reader = reader; }

		/// <summary>Reads the next element named elementName: its attributes (upper-cased keys) and its child elements.</summary>
		public void ImportValue(Hashtable attrs, ElementList elements, string path, string elementName)
		{
			_Reader.MoveToContent();
			while (!(_Reader.NodeType == XmlNodeType.Element && _Reader.Name == elementName))
			{
				if (!_Reader.Read()) throw new XmlException(elementName + " not found");
			}
			bool empty = _Reader.IsEmptyElement;
			if (_Reader.MoveToFirstAttribute())
			{
				do attrs[_Reader.Name.ToUpper()] = _Reader.Value; while (_Reader.MoveToNextAttribute());
				_Reader.MoveToElement();
			}
			_Reader.Read();
			if (empty) return;
			while (_Reader.NodeType != XmlNodeType.EndElement)
			{
				if (_Reader.NodeType == XmlNodeType.Element)
				{
					string name = _Reader.Name.ToUpper();
					elements.Add(name, _Reader.ReadElementContentAsString());
				}
				else if (!_Reader.Read()) break;
			}
			_Reader.Read();
		}

		public static string GetValueFromElementData(object data)
		{
			return (string)data;
		}
	}
}

namespace BradeVel.BaseClasses.TagAccess
{
	/// <summary>Writes values into and reads them from a byte buffer (little endian), growing it as needed.</summary>
	public static class BaseTagData
	{
		public static int SetBuffer(ref byte[] Buffer, int Pos, byte Value) { return SetBuffer(ref Buffer, Pos, new byte[] { Value }); }
		public static int SetBuffer(ref byte[] Buffer, int Pos, ushort Value) { return SetBuffer(ref Buffer, Pos, BitConverter.GetBytes(Value)); }
		public static int SetBuffer(ref byte[] Buffer, int Pos, int Value) { return SetBuffer(ref Buffer, Pos, BitConverter.GetBytes(Value)); }

		public static int SetBuffer(ref byte[] Buffer, int Pos, byte[] Value)
		{
			if (Buffer == null) Buffer = new byte[0];
			if (Buffer.Length < Pos + Value.Length) Array.Resize(ref Buffer, Pos + Value.Length);
			Value.CopyTo(Buffer, Pos);
			return Value.Length;
		}

		public static int GetFromBuffer(ref byte[] Buffer, int Pos, ref byte Value)
		{
			Value = Buffer[Pos];
			return 1;
		}

		public static int GetFromBuffer(ref byte[] Buffer, int Pos, ref ushort Value)
		{
			Value = BitConverter.ToUInt16(Buffer, Pos);
			return 2;
		}

		public static int GetFromBuffer(ref byte[] Buffer, int Pos, ref int Value)
		{
			Value = BitConverter.ToInt32(Buffer, Pos);
			return 4;
		}

		/// <summary>Fills Value (its length is the count to read).</summary>
		public static int GetFromBuffer(ref byte[] Buffer, int Pos, ref byte[] Value)
		{
			Array.Copy(Buffer, Pos, Value, 0, Value.Length);
			return Value.Length;
		}
	}
}
