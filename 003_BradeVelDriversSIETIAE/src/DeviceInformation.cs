/*
 * Contract for listing device names for a tag type group, using a device table.
 */
using System.Collections;

namespace BradeVel.Drivers.SIE_TIAE
{
    public interface DeviceInformation
    {
        bool GetDeviceInfo(BradeVel.BaseClasses.EditDriver.TagData.TagDataType.TypeGroup Group, bool IsEng, Hashtable DevTable, out string[] aDeviceNames);
    }
}
