/*
 * Makes the structure members created here S7_TagInfo objects that carry the same Unicode setting.
 */
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	public class S7_StructureInfo : StructureInfo
	{
		public S7_StructureInfo(bool UseUnicode)
			: base(UseUnicode)
		{
		}

		protected override TagInfo NewTagInfoHelper()
		{
			return new S7_TagInfo(IsUseUnicodeString);
		}
	}
}
