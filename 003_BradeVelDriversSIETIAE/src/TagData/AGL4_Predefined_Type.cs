/*
 * UDT instance that builds its subtree and data types during construction. After the base
 * constructor, it scans all descendants through root.Create_AGL4_Branch and then runs
 * AnalyzeDataTypes. SetAGLInstances resets the tag name error to OK after the base runs.
 */
using System;
using static Melrelio.AGLink.AGL4;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_Predefined_Type : AGL4_UDT_Instance
    {
	    public AGL4_Predefined_Type(IntPtr nodeHandle, AGL4_Branch parent, AGL4_Root root, Melrelio.AGLink.AGL4.SystemType systemType) : base(nodeHandle, parent, root, systemType)
	    {
		    // ScanDescendants
		    ScanDescendants(this);

		    // AnalyzeDataTypes
		    AnalyzeDataTypes();
	    }

	    /// <summary>
	    /// Each valid child is added before its own children are scanned. A child with a nonzero
	    /// error or null node is skipped with its subtree.
	    /// </summary>
	    private void ScanDescendants(AGL4_Branch parent)
	    {
		    int childs = 0;
		    Symbolic_GetChildCount(parent.NodeHandle, ref childs);

		    for (int index = 0; index < childs; index++)
		    {
			    IntPtr ptr = System.IntPtr.Zero;
			    Symbolic_GetChild(parent.NodeHandle, index, ref ptr);

			    int errorCode = 0;
			    AGL4_Branch node = root.Create_AGL4_Branch(ptr, parent, out errorCode);

			    if (errorCode == 0 && node != null)
			    {
				    // add to parent
				    parent.Add(node);

				    ScanDescendants(node);
			    }
		    }
	    }

	    protected override void SetAGLInstances()
	    {
		    base.SetAGLInstances();

		    // Overrides whatever name error the base set.
		    tagname_Error = NAME_ERROR.OK;
	    }
    }
}
