using System.Collections;
using System.Globalization;

namespace BradeVel.Drivers.SIE_TIAE
{
    /// <summary>
    /// The series information of this driver (TIA projects of S7 PLCs), handed to its tag data, tag files and
    /// import. One instance serves all.
    /// </summary>
    public class S7Series : ISeriesInformation
    {
        public static readonly S7Series Instance = new S7Series();

        private ushort _Model;

        public ISeriesInformation SetModel(ushort usModel)
        {
            _Model = usModel;
            return this;
        }

        public bool GetModelFromString(string SeriesName, out ushort usModel)
        {
            return ushort.TryParse(SeriesName, out usModel);
        }

        public ushort GetModel()
        {
            return _Model;
        }

        /// <summary>TIA projects are imported for every model.</summary>
        public bool ImportUnsupported(ushort usModel)
        {
            return false;
        }

        public bool IsS7_200 { get { return false; } }

        public bool German { get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de"; } }

        /// <summary>Symbolic tags have no device areas, so there are no device names.</summary>
        public bool GetDeviceInfo(BradeVel.BaseClasses.EditDriver.TagData.TagDataType.TypeGroup Group, Hashtable DevTable, out string[] aDeviceNames)
        {
            aDeviceNames = new string[0];
            return false;
        }
    }
}
