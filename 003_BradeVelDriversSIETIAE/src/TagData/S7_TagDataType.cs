/*
 * Adds driver-specific tag data type behavior: extra base and user-defined type names, a shared
 * name check, and XML export and import. S7LREAL maps to TypeID.Double and WSTRING maps to type id
 * 27, which GetTypeInfo, Export and Import treat as a sized type with a Length element.
 * InitNewDataTypes_byCnS appends the extra names to the static name arrays of TagDataType.
 * GetSupportedBasicDataTypeIDsForEachDriver reads those arrays, so its result depends on whether
 * that call has run.
 */
using System;
using BradeVel.BaseClasses.EditDriver.Def;
using BradeVel.BaseClasses.EditDriver.TagData;
using System.Collections;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	public class S7_TagDataType : TagDataType
	{
		public new static readonly string STRUCTARRAY_PREFIX = "#";

		public static readonly string[] AdditionalBaseDataTypes_byCnS = new string[1] { "S7LREAL" };

		public static readonly string[] AdditionalUserDefinedDataTypes_byCnS = new string[1] { "WSTRING" };

		/// <summary>
		/// Positions in AdditionalUserDefinedDataTypes_byCnS.
		/// </summary>
		public enum UserDefinedType
		{
			WSTRING
		}

		public S7_TagDataType(bool UseUnicode)
			: base(UseUnicode)
		{
		}

		/// <summary>
		/// Each call appends the additional names again to the end of BaseDataTypes and
		/// UserDefinedBasementTypes. Existing entries keep their positions.
		/// </summary>
		public new static void InitNewDataTypes_byCnS()
		{
			int num = BaseDataTypes.Length;
			Array.Resize(ref BaseDataTypes, num + AdditionalBaseDataTypes_byCnS.Length);
			for (int i = 0; i < AdditionalBaseDataTypes_byCnS.Length; i++)
			{
				BaseDataTypes[num + i] = AdditionalBaseDataTypes_byCnS[i];
			}
			num = UserDefinedBasementTypes.Length;
			Array.Resize(ref UserDefinedBasementTypes, num + AdditionalUserDefinedDataTypes_byCnS.Length);
			for (int j = 0; j < AdditionalUserDefinedDataTypes_byCnS.Length; j++)
			{
				UserDefinedBasementTypes[num + j] = AdditionalUserDefinedDataTypes_byCnS[j];
			}
		}

		public new static bool IsValidName_BasicCheck(string strName, int MaxNameLength, bool IsUseUnicodeString, string additionalAllowedChars)
		{
			// Rejects null, empty or over-long names, and any name whose last character is '_'.
			if (strName == null || strName.Length <= 0 || strName.Length > MaxNameLength)
			{
				return false;
			}
			char[] array = strName.ToCharArray();
			if (array[array.Length - 1] == '_')
			{
				return false;
			}
			bool flag = true;
			string value = " $";
			char[] array2 = array;
			foreach (char c in array2)
			{
				if (flag)
				{
					flag = false;
					// Only the first character may be the '#' prefix.
					if (!char.IsLetterOrDigit(c) && c == STRUCTARRAY_PREFIX[0])
					{
						continue;
					}
				}
				// A character fails in two cases: without Unicode it is above 0x7F, or it is
				// neither letter nor digit, is at most 0xFF, and is not '_'. It still passes if it
				// is a space, '$' or listed in additionalAllowedChars. With "-" allowed, "A-B" and
				// "#AB" pass while "A.B" fails.
				if (((!IsUseUnicodeString && c > '\u007f') || (!char.IsLetterOrDigit(c) && c <= 'ÿ' && c != '_')) && value.IndexOf(c) < 0 && additionalAllowedChars.IndexOf(c) < 0)
				{
					return false;
				}
			}
			return true;
		}

		public override uint IsValid()
		{
			uint num = base.IsValid();
			if (num != 0)
			{
				return num;
			}
			return 0u;
		}

		public override uint GetMaxDataSize4String()
		{
			return 262144u;
		}

		public override bool IsValidName(string strName, int MaxNameLength)
		{
			if (IsValidName_BasicCheck(strName, MaxNameLength, IsUseUnicodeString, "-"))
			{
				return true;
			}
			return false;
		}

		protected override BaseSubDataType NewStructureInfoHelper()
		{
			return new S7_StructureInfo(IsUseUnicodeString);
		}

		protected override TagDataType NewTagDataTypeHelper()
		{
			return new S7_TagDataType(IsUseUnicodeString);
		}

		public override TAGINFO GetTypeInfo(uint BaseType)
		{
			TAGINFO result = base.GetTypeInfo(BaseType);
			// Type id 32 is reported as 27, the id that GetTypeIdFromString gives for WSTRING.
			if (result.TypeID == 32)
			{
				result.TypeID = 27u;
			}
			return result;
		}

		public override ArrayList GetSupportedBasicDataTypeIDsForEachDriver()
		{
			ArrayList arrayList = new ArrayList();
			string[] baseDataTypes = BaseDataTypes;
			// Includes any names appended by InitNewDataTypes_byCnS, each converted with BitBool
			// set to true.
			foreach (string typename in baseDataTypes)
			{
				if (IsSupportBasicDataType(typename))
				{
					TypeID item = GetBaseDataTypeID(typename, true);
					arrayList.Add(item);
				}
			}
			return arrayList;
		}

		protected override bool IsSupportBasicDataType(string typename)
		{
			// If the base does not support the name, it falls back to an exact, case-sensitive
			// match against the additional base names.
			bool num = base.IsSupportBasicDataType(typename);
			if (num)
			{
				return num;
			}
			num = false;
			string[] additionalBaseDataTypes_byCnS = AdditionalBaseDataTypes_byCnS;
			foreach (string text in additionalBaseDataTypes_byCnS)
			{
				if (text == typename)
				{
					return true;
				}
			}
			return false;
		}

		public static string GetBaseDataTypeName(TypeID type)
		{
			string baseDataTypeName = TagDataType.GetBaseDataTypeName(type);
			if (baseDataTypeName != null)
			{
				return baseDataTypeName;
			}
			// When the base has no name, only TypeID.Double falls back to the S7LREAL name.
			if (type == TypeID.Double)
			{
				return AdditionalBaseDataTypes_byCnS[0];
			}
			return null;
		}

		public override string GetTypeName()
		{
			string typeName = base.GetTypeName();
			if (typeName != null)
			{
				return typeName;
			}
			return null;
		}

		public static string GetTypeName(TypeID Type)
		{
			return TagDataType.GetTypeName(Type);
		}

		public override uint GetTypeIdFromString(string TypeName)
		{
			uint typeIdFromString = base.GetTypeIdFromString(TypeName);
			if (typeIdFromString > 0)
			{
				return typeIdFromString;
			}
			// Compares in upper case, so "wstring" also yields 27.
			if (TypeName.ToUpper() == AdditionalUserDefinedDataTypes_byCnS[0])
			{
				return 27u;
			}
			return 0u;
		}

		public override uint GetTypeIdFromOffset(uint Offset, out uint NextOffset)
		{
			uint typeIdFromOffset = base.GetTypeIdFromOffset(Offset, out NextOffset);
			if (typeIdFromOffset != 0)
			{
				return typeIdFromOffset;
			}
			return 0u;
		}

		public override bool IsAllowedType()
		{
			return base.IsAllowedType();
		}

		public override void Export(XmlTagDataWriter xmlWriter, ArrayList addrInfoList)
		{
			xmlWriter.WriteStartElement("TagDataType");
			if (GetUseNameFlag())
			{
				xmlWriter.WriteAttributeString("Name", base.Name.ToString());
			}
			xmlWriter.WriteAttributeString("Type", GetTypeName());
			ExportAdditionalAttribute(xmlWriter);
			if (SubInfo != null)
			{
				SubInfo.Export(xmlWriter, addrInfoList);
			}
			else if (Type == 27)
			{
				// Example: a DataSize of 80 is written as Length 10, and Import multiplies it back
				// by 8.
				uint num = DataSize / 8;
				xmlWriter.WriteElementString("Length", num.ToString());
			}
			xmlWriter.WriteEndElement();
		}

		public override bool Import(XmlTagDataReader xmlReader, ArrayList addrInfoList)
		{
			Hashtable attrs = new Hashtable();
			ElementList elements = new ElementList();
			uint num = 0u;
			xmlReader.ImportValue(attrs, elements, "", "TagDataType");
			// Attribute keys are looked up in upper case. A missing Name clears the name flag and
			// empties the name.
			if (!attrs.Contains("Name".ToUpper()))
			{
				ClearUseNameFlag();
				base.Name = "";
			}
			else
			{
				SetUseNameFlag();
				base.Name = attrs["Name".ToUpper()].ToString();
			}
			Type = GetTypeIdFromObject(attrs["Type".ToUpper()]);
			// An unrecognised Type gives 0, and the import fails.
			if (Type == 0)
			{
				return false;
			}
			if (!ImportAdditionalAttribute(attrs))
			{
				return false;
			}
			SubInfo = CreateSubInfo((TypeID)Type);
			if (Type == 27)
			{
				try
				{
					// A missing or non-numeric Length makes the import return false instead of
					// throwing.
					num = uint.Parse(XmlTagDataReader.GetValueFromElementData(elements["Length".ToUpper()]));
					DataSize = num * 8;
				}
				catch
				{
					return false;
				}
			}
			else if (SubInfo != null)
			{
				if (!SubInfo.Import(xmlReader, elements, addrInfoList))
				{
					return false;
				}
			}
			return true;
		}

		public static TypeID GetBaseDataTypeID(string typename, bool BitBool)
		{
			TypeID baseDataTypeID = TagDataType.GetBaseDataTypeID(typename, BitBool);
			if (baseDataTypeID == default(TypeID))
			{
				for (int i = 0; i < AdditionalBaseDataTypes_byCnS.Length; i++)
				{
					// Only the first additional name, S7LREAL, maps to TypeID.Double. A default
					// result means the name is unknown.
					if (AdditionalBaseDataTypes_byCnS[i] == typename && i == 0)
					{
						return TypeID.Double;
					}
				}
			}
			else
			{
				return baseDataTypeID;
			}
			return default(TypeID);
		}

		protected override bool IsSupportUserDefinedBasementDataType(string typename)
		{
			// Accepts a name the base knows, or one equal to an entry of the additional
			// user-defined list such as WSTRING.
			bool flag = base.IsSupportUserDefinedBasementDataType(typename);
			if (!flag)
			{
				string[] additionalUserDefinedDataTypes_byCnS = AdditionalUserDefinedDataTypes_byCnS;
				foreach (string text in additionalUserDefinedDataTypes_byCnS)
				{
					if (text == typename)
					{
						flag = true;
						break;
					}
				}
			}
			return flag;
		}
	}
}
