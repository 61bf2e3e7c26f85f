/*
 * Contract for analysing a symbol table and exposing the resulting analysis list.
 */
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    internal interface IS7Symbol
    {
        AnalyzeList AnalyzeList { get; }

        int AnalyzeSymbolTable();
    }
}
