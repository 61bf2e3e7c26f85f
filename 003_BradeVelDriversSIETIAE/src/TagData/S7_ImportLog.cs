/*
 * Writes a meta tag declaring UTF-8 into the HTML import log before the base class writes the log
 * itself.
 */
using BradeVel.BaseClasses.EditDriver.TagData;
using System.IO;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	internal class S7_ImportLog : ImportLog
	{
		protected override uint OutputLog(StreamWriter htmlWriter)
		{
			htmlWriter.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />");
			return base.OutputLog(htmlWriter);
		}

		public S7_ImportLog()
		{
		}

		public S7_ImportLog(WorkKind Kind, string Path)
			: base(Kind, Path)
		{
		}
	}
}
