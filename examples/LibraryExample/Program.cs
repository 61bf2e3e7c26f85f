using System;
using Melrelio.AGLink;

namespace LibraryExample
{
    /// <summary>
    /// A caller of the static AGL4 API: device parameters for a TCP/IP PLC, connect, write a data
    /// block and read it back, read the operating state, stop and start the PLC, disconnect; and a
    /// call that fails, with its error text.
    /// </summary>
    internal static class Program
    {
        const int DevNr = 0;
        const int PlcNr = 2;
        const int Timeout = 5000;

        static int Check(string what, int result)
        {
            // 0: the driver has no text for the code.
            if (AGL4.GetErrorMsg(result, out string text) == 0)
                text = string.Format("code {0:X8}", result);
            Console.WriteLine("{0,-28} {1,9}  {2}", what, result, text);
            return result;
        }

        static string OpState(int state) =>
            state == AGL4.OPSTATE_RUN ? "RUN" : state == AGL4.OPSTATE_STOP ? "STOP" : state.ToString();

        static int Main()
        {
            AGL4.GetVersion(out int major, out int minor);
            Console.WriteLine("AGLink {0}.{1}", major, minor);

            var paras = new AGL4.S7tcpip();
            paras.Conn[PlcNr].Address = "127.0.0.1";
            paras.Conn[PlcNr].PlcNr = PlcNr;
            paras.Conn[PlcNr].TimeOut = Timeout;
            Check("SetParas S7tcpip", AGL4.SetParas(DevNr, AGL4.TYPE_S7_TCPIP, paras));
            Check("SetDevType", AGL4.SetDevType(DevNr, AGL4.TYPE_S7_TCPIP));

            Check("OpenDevice", AGL4.OpenDevice(DevNr));
            Check("DialUp", AGL4.DialUp(DevNr, Timeout));
            Check("InitAdapter", AGL4.InitAdapter(DevNr, Timeout));
            if (Check("PLCConnect", AGL4.PLCConnect(DevNr, PlcNr, out int connNr, Timeout)) != 0)
                return 1;

            byte[] data = { 0x12, 0x34, 0x56, 0x78 };
            Check("WriteDataBytes DB10.DBB0", AGL4.WriteDataBytes(connNr, 10, 0, data.Length, data, Timeout));
            var back = new byte[data.Length];
            Check("ReadDataBytes DB10.DBB0", AGL4.ReadDataBytes(connNr, 10, 0, back.Length, back, Timeout));
            Console.WriteLine("  written {0}, read back {1}", BitConverter.ToString(data), BitConverter.ToString(back));

            Check("ReadOpState", AGL4.ReadOpState(connNr, out int state, Timeout));
            Console.WriteLine("  operating state {0}", OpState(state));
            Check("PLCStop", AGL4.PLCStop(connNr, Timeout));
            AGL4.ReadOpState(connNr, out state, Timeout);
            Console.WriteLine("  operating state {0}", OpState(state));
            Check("PLCStart", AGL4.PLCStart(connNr, Timeout));
            AGL4.ReadOpState(connNr, out state, Timeout);
            Console.WriteLine("  operating state {0}", OpState(state));

            // A data block that was never written does not exist in the PLC.
            int err = Check("ReadDataBytes DB99.DBB0", AGL4.ReadDataBytes(connNr, 99, 0, 2, new byte[2], Timeout));
            AGL4.GetErrorCodeName(err, out string name);
            Console.WriteLine("  failed as expected: {0}", name);

            Check("PLCDisconnect", AGL4.PLCDisconnect(connNr, Timeout));
            Check("ExitAdapter", AGL4.ExitAdapter(DevNr, Timeout));
            Check("HangUp", AGL4.HangUp(DevNr, Timeout));
            Check("CloseDevice", AGL4.CloseDevice(DevNr));
            return 0;
        }
    }
}
