/*
 * Structure type for PLC tag nodes. The name is read at construction, and CreateTagDataType asks
 * the owner to create a structure with that name.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_PLCTagStruct : AGL4_DataType_PLCTag
    {
	    private string structureName;

	    public override string DataTypeName
	    {
		    get { return structureName; }
	    }

	    public override TagDataType CreateTagDataType()
	    {
		    return owner.CreateStructure(structureName);
	    }

	    public AGL4_DataType_PLCTagStruct(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
		    IntPtr type = System.IntPtr.Zero;

		    // Two type levels are followed from the node before reading the name; type is reused
		    // for both steps.
		    Symbolic_GetType(nodeHandle, ref type);
		    Symbolic_GetType(type, ref type);
		    Symbolic_GetName(type, ref structureName);
	    }
    }
}
