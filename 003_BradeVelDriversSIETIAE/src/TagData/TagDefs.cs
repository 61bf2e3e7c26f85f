namespace BradeVel.Drivers.SIE_TIAE.TagData
{
    public class TagDefs
    {
        /// <summary>The namespace of the tag data classes, the base name of their string table TagDataString.</summary>
        public const string S7_TAG_FILE_NAME_SPACE = "BradeVel.Drivers.SIE_TIAE.TagData";
    }
}
