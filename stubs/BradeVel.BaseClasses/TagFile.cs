// Stands in for the host editor's tag file (BradeVel.BaseClasses.EditDriver.TagData.TagFile): the data types, scopes
// and tags of one tag model, their import with type resolution and a size limit, device address layout, and a binary
// buffer form of the stand-in's own. A plain stand-in with the members the plug-in derives from, overrides and calls.
using System;
using System.Collections;
using System.IO;

namespace BradeVel.BaseClasses.EditDriver.TagData
{
	public class TagFile
	{
		public enum OverWriteMode { Question, Skip, OverWrite }

		public const uint ERROR_UNKNOWN_TYPE = 0x80000001;
		public const uint ERROR_UNKNOWN_SCOPE = 0x80000002;
		public const uint ERROR_SIZE_OVER = 0x80000003;
		public const uint ERROR_INVALID_TYPE = 0x80000004;
		public const uint ERROR_EXISTS = 0x80000005;
		public const uint ERROR_NOT_FOUND = 0x80000006;
		public const uint ERROR_IN_USE = 0x80000007;

		protected bool _UseUnicode;
		private uint _NextAddress;

		public TagDataList DataTypes;
		public TagInfoList Tag8BitType, Tag16BitType, Tag32BitType, Tag64BitType, TagUdefType;
		public ScopeInfoList ScopeInfos;
		public ArrayList AddressInfo = new ArrayList();
		public uint MaxSize = 4194304;
		public byte[] Buffer;
		public ushort Model;
		public string Name = string.Empty;
		public DriverTagData Parent;
		public IDriverAPIs DriverAPIs;
		public DateTime Timestamp;

		public TagFile(bool UseUnicode)
		{
			_UseUnicode = UseUnicode;
			Clear();
		}

		public bool IsUseUnicodeString { get { return _UseUnicode; } }
		public virtual bool IsSuportScopeInfo { get { return false; } }

		/// <summary>The size of the file's buffer form.</summary>
		public uint Size { get { return (uint)ToBytes().Length; } }

		public virtual TagInfo NewTagInfoHelper() { return new TagInfo(_UseUnicode); }
		public virtual TagDataType NewTagDataTypeHelper() { return new TagDataType(_UseUnicode); }
		public virtual ScopeInfo NewScopeInfoHelper() { return new ScopeInfo(_UseUnicode); }
		public virtual bool IsValidName(string TagFileName) { return !string.IsNullOrEmpty(TagFileName) && TagFileName.Length <= 32; }
		public virtual bool IsBaseDataType(string DataTypeName) { return TagDataType.IsBaseDataType(DataTypeName); }
		public virtual bool IsBaseDataType(uint TypeID) { return TagDataType.IsBaseDataType((TagDataType.TypeID)TypeID); }

		public ArrayList GetSupportedBasicDataTypeIDs() { return NewTagDataTypeHelper().GetSupportedBasicDataTypeIDsForEachDriver(); }

		public void AddDefaultScope()
		{
			ScopeInfos.Add(NewScopeInfoHelper());
		}

		public void UpdateTimestamp() { Timestamp = DateTime.Now; }

		#region lookups
		public bool ContainsDataType(string name) { return DataTypes.IndexOf(name) >= 0; }
		public TagDataType GetDataType(string name) { return (TagDataType)DataTypes[name]; }
		public TagDataType GetUserDefinedDataType(string name) { return GetDataType(name); }
		public bool IsUserDefinedDataType(uint TypeID) { return TypeID >= (uint)TagDataType.TypeID.USERDEF_BASE && TypeID - (uint)TagDataType.TypeID.USERDEF_BASE < DataTypes.Count; }

		public TagDataType GetUserDefinedDataType(uint TypeID)
		{
			return IsUserDefinedDataType(TypeID) ? (TagDataType)DataTypes[(int)(TypeID - (uint)TagDataType.TypeID.USERDEF_BASE)] : null;
		}

		public virtual uint GetDataTypeNo(string DataTypeName)
		{
			if (IsBaseDataType(DataTypeName)) return (uint)TagDataType.GetBaseDataTypeID(DataTypeName, true);
			int i = DataTypes.IndexOf(DataTypeName);
			return i < 0 ? 0 : (uint)TagDataType.TypeID.USERDEF_BASE + (uint)i;
		}

