/*
 * Data type for extended base types. TagDataTypeID always returns Invalid. The name comes from the
 * system type: LDT, LTOD or LTIME. CreateTagDataType asks the owner to create a structure with
 * that name.
 */
using static Melrelio.AGLink.AGL4;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_ExtBase : AGL4_DataType
    {
	    public AGL4_DataType_ExtBase(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
	    }

	    public override TagDataType.TypeID TagDataTypeID
	    {
		    get
		    {
			    return TagDataType.TypeID.Invalid;
		    }
	    }

	    public override TagDataType CreateTagDataType()
	    {
		    return owner.CreateStructure(DataTypeName);
	    }

	    public override string DataTypeName
	    {
		    get
		    {
                switch(systemType)
                {
                    case SystemType.S7_LDT: return "LDT";
                    case SystemType.S7_LTOD: return "LTOD";
                    case SystemType.S7_LTime: return "LTIME";

                    // Any other system type gives an empty name, which is passed on unchanged to
                    // CreateStructure.
                    default: return string.Empty;

                }
            }
	    }
    }
}
