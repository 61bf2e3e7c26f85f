namespace BradeVel.Drivers.SIE_TIAE
{
    /// <summary>
    /// The node page that DriverProperty.NewGUI builds for editor versions with encryption.
    /// </summary>
    public class MachineLANControlEnc : MachineLANControl
    {
        public MachineLANControlEnc(DriverProperty DrvProp, uint MyPlcCode)
            : base(DrvProp, MyPlcCode)
        {
        }
    }
}
