/*
 * Names a nested tag data type by the base data type name of the id resolved from the node's type
 * node.
 */
using static Melrelio.AGLink.AGL4;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_PLCTag : AGL4_NestedDataType
    {
	    public override string DataTypeName
	    {
		    get { return S7_TagDataType.GetBaseDataTypeName(this.TagDataTypeID); }
	    }

	    public AGL4_DataType_PLCTag(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
	    }
    }
}
