/*
 * Keeps scopes in two lists sorted by name, one for valid scopes and one for scopes marked as
 * errors, on top of the lists held by AnalyzeList. GetAnalyzeData returns the base lists but
 * replaces the third list with the valid scopes.
 */
using System.Collections;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	public class AnalyzeListWithScope: AnalyzeList
	{
		private SortedList _ScopeList = new SortedList();

		private SortedList _ErrorScopeList = new SortedList();

		public void AddScope(BradeVel.BaseClasses.EditDriver.TagData.ScopeInfo scopeInfo)
		{
			// SortedList.Add throws if a scope with the same name is already stored. ContainsScope
			// checks by name only.
			_ScopeList.Add(scopeInfo.Name, scopeInfo);
		}

		public void AddErrorScope(BradeVel.BaseClasses.EditDriver.TagData.ScopeInfo scopeInfo)
		{
			_ErrorScopeList.Add(scopeInfo.Name, scopeInfo);
		}

		public bool ContainsScope(BradeVel.BaseClasses.EditDriver.TagData.ScopeInfo scopeInfo)
		{
			return _ScopeList.ContainsKey(scopeInfo.Name);
		}

		public bool ContainsErrorScope(BradeVel.BaseClasses.EditDriver.TagData.ScopeInfo scopeInfo)
		{
			return _ErrorScopeList.ContainsKey(scopeInfo.Name);
		}

		public override void GetAnalyzeData(out ArrayList DataTypeList, out ArrayList TagList, out ArrayList scopeInfo)
		{
			base.GetAnalyzeData(out DataTypeList, out TagList, out scopeInfo);
			// The base's third list is discarded, and the scopes are returned in name order.
			scopeInfo = new ArrayList(_ScopeList.Values);
		}
	}
}
