using BradeVel.BaseClasses.EditDriver.TagData.Control;

namespace BradeVel.Drivers.SIE_TIAE.TagData.Controls
{
    /// <summary>
    /// The tag list of this driver's tag editor and import.
    /// </summary>
    public class S7_TagListViewControl : TagListViewControl
    {
    }
}
