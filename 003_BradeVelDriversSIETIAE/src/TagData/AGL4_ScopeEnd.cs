/*
 * Node that ends a scope. AnalyzeNode analyzes every child first, then creates a scope from this
 * node's FullPath.
 */
using System;
using static Melrelio.AGLink.AGL4;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class AGL4_ScopeEnd : AGL4_Branch
    {
	    public AGL4_ScopeEnd(
		    IntPtr nodeHandle,
		    AGL4_Branch parent,
		    AGL4_Root root,
		    Melrelio.AGLink.AGL4.SystemType systemType)
		    : base(nodeHandle, parent, root, systemType)
	    {
	    }

	    public override void AnalyzeNode()
	    {
		    // Analize symbols
		    foreach(AGL4_Branch node in this)
		    {
			    node.AnalyzeNode();
		    }

		    // Create scope
		    CreateScope(FullPath);
	    }
    }
}
