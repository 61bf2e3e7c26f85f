using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_Leaf : AGL4_Branch
    {
	    public AGL4_Leaf(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
		    // Unsupported leaves return early, leave the size flags unset and are skipped by
		    // AnalyzeDataTypes.
		    if(!CheckSupported())
		    {
			    IsUnsupportedDataType = true;
			    return;
		    }

		    switch(agl4_SystemType)
		    {
		    case SystemType.S7_Bool:
			    break;

		    // BYTE is flagged for byte handling and the kinds below for word handling, which
		    // AnaliyzeTag reports as a warning; other types leave both flags clear.
		    case SystemType.S7_Byte:
			    IsChangedToByte = true;
			    break;

		    case SystemType.S7_Int:
		    case SystemType.S7_Word:
		    case SystemType.S7_Date:
		    case SystemType.S7_Time_Of_Day:
			    IsChangedToWord = true;
			    break;
		    }
	    }

	    public override void AnalyzeDataTypes()
	    {
		    if(!IsUnsupportedDataType)
		    {
			    base.AnalyzeDataTypes();
		    }
	    }

	    public override void AnalyzeNode()
	    {
		    // The leaf's type is created before the tag, which refers to it.
		    agl_DataType.CreateTagDataType();
		    AnaliyzeTag();
	    }
    }
}