		public virtual string GetDataTypeName(uint TypeID)
		{
			if (IsBaseDataType(TypeID)) return TagDataType.GetBaseDataTypeName((TagDataType.TypeID)TypeID);
			TagDataType dt = GetUserDefinedDataType(TypeID);
			return dt != null ? dt.Name : TagDataType.GetTypeName((TagDataType.TypeID)TypeID);
		}

		public uint GetTypeIdFromOffset(TagDataType dt, uint Offset, out uint OffsetFound)
		{
			uint next;
			uint t = dt.GetTypeIdFromOffset(Offset, out next);
			OffsetFound = Offset;
			return t;
		}

		protected virtual TAGINFO GetTypeInfoHelper(uint Type, uint Offset)
		{
			if (IsBaseDataType(Type)) return TagDataType.GetBaseDataTypeInfo((TagDataType.TypeID)Type);
			TagDataType dt = GetUserDefinedDataType(Type);
			return dt == null ? TagDataType.GetErrorDataTypeInfo() : dt.GetTypeInfo(dt.Type);
		}

		public TagInfo SearchTag(string name)
		{
			foreach (TagInfo tag in AllTags())
			{
				if (tag.FullName == name) return tag;
			}
			return null;
		}

		public bool IsUsingDataType(string name)
		{
			foreach (TagInfo tag in AllTags())
			{
				if (tag.TypeName == name) return true;
			}
			foreach (TagDataType dt in DataTypes)
			{
				if (dt.SubInfo is ArrayInfo && dt.SubInfo.BaseTypeName == name) return true;
				if (dt.MemberList != null)
				{
					foreach (TagInfo m in dt.MemberList)
					{
						if (m.TypeName == name) return true;
					}
				}
			}
			return false;
		}

		public bool IsUsingDataTypeInDataType(uint TypeID, out TagDataType usingType)
		{
			foreach (TagDataType dt in DataTypes)
			{
				usingType = dt;
				if (dt.SubInfo is ArrayInfo && dt.SubInfo.BaseType == TypeID) return true;
				if (dt.MemberList != null)
				{
					foreach (TagInfo m in dt.MemberList)
					{
						if (m.Type == TypeID) return true;
					}
				}
			}
			usingType = null;
			return false;
		}

		public bool IsUsingDataTypeInTag(uint TypeID, out TagInfo tagUsing)
		{
			foreach (TagInfo tag in AllTags())
			{
				if (tag.Type == TypeID)
				{
					tagUsing = tag;
					return true;
				}
			}
			tagUsing = null;
			return false;
		}

		public ArrayList AllTags()
		{
			ArrayList all = new ArrayList();
			foreach (TagInfoList list in TagLists()) all.AddRange(list);
			return all;
		}
		#endregion

