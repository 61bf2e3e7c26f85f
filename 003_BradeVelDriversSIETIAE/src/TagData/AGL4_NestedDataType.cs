/*
 * Abstract base for data types resolved from the node's type node rather than the node itself. The
 * constructor reads that type node's system and value types. TagDataTypeID prefers the system type
 * and falls back to the value type.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;
using static BradeVel.BaseClasses.EditDriver.TagData.TagDataType;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public abstract class AGL4_NestedDataType : AGL4_DataType
    {
	    protected SystemType baseSystemType;
	    protected Melrelio.AGLink.AGL4.ValueType baseValueType;

	    public override TypeID TagDataTypeID
	    {
		    get
		    {
			    TypeID tagType = TypeID.Invalid;

			    // Same resolution order as AGL4_DataType.TagDataTypeID, but using the type node's
			    // values.
			    tagType = AGL4_Branch.ConvertS7TypeToTagType(baseSystemType);
			    if(tagType == TypeID.Invalid)
			    {
				    tagType = AGL4_Branch.GetTagTypeFromValueType(baseValueType);
			    }

			    return tagType;
		    }
	    }

	    public AGL4_NestedDataType(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
		    IntPtr nodeType = System.IntPtr.Zero;

		    // SystemType
		    Symbolic_GetType(nodeHandle, ref nodeType);
		    Symbolic_GetSystemType(nodeType, ref baseSystemType);
		    Symbolic_GetValueType(nodeType, ref baseValueType);
	    }
    }
}
