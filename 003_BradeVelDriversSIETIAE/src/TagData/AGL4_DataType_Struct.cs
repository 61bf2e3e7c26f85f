/*
 * Structure data type named after the node's type node. CreateTagDataType asks the owner to create
 * a structure with that name.
 */
using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_DataType_Struct : AGL4_DataType
    {
	    protected string structureName;

	    public override string DataTypeName
	    {
		    get { return structureName; }
	    }

	    public AGL4_DataType_Struct(
		    AGL4_Branch owner,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(owner, systemType)
	    {
		    IntPtr nodeType = System.IntPtr.Zero;

		    Symbolic_GetType(nodeHandle, ref nodeType);
		    Symbolic_GetName(nodeType, ref structureName);
		    // When the type node has no name, the enum name is used with the S7_ prefix removed;
		    // for example, S7_LTime becomes LTime.
		    if(structureName == null)
		    {
			    structureName = systemType.ToString();
			    if(structureName.StartsWith("S7_"))
			    {
				    structureName = structureName.Substring(3);
			    }
		    }
	    }

	    public override TagDataType CreateTagDataType()
	    {
		    return owner.CreateStructure(structureName);
	    }
    }
}
