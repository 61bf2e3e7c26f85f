using static Melrelio.AGLink.AGL4;
using System;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    /// <summary>
    /// Folder node; the controller analyzes these before its other children.
    /// </summary>
    public class AGL4_UDT_Group : AGL4_Branch
    {
        public AGL4_UDT_Group(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
	    }
    }
}
