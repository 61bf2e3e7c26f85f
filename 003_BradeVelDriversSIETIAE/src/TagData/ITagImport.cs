/*
 * Read-only view of a tag import: its tag file, import log, analysis counter and scoped analysis
 * list.
 */
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public interface ITagImport
    {

        S7_TagFile TagFile
        {
            get;
        }
        ImportLog Log
        {
            get;
        }
        Counter AnalyzeCounter
        {
            get;
        }
        AnalyzeListWithScope AnalyzeList
        {
            get;
        }
    }
}
