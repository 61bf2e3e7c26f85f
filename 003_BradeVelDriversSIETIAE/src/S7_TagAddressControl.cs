using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.SIE_TIAE
{
    /// <summary>
    /// The address page of a device or structure that DriverProperty.NewGUI builds for tag models.
    /// </summary>
    public class S7_TagAddressControl : DriverControl
    {
        private uint _DriverID;

        public S7_TagAddressControl(uint DriverID)
        {
            _DriverID = DriverID;
        }
    }
}
