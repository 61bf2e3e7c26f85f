/*
 * Structure node whose data type is AGL4_DataType_ExtBase, which is named LDT, LTOD or LTIME from
 * the system type. Its AnalyzeNode does nothing, so no tag is produced for it.
 */
using System;
using static Melrelio.AGLink.AGL4;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_COMPLEX_BASE : AGL4_UDT
    {
	    public AGL4_COMPLEX_BASE(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
	    }

	    protected override AGL4_DataType Create_AGL4_DataType()
	    {
            return new AGL4_DataType_ExtBase(this, agl4_SystemType);
	    }

	    public override void AnalyzeNode()
	    {
		    // Do not analyze
	    }
    }
}
