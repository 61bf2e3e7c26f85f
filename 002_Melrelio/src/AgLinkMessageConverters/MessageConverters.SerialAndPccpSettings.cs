/*
 * Maps connection settings between AglLinkApi info structs and their settings objects, field by
 * field. Methods that read a struct build a new settings object and turn byte-array text into
 * strings with BytesToString. Methods that take an object cast it to one expected settings type,
 * start from a default struct, copy the fields, write text into 64-byte arrays with
 * CopyStringToBytes and allocate the Reserved arrays. One PCCP device feeds two methods, one for
 * connection parameters and one for the connection type. The modem conversion hands its nested
 * project and route data to ToS7Project and ToS7Route.
 */
namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        /// <summary>
        /// Copies only the port number and timeout; every other member of the new S5AS511 keeps its
        /// initial value.
        /// </summary>
        public static AglLinkApi.S5AS511 ToPortSettings(AglLinkApi.SessionInfo info)
        {
            AglLinkApi.S5AS511 result = new AglLinkApi.S5AS511();
            result.PortNr = info.PortNr;
            result.TimeOut = info.TimeOut;
            return result;
        }

        public static AglLinkApi.SessionInfo FromPortSettings(object settings)
        {
            // The cast throws InvalidCastException when settings is not an S5AS511, so callers
            // must pass the matching type.
            AglLinkApi.S5AS511 source = (AglLinkApi.S5AS511)settings;
            AglLinkApi.SessionInfo result = default(AglLinkApi.SessionInfo);
            result.PortNr = source.PortNr;
            result.TimeOut = source.TimeOut;
            // default(SessionInfo) leaves array fields null, so each Reserved array is given its
            // length here: 8, 3 and 3 ints.
            result.Reserved1 = new int[8];
            result.Reserved2 = new int[3];
            result.Reserved3 = new int[3];
            return result;
        }

        public static AglLinkApi.S7PlcDef ToPlcDef(AglLinkApi.AddressInfo info)
        {
            AglLinkApi.S7PlcDef result = new AglLinkApi.S7PlcDef();
            result.Address = BytesToString(info.Address);
            // The numeric PlcClass is cast to PLC_Class with no range check, so a number with no
            // named member still becomes an enum value.
            result.PLCClass = (AglLinkApi.PLC_Class)info.PlcClass;
            result.PlcNr = info.PlcNr;
            result.RemoteRackNr = info.RemoteRackNr;
            result.RemoteSlotNr = info.RemoteSlotNr;
            return result;
        }

        public static AglLinkApi.AddressInfo FromPlcDef(object plcDef)
        {
            AglLinkApi.S7PlcDef source = (AglLinkApi.S7PlcDef)plcDef;
            AglLinkApi.AddressInfo result = default(AglLinkApi.AddressInfo);
            result.PlcNr = source.PlcNr;
            result.Reserved1 = new int[3];
            result.RemoteRackNr = source.RemoteRackNr;
            result.RemoteSlotNr = source.RemoteSlotNr;
            // Reverses the cast in ToPlcDef by narrowing the enum back to a byte.
            result.PlcClass = (byte)source.PLCClass;
            result.Reserved0 = 0;
            result.Reserved2 = new int[3];
            // The address string goes into a 64-byte array; ToPlcDef reads it back with
            // BytesToString.
            result.Address = CopyStringToBytes(64, source.Address);
            result.Reserved3 = new int[4];
            result.Reserved4 = new int[4];
            return result;
        }

        /// <summary>
        /// Takes the same S7PccpDevice as ToConnectionType; together the two methods produce both
        /// structs for one device.
        /// </summary>
        public static AglLinkApi.ProjectInfo ToConnectionParams(object device)
        {
            AglLinkApi.S7PccpDevice source = (AglLinkApi.S7PccpDevice)device;
            AglLinkApi.ProjectInfo result = default(AglLinkApi.ProjectInfo);
            // The connection name is written into a 64-byte array, like the PLC address in
            // FromPlcDef.
            result.ConnName = CopyStringToBytes(64, source.ConnName);
            result.TimeOut = source.TimeOut;
            result.Credits = source.Credits;
            result.CPProto = source.CPProto;
            result.MaxPDUSize = source.MaxPDUSize;
            result.Reserved = new int[2];
            return result;
        }

        public static AglLinkApi.ProjectHeader ToConnectionType(object device)
        {
            AglLinkApi.ProjectHeader result = default(AglLinkApi.ProjectHeader);
            // Only ConnTyp comes from the device; the struct keeps its default values apart from
            // the two Reserved arrays.
            result.ConnTyp = ((AglLinkApi.S7PccpDevice)device).ConnTyp;
            result.Reserved1 = new int[3];
            result.Reserved2 = new int[4];
            return result;
        }

        /// <summary>
        /// Copies the six PPI fields one to one; FromPpiSettings copies the same six fields back.
        /// </summary>
        public static AglLinkApi.S7PPI ToPpiSettings(AglLinkApi.RouteInfo info)
        {
            AglLinkApi.S7PPI result = new AglLinkApi.S7PPI();
            result.Baudrate = info.Baudrate;
            result.Flags = info.Flags;
            result.HSA = info.HSA;
            result.PGAdr = info.PGAdr;
            result.PortNr = info.PortNr;
            result.TimeOut = info.TimeOut;
            return result;
        }

        public static AglLinkApi.RouteInfo FromPpiSettings(object settings)
        {
            AglLinkApi.S7PPI source = (AglLinkApi.S7PPI)settings;
            AglLinkApi.RouteInfo result = default(AglLinkApi.RouteInfo);
            result.Baudrate = source.Baudrate;
            result.Flags = source.Flags;
            result.HSA = source.HSA;
            result.PGAdr = source.PGAdr;
            result.PortNr = source.PortNr;
            result.TimeOut = source.TimeOut;
            // Five Reserved arrays of 4, 2, 2, 3 and 2 ints are allocated so that none is left
            // null.
            result.Reserved1 = new int[4];
            result.Reserved2 = new int[2];
            result.Reserved3 = new int[2];
            result.Reserved4 = new int[3];
            result.Reserved5 = new int[2];
            return result;
        }

        public static AglLinkApi.S7ModemAt ToModemSettings(AglLinkApi.TransportInfo info)
        {
            AglLinkApi.S7ModemAt result = new AglLinkApi.S7ModemAt();
            result.AutoAnswer = info.AutoAnswer;
            result.Credits = info.Credits;
            // Each text field stored as bytes in TransportInfo becomes a string through
            // BytesToString.
            result.CallBackNo = BytesToString(info.CallBackNo);
            result.CallNoCity = BytesToString(info.CallNoCity);
            result.CallNoCountry = BytesToString(info.CallNoCountry);
            result.CallNoLocal = BytesToString(info.CallNoLocal);
            result.ConnTyp = info.ConnTyp;
            result.DataBits = info.DataBits;
            result.DialRetries = info.DialRetries;
            result.DialType = info.DialType;
            result.Flags = info.Flags;
            result.Handshake = info.Handshake;
            result.InitModem1 = BytesToString(info.InitModem1);
            result.InitModem2 = BytesToString(info.InitModem2);
            result.InitModem3 = BytesToString(info.InitModem3);
            result.InitModem4 = BytesToString(info.InitModem4);
            // The struct holds these flags as numbers, and only exactly 1 becomes true. For
            // example, 0 and 2 both give false.
            result.LocInterfaceValid = info.LocInterfaceValid == 1;
            result.LocCallParasValid = info.LocCallParasValid == 1;
            result.MaxBaud = info.MaxBaud;
            result.MinDialUpTimeOut = info.MinDialUpTimeOut;
            result.OwnNoCity = BytesToString(info.OwnNoCity);
            result.OwnNoCountry = BytesToString(info.OwnNoCountry);
            result.OwnNoLocal = BytesToString(info.OwnNoLocal);
            result.Parity = info.Parity;
            result.Password = BytesToString(info.Password);
            result.PortNr = info.PortNr;
            result.PreNoCity = BytesToString(info.PreNoCity);
            result.PreNoCountry = BytesToString(info.PreNoCountry);
            result.PreNoLocal = BytesToString(info.PreNoLocal);
            // Nested project and route data are converted by ToS7Project and ToS7Route instead of
            // being assigned directly.
            result.Proj = ToS7Project(info.Proj);
            result.RemCallParasValid = info.RemCallParasValid == 1;
            result.RetryDelay = info.RetryDelay;
            result.Route = ToS7Route(info.Route);
            result.StopBits = info.StopBits;
            result.TimeOut = info.TimeOut;
            result.UseCallBackNo = info.UseCallBackNo == 1;
            result.User = BytesToString(info.User);
            result.WaitForDialtone = info.WaitForDialtone;
            return result;
        }
    }
}
