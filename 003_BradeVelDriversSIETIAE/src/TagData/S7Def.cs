/*
 * Holds shared definitions for the driver's tag data. These are numeric return codes, settings for
 * an external library, fixed symbol field lengths, and string lookup from the assembly's embedded
 * TagDataString resources. AnalyzeList keeps data types, tags and address information in three
 * parallel ArrayLists selected by ListType. Adding, searching and returning lists all go through
 * one guarded index lookup.
 */
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.ModelessDialog;
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	/// <summary>
	/// Zero means success and one means cancel. Every negative value names a distinct failure.
	/// </summary>
	public class RETURN_CODE
	{
		public const int SUCCESS = 0;

		public const int CANCEL = 1;

		public const int ERROR = -1;

		public const int DLL_NOT_FOUND = -2;

		public const int NOT_COMPILED = -3;

		public const int PROJECT_INVALID = -4;

		public const int PROJECT_UNSUPPORTED = -5;

		public const int NODE_NOTFOUND = -6;

		public const int TAGLIST_NOTFOUND = -7;
	}
	public class ExternalDLL
	{
		public const string DllName = "AGLink40";

		public const string ActivationKey = "YOUR_ACTIVATION_KEY";

		public const int SerialNo = 0;
	}
	public class AnalyzeList
	{
		/// <summary>
		/// DataCount is not a list of its own. It is the number of real lists and serves as the
		/// upper bound when indexing.
		/// </summary>
		public enum ListType
		{
			DataType,
			Tag,
			AddrInfo,
			DataCount
		}

		private ArrayList[] _DataLists;

		public AnalyzeList()
		{
			// Three matches the number of list kinds before DataCount.
			int num = 3;
			_DataLists = new ArrayList[num];
			for (int i = 0; i < num; i++)
			{
				_DataLists[i] = new ArrayList();
			}
		}

		public virtual void GetAnalyzeData(out ArrayList DataTypeList, out ArrayList TagList, out ArrayList AddrInfoList)
		{
			DataTypeList = GetArrayList(ListType.DataType);
			TagList = GetArrayList(ListType.Tag);
			AddrInfoList = GetArrayList(ListType.AddrInfo);
		}

		/// <summary>
		/// Returns the first data type whose Name matches exactly, with case counting, or null when
		/// none does.
		/// </summary>
		public TagDataType GetDataTypeByName(string DataTypeName)
		{
			TagDataType result = null;
			object obj = GetArrayList(ListType.DataType);
			if (obj is TagDataList)
			{
				return (TagDataType)(obj as TagDataList)[DataTypeName];
			}
			foreach (TagDataType item in obj as ArrayList)
			{
				if (item.Name == DataTypeName)
				{
					result = item;
					break;
				}
			}
			return result;
		}

		public int AddDataType(TagDataType type)
		{
			return AddData(ListType.DataType, type);
		}

		public int AddTag(TagInfo tag)
		{
			return AddData(ListType.Tag, tag);
		}

		public bool ContainsDataType(TagDataType type)
		{
			return GetArrayList(ListType.DataType).Contains(type);
		}

		private ArrayList GetArrayList(ListType type)
		{
			ArrayList arrayList = null;
			// An index outside 0 to DataCount-1 gives a fresh empty list instead of throwing, so
			// anything added through it is lost.
			if ((int)type >= 0 && type < ListType.DataCount)
			{
				arrayList = _DataLists[(int)type];
			}
			if (arrayList != null)
			{
				return arrayList;
			}
			return new ArrayList();
		}

		private IEnumerator GetEnumerator(ListType type)
		{
			return GetArrayList(type).GetEnumerator();
		}

		private int AddData(ListType type, object data)
		{
			return GetArrayList(type).Add(data);
		}

		public bool ContainsData(ListType type, object data)
		{
			return GetArrayList(type).Contains(data);
		}
	}
	public class S7Def
	{
		public const int AGLSYM_PROG_LEN = 128;

		public const int AGLSYM_ABSOP_LEN = 40;

		public const int AGLSYM_SYMB_LEN = 256;

		public const int AGLSYM_COMMENT_LEN = 84;

		public const int AGLSYM_DTYPE_LEN = 16;

		public static ResourceManager GetStringResource()
		{
			// A new ResourceManager is built on every call. Its base name is this namespace plus
			// ".TagDataString", looked up in the executing assembly.
			return new ResourceManager($"{typeof(S7Def).Namespace}.TagDataString", System.Reflection.Assembly.GetExecutingAssembly());
		}

		public static string GetString(string name)
		{
			// ResourceManager.GetString returns null when the key is absent.
			return GetStringResource().GetString(name);
		}
	}
}
