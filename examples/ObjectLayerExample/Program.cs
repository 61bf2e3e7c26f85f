/*
 * Drives one PLC connection through the object layer: device, PLC number, timeout and event
 * handlers are set before Connect, then DB 10 bytes 0 to 3 are written and read back. The read's
 * data is printed by its completion event, which sets a flag that Main waits on. Exit code 1 means
 * no connection, 2 no read result, 0 success.
 */
using System;
using System.Threading;
using Melrelio.AGLink;

namespace ObjectLayerExample
{
    /// <summary>
    /// Connects to PLC 2 on device 0 through an IAGLink4, writes DB 10, reads it back with an
    /// asynchronous job and prints each event as it arrives.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            using (IAGLink4 plc = AGLinkFactory.CreateAGLink4())
            {
                // Set only by the read completion handler; Main blocks on it after posting the
                // read.
                var readDone = new ManualResetEventSlim();
                plc.DevNr = 0;
                plc.PlcNr = 2;
                plc.Timeout = 3000;
                plc.OnConnected += s => Console.WriteLine("OnConnected: connection {0}", s.ConnNr);
                plc.OnDisconnected += s => Console.WriteLine("OnDisconnected");
                plc.OnConnectionErrorOccured += (s, e) => Console.WriteLine("OnConnectionErrorOccured: {0}", e.ErrorText);
                plc.OnReadDataBytesCompleted += e =>
                {
                    Console.WriteLine("OnReadDataBytesCompleted: job {0}, result {1}, data {2}", e.JobNr, e.Result, BitConverter.ToString(e.EventData.Data));
                    readDone.Set();
                };

                if (!plc.Connect())
                    return 1;
                byte[] data = { 0xCA, 0xFE, 0x00, 0x2A };
                Console.WriteLine("WriteDataBytes DB10.DBB0..3: {0}", plc.WriteDataBytes(10, 0, data.Length, data));
                int jobNr = plc.ReadDataBytes(10, 0, data.Length, new byte[data.Length], -1);
                Console.WriteLine("ReadDataBytes posted as job {0}", jobNr);
                // A negative job number, or no completion event within 5000 ms, counts as failure;
                // these early returns skip Disconnect, while the using block still disposes plc.
                if (jobNr < 0 || !readDone.Wait(5000))
                    return 2;
                plc.Disconnect();
            }
            return 0;
        }
    }
}
