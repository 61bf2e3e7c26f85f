/*
 * Checks scope names with the shared name check in S7_TagDataType, passing '$' as the extra
 * allowed character.
 */
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	public class S7_TIA_ScopeInfo: ScopeInfo
	{
		public S7_TIA_ScopeInfo(bool UseUnicode): base(UseUnicode)
		{
		}

		public override bool IsValidName(string strName, int MaxNameLength)
		{
			if (S7_TagDataType.IsValidName_BasicCheck(strName, MaxNameLength, IsUseUnicodeString, "$"))
			{
				return true;
			}
			return false;
		}
	}
}