		#region editing
		public bool RemoveTagInfo(string HashKey)
		{
			foreach (TagInfoList list in TagLists())
			{
				for (int i = 0; i < list.Count; i++)
				{
					if (((TagInfo)list[i]).HashKey == HashKey)
					{
						list.RemoveAt(i);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>0 on success. Type IDs of the types after it move down, so all references are resolved again.</summary>
		public virtual uint RemoveDataType(string DataTypeName)
		{
			int i = DataTypes.IndexOf(DataTypeName);
			if (i < 0) return ERROR_NOT_FOUND;
			if (IsUsingDataType(DataTypeName)) return ERROR_IN_USE;
			DataTypes.RemoveAt(i);
			foreach (TagInfo tag in AllTags()) tag.Type = GetDataTypeNo(tag.TypeName);
			foreach (TagDataType dt in DataTypes)
			{
				SetBaseTypeID(dt);
				SetMemberTypeID(dt);
			}
			return 0;
		}

		/// <summary>Adds the type (or replaces one of its name when replace is set); 0 on success.</summary>
		public uint AddTagDataType(TagDataType dt, ArrayList addrInfoList, bool replace)
		{
			if (!CalcDataSize(dt) || !CalcLeafCount(dt)) return ERROR_INVALID_TYPE;
			int i = DataTypes.IndexOf(dt.Name);
			if (i >= 0 && !replace) return ERROR_EXISTS;
			if (i >= 0) DataTypes[i] = dt;
			else DataTypes.Add(dt);
			return 0;
		}

		public ArrayList GetAddressInfoList(TagDataType dt, ArrayList AddrInfoList)
		{
			return AddrInfoList == null ? new ArrayList() : new ArrayList(AddrInfoList);
		}

		public bool SetBaseTypeID(TagDataType dt)
		{
			if (!(dt.SubInfo is ArrayInfo)) return true;
			dt.SubInfo.BaseType = GetDataTypeNo(dt.SubInfo.BaseTypeName);
			return dt.SubInfo.BaseType != 0;
		}

		public bool SetMemberTypeID(TagDataType dt)
		{
			if (dt.MemberList == null) return true;
			foreach (TagInfo m in dt.MemberList)
			{
				m.Type = GetDataTypeNo(m.TypeName);
				if (m.Type == 0) return false;
			}
			return true;
		}

		/// <summary>Orders each tag list by the tags' full names.</summary>
		public void SetTagInfoName()
		{
			foreach (TagInfoList list in TagLists()) list.Sort(new FullNameOrder());
		}

		private class FullNameOrder : IComparer
		{
			public int Compare(object x, object y) { return string.CompareOrdinal(((TagInfo)x).FullName, ((TagInfo)y).FullName); }
		}
		#endregion

		#region sizes and device layout
		public virtual bool CalcDataSize(TagDataType DataType)
		{
			switch ((TagDataType.TypeID)DataType.Type)
			{
				case TagDataType.TypeID.ARRAY:
					DataType.DataSize = (uint)(SizeOf(DataType.SubInfo.BaseType) * DataType.SubInfo.GetElementCount());
					break;
				case TagDataType.TypeID.STRUCT:
					uint size = 0;
					foreach (TagInfo m in DataType.MemberList) size += SizeOf(m.Type);
					DataType.DataSize = size;
					break;
				case TagDataType.TypeID.STRING:
				case TagDataType.TypeID.WSTRING:
					break;
				case TagDataType.TypeID.TIMER:
				case TagDataType.TypeID.COUNTER:
					DataType.DataSize = 16;
					break;
				default:
					DataType.DataSize = SizeOf(DataType.Type);
					break;
			}
			return DataType.DataSize != 0;
		}

		/// <summary>Leaves are counted in double words.</summary>
		public virtual bool CalcLeafCount(TagDataType DataType)
		{
			switch ((TagDataType.TypeID)DataType.Type)
			{
				case TagDataType.TypeID.ARRAY:
					DataType.LeafCount = (uint)(LeafOf(DataType.SubInfo.BaseType) * DataType.SubInfo.GetElementCount());
					break;
				case TagDataType.TypeID.STRUCT:
					uint count = 0;
					foreach (TagInfo m in DataType.MemberList) count += LeafOf(m.Type);
					DataType.LeafCount = count;
					break;
				default:
					DataType.LeafCount = Math.Max(1, (DataType.DataSize + 31) / 32);
					break;
			}
			return true;
		}

		private uint SizeOf(uint TypeID)
		{
			if (IsBaseDataType(TypeID)) return TagDataType.GetBaseDataTypeInfo((TagDataType.TypeID)TypeID).Size;
			TagDataType dt = GetUserDefinedDataType(TypeID);
			return dt == null ? 0 : dt.DataSize;
		}

		private uint LeafOf(uint TypeID)
		{
			TagDataType dt = GetUserDefinedDataType(TypeID);
			return dt == null ? 1 : dt.LeafCount;
		}

		public decimal GetDeviceItemSetCount(TagDataType DataType)
		{
			switch ((TagDataType.TypeID)DataType.Type)
			{
				case TagDataType.TypeID.ARRAY:
					return GetDeviceItemSetCount_Array(DataType, DataType.SubInfo.GetElementCount());
				case TagDataType.TypeID.STRUCT:
					decimal count = 0;
					foreach (TagInfo m in DataType.MemberList)
					{
						TagDataType member = GetUserDefinedDataType(m.Type);
						count += member == null ? 1 : GetDeviceItemSetCount(member);
					}
					return count;
				default:
					return 1;
			}
		}

		protected virtual decimal GetDeviceItemSetCount_Array(TagDataType DataType, decimal ElementCount) { return 1; }

		protected virtual uint SetDeviceList(TagDataType DataType, TagDeviceItem DevItem, ref DeviceItemSet[] DeviceList, uint ListPos)
		{
			if (ListPos >= DeviceList.Length) return 0;
			DeviceList[ListPos] = GetDeviceItemSetByDeviceItem(DevItem, DataType.LeafCount);
			DevItem.AddressNo += DataType.LeafCount;
			return 1;
		}

		protected virtual uint SetDeviceList_Array(TagDataType DataType, TagDeviceItem DevItem, ref DeviceItemSet[] DeviceList, uint ListPos, decimal ElementCount)
		{
			return SetDeviceList(DataType, DevItem, ref DeviceList, ListPos);
		}

		public DeviceItemSet GetDeviceItemSetByDeviceItem(TagDeviceItem DevItem, uint Count)
		{
			return new DeviceItemSet { AddressNo = DevItem.AddressNo, Count = Count };
		}

		public DeviceItemSet GetDeviceItemSetByDeviceItem(TagDeviceItem DevItem, TagDataType.TypeID TypeID, bool UseUnicode)
		{
			return new DeviceItemSet { AddressNo = DevItem.AddressNo, Count = 1, TypeID = (uint)TypeID };
		}
		#endregion

		#region import
		public virtual ImportLog Import(ArrayList DataTypeList, ArrayList TagList, ArrayList ScopeList, ArrayList AddrInfoList, OverWriteMode OverWrite)
		{
			ImportLog log = new ImportLog(ImportLog.WorkKind.Import, string.Empty);
			ImportScopeInfo(log, ScopeList, ref OverWrite);
			// Types that name other types wait until those are in; each pass brings in at least one.
			ArrayList pending = new ArrayList(DataTypeList);
			bool progress = true;
			while (pending.Count > 0 && progress)
			{
				progress = false;
				foreach (TagDataType dt in pending.ToArray())
				{
					if (ContainsDataType(dt.Name) && OverWrite == OverWriteMode.Skip)
					{
						pending.Remove(dt);
						continue;
					}
					if (SetBaseTypeID(dt) && SetMemberTypeID(dt) && AddTagDataType(dt, GetAddressInfoList(dt, AddrInfoList), true) == 0)
					{
						log.AddLogWithResource(ImportLog.DataKind.DataType, LogList.LogKind.Complete, dt.Name, "XML_INFO_IMPORT_SUCCESS");
						log[ImportLog.DataKind.DataType].SuccessCount++;
						pending.Remove(dt);
						progress = true;
					}
				}
			}
			foreach (TagDataType dt in pending)
			{
				log.AddLogWithResource(ImportLog.DataKind.DataType, LogList.LogKind.Error, dt.Name, "MSG_ERROR_UNKNOWN_DATATYPE");
				log[ImportLog.DataKind.DataType].ErrorCount++;
			}
			ImportTagData(log, TagList, AddrInfoList, ref OverWrite);
			UpdateTimestamp();
			return log;
		}

		public void ImportScopeInfo(ImportLog log, ArrayList ScopeList, ref OverWriteMode OverWrite)
		{
			if (ScopeList == null) return;
			foreach (ScopeInfo scope in ScopeList)
			{
				ScopeInfo existing = FindScope(scope.Name);
				if (existing == null)
				{
					ScopeInfos.Add(Clone(scope));
				}
				else if (OverWrite != OverWriteMode.Skip)
				{
					existing.Info = scope.Info;
				}
				log[ImportLog.DataKind.PLC_SCOPE].SuccessCount++;
			}
		}

		public void ImportTagData(ImportLog log, ArrayList TagList, ArrayList AddrInfoList, ref OverWriteMode OverWrite)
		{
			if (TagList == null) return;
			foreach (TagInfo tag in TagList)
			{
				if (SearchTag(tag.FullName) != null)
				{
					if (OverWrite == OverWriteMode.Skip) continue;
					RemoveTagInfo(tag.HashKey);
				}
				uint result = SetTagInfoInformation(tag);
				if (result == 0)
				{
					ListFor(tag.Type).Add(Clone(tag));
					log.AddLogWithResource(ImportLog.DataKind.PLC_TAG, LogList.LogKind.Complete, tag.FullName, "XML_INFO_IMPORT_SUCCESS");
					log[ImportLog.DataKind.PLC_TAG].SuccessCount++;
				}
				else
				{
					log.AddLog(ImportLog.DataKind.PLC_TAG, LogList.LogKind.Error, tag.FullName, result);
					log[ImportLog.DataKind.PLC_TAG].ErrorCount++;
				}
			}
		}

		/// <summary>Resolves the tag's type, lays out its device addresses (Info1 = first address); 0 on success.</summary>
		protected virtual uint SetTagInfoInformation(TagInfo tag)
		{
			tag.Type = GetDataTypeNo(tag.TypeName);
			if (tag.Type == 0) return ERROR_UNKNOWN_TYPE;
			if (IsSuportScopeInfo && !string.IsNullOrEmpty(tag.ScopeName) && FindScope(tag.ScopeName) == null) return ERROR_UNKNOWN_SCOPE;
			TagDeviceItem item = new TagDeviceItem { AddressNo = _NextAddress };
			TagDataType dt = GetUserDefinedDataType(tag.Type);
			DeviceItemSet[] list = new DeviceItemSet[dt == null ? 1 : (int)GetDeviceItemSetCount(dt)];
			if (dt == null)
			{
				list[0] = GetDeviceItemSetByDeviceItem(item, (TagDataType.TypeID)tag.Type, _UseUnicode);
				item.AddressNo++;
			}
			else
			{
				SetDeviceList(dt, item, ref list, 0);
			}
			byte[] address = new byte[list.Length * 12];
			for (int i = 0; i < list.Length; i++)
			{
				BitConverter.GetBytes(list[i].AddressNo).CopyTo(address, i * 12);
				BitConverter.GetBytes(list[i].Count).CopyTo(address, i * 12 + 4);
				BitConverter.GetBytes(list[i].TypeID).CopyTo(address, i * 12 + 8);
			}
			if ((ulong)Size + (ulong)address.Length > MaxSize) return ERROR_SIZE_OVER;
			tag.Info1 = _NextAddress;
			_NextAddress = item.AddressNo;
			AddressInfo.Add(address);
			return 0;
		}

		private ScopeInfo FindScope(string name)
		{
			foreach (ScopeInfo s in ScopeInfos)
			{
				if (s.Name == name) return s;
			}
			return null;
		}

		private TagInfoList ListFor(uint TypeID)
		{
			if (!IsBaseDataType(TypeID)) return TagUdefType;
			switch (TagDataType.GetBaseDataTypeInfo((TagDataType.TypeID)TypeID).Size)
			{
				case 1: case 8: return Tag8BitType;
				case 16: return Tag16BitType;
				case 32: return Tag32BitType;
				default: return Tag64BitType;
			}
		}

		private TagInfoList[] TagLists() { return new TagInfoList[] { Tag8BitType, Tag16BitType, Tag32BitType, Tag64BitType, TagUdefType }; }
		#endregion

		#region clones and buffer form
		public static TagDataType Clone(TagDataType dt) { return dt.DeepClone(); }
		public static ScopeInfo Clone(ScopeInfo scope) { return scope.Clone(); }
		public static TagInfo Clone(TagInfo tag) { return tag.Clone(); }

		private void Clear()
		{
			DataTypes = new TagDataList(_UseUnicode);
			Tag8BitType = new TagInfoList(_UseUnicode);
			Tag16BitType = new TagInfoList(_UseUnicode);
			Tag32BitType = new TagInfoList(_UseUnicode);
			Tag64BitType = new TagInfoList(_UseUnicode);
			TagUdefType = new TagInfoList(_UseUnicode);
			ScopeInfos = new ScopeInfoList(_UseUnicode);
			AddressInfo = new ArrayList();
			_NextAddress = 0;
		}

		public int Save(ref byte[] data)
		{
			data = ToBytes();
			Buffer = data;
			return data.Length;
		}

		public void Load(ref byte[] data, uint size)
		{
			Clear();
			using (BinaryReader r = new BinaryReader(new MemoryStream(data, 0, (int)size)))
			{
				Name = r.ReadString();
				Model = r.ReadUInt16();
				_NextAddress = r.ReadUInt32();
				for (int n = r.ReadInt32(); n > 0; n--)
				{
					ScopeInfo s = NewScopeInfoHelper();
					s.Name = r.ReadString();
					s.Info = r.ReadUInt32();
					ScopeInfos.Add(s);
				}
				for (int n = r.ReadInt32(); n > 0; n--) DataTypes.Add(ReadType(r));
				foreach (TagInfoList list in TagLists())
				{
					for (int n = r.ReadInt32(); n > 0; n--) list.Add(ReadTag(r));
				}
				for (int n = r.ReadInt32(); n > 0; n--) AddressInfo.Add(r.ReadBytes(r.ReadInt32()));
			}
			Buffer = new byte[size];
			Array.Copy(data, Buffer, size);
		}

		private byte[] ToBytes()
		{
			MemoryStream m = new MemoryStream();
			using (BinaryWriter w = new BinaryWriter(m))
			{
				w.Write(Name ?? string.Empty);
				w.Write(Model);
				w.Write(_NextAddress);
				w.Write(ScopeInfos.Count);
				foreach (ScopeInfo s in ScopeInfos)
				{
					w.Write(s.Name ?? string.Empty);
					w.Write(s.Info);
				}
				w.Write(DataTypes.Count);
				foreach (TagDataType dt in DataTypes) WriteType(w, dt);
				foreach (TagInfoList list in TagLists())
				{
					w.Write(list.Count);
					foreach (TagInfo t in list) WriteTag(w, t);
				}
				w.Write(AddressInfo.Count);
				foreach (byte[] a in AddressInfo)
				{
					w.Write(a.Length);
					w.Write(a);
				}
			}
			return m.ToArray();
		}

		private static void WriteTag(BinaryWriter w, TagInfo t)
		{
			w.Write(t.Name ?? string.Empty);
			w.Write(t.Type);
			w.Write(t.TypeName ?? string.Empty);
			w.Write(t.ScopeName ?? string.Empty);
			w.Write(t.Info1);
		}

		private TagInfo ReadTag(BinaryReader r)
		{
			TagInfo t = NewTagInfoHelper();
			t.Name = r.ReadString();
			t.Type = r.ReadUInt32();
			t.TypeName = r.ReadString();
			t.ScopeName = r.ReadString();
			t.Info1 = r.ReadUInt32();
			return t;
		}

		private static void WriteType(BinaryWriter w, TagDataType dt)
		{
			w.Write(dt.Name ?? string.Empty);
			w.Write(dt.GetUseNameFlag());
			w.Write(dt.Type);
			w.Write(dt.DataSize);
			w.Write(dt.LeafCount);
			ArrayInfo a = dt.SubInfo as ArrayInfo;
			w.Write(a != null ? 1 : dt.MemberList != null ? 2 : 0);
			if (a != null)
			{
				w.Write(a.BaseType);
				w.Write(a.BaseTypeName ?? string.Empty);
				w.Write(a.DimensionList.Count);
				foreach (ArrayInfo.DimensionInfo d in a.DimensionList)
				{
					w.Write(d.LowerBound);
					w.Write(d.UpperBound);
				}
			}
			else if (dt.MemberList != null)
			{
				w.Write(dt.MemberList.Count);
				foreach (TagInfo m in dt.MemberList) WriteTag(w, m);
			}
		}

		private TagDataType ReadType(BinaryReader r)
		{
			TagDataType dt = NewTagDataTypeHelper();
			dt.Name = r.ReadString();
			if (r.ReadBoolean()) dt.SetUseNameFlag();
			dt.Type = r.ReadUInt32();
			dt.DataSize = r.ReadUInt32();
			dt.LeafCount = r.ReadUInt32();
			int kind = r.ReadInt32();
			if (kind == 1)
			{
				ArrayInfo a = new ArrayInfo();
				a.BaseType = r.ReadUInt32();
				a.BaseTypeName = r.ReadString();
				for (int n = r.ReadInt32(); n > 0; n--) a.DimensionList.Add(new ArrayInfo.DimensionInfo { LowerBound = r.ReadInt32(), UpperBound = r.ReadInt32() });
				dt.SubInfo = a;
			}
			else if (kind == 2)
			{
				dt.SubInfo = dt.CreateSubInfo(TagDataType.TypeID.STRUCT);
				for (int n = r.ReadInt32(); n > 0; n--) dt.MemberList.Add(ReadTag(r));
			}
			return dt;
		}
		#endregion
	}
}
