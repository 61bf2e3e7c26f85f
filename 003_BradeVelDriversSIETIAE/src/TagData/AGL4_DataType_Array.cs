/*
 * Names an array element type from the nested type's system type. Base types use TagDataType's
 * base name; other types use S7_TagDataType's type name.
 */
using static Melrelio.AGLink.AGL4;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_Array : AGL4_NestedDataType
    {
	    public override string DataTypeName
	    {
		    get
		    {
			    TagDataType.TypeID baseType = AGL4_Branch.ConvertS7TypeToTagType(baseSystemType);

			    if(TagDataType.IsBaseDataType(baseType))
			    {
				    return TagDataType.GetBaseDataTypeName(baseType);
			    }
			    else
			    {
				    return S7_TagDataType.GetTypeName(baseType);
			    }
		    }
	    }

	    public AGL4_DataType_Array(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
	    }
    }
}
