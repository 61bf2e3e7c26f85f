/*
 * Drives the object layer through IAGLink4, IAGLink4Tia, IRfc1006 and the NCK cyclic reader, all
 * made by AGLinkFactory and connected to the simulated PLC. Asynchronous calls return a job
 * number, and their results arrive in the matching completion event, possibly on another thread.
 * Each test therefore waits on a ManualResetEventSlim, a CountdownEvent or a SpinWait with the
 * Wait limit. The reconnect tests use a device number of -1, which fails to connect, to watch the
 * retries and their end.
 */
using System;
using System.Threading;
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    /// <summary>
    /// The object layer (job 16) as a caller uses it: objects from AGLinkFactory, connected to the
    /// driver stand-in's simulated PLC, with the results of asynchronous jobs coming as events.
    /// </summary>
    public class ObjectLayerTests
    {
        /// <summary>
        /// A limit in milliseconds for the test's own waits on events. It is above the 3000 that
        /// Create sets as the object's Timeout.
        /// </summary>
        private const int Wait = 5000;

        /// <summary>
        /// Every object made here talks to PLC number 2 on the given device with a Timeout of 3000.
        /// </summary>
        private static IAGLink4 Create(int devNr)
        {
            IAGLink4 plc = AGLinkFactory.CreateAGLink4();
            plc.DevNr = devNr;
            plc.PlcNr = 2;
            plc.Timeout = 3000;
            return plc;
        }

        [Fact]
        public void AGLink4_ConnectsReadsAsynchronouslyAndDisconnects_WithEvents()
        {
            using (IAGLink4 plc = Create(1))
            {
                var connected = new ManualResetEventSlim();
                var disconnected = new ManualResetEventSlim();
                var readDone = new ManualResetEventSlim();
                AGLinkDynamicEventArgs<DataBytes> read = null;
                plc.OnConnected += s => connected.Set();
                plc.OnDisconnected += s => disconnected.Set();
                plc.OnReadDataBytesCompleted += e => { read = e; readDone.Set(); };

                // Connect returning true does not mean OnConnected has already fired, so the test
                // waits for the event before checking Connected.
                Assert.True(plc.Connect());
                Assert.True(connected.Wait(Wait));
                Assert.True(plc.Connected);

                byte[] written = { 0x12, 0x34, 0x56, 0x78 };
                Assert.Equal(0, plc.WriteDataBytes(5, 2, written.Length, written));

                // With -1 as the last argument the test expects a job number of at least 0, with
                // the data arriving in OnReadDataBytesCompleted. A negative result is shown
                // through GetErrorMsg as the assertion message.
                int jobNr = plc.ReadDataBytes(5, 2, 4, new byte[4], -1);
                Assert.True(jobNr >= 0, plc.GetErrorMsg(jobNr));
                Assert.True(readDone.Wait(Wait));
                Assert.Equal(0, read.Result);
                // The event carries the job number of the call, the object as Sender, and the four
                // bytes written at DB 5, offset 2.
                Assert.Equal(jobNr, read.JobNr);
                Assert.Same(plc, read.Sender);
                Assert.Equal(written, read.EventData.Data);

                Assert.True(plc.Disconnect());
                Assert.True(disconnected.Wait(Wait));
                Assert.False(plc.Connected);
            }
        }

        [Fact]
        public void AGLink4_AsynchronousUReceiveRKFetchAndDriveReadMix_RaiseTheirOwnEventsWithTheData()
        {
            using (IAGLink4 plc = Create(4))
            {
                Assert.True(plc.Connect());
                // Sends one value of 2 bytes with R_ID 5. The UReceive below asks for the same
                // R_ID and gets 0x42 back.
                var usr = new AGL4.S7_USEND_URCV { R_ID = 5, AnzValues = 1 };
                usr.Val[0].DataLen = 2;
                usr.Val[0].Data[0] = 0x42;
                Assert.Equal(0, plc.USend(usr));
                Assert.Equal(0, plc.WriteDataBytes(4, 4, 2, new byte[] { 0x22, 0x33 }));
                Assert.Equal(0, plc.Drive_WriteMix(new[] { new AGL4.DATA_RW40_DRIVE { OpType = AGL4.DTYP_WORD, OpAnz = 1, Dev = 1, ParaNum = 1020, W = new ushort[] { 300 } } }, 1));

                // One count for each of the three asynchronous jobs; each handler signals once.
                var done = new CountdownEvent(3);
                AGL4.S7_USEND_URCV received = null;
                AGL4.DATA_RW40_RK[] fetched = null;
                AGL4.DATA_RW40_DRIVE[] drive = null;
                plc.OnUReceiveCompleted += e => { received = e.EventData; done.Signal(); };
                plc.OnRKFetchCompleted += e => { fetched = e.EventData; done.Signal(); };
                plc.OnDriveReadMixCompleted += e => { drive = e.EventData; done.Signal(); };

                var got = new AGL4.S7_USEND_URCV { R_ID = 5 };
                Assert.True(plc.UReceive(ref got, -1) >= 0);
                // The fetch reads one word at DB 4, Offset 2 from the RK data area. The test
                // expects it to be 0x2233, made from the bytes 0x22 and 0x33 written at byte
                // offset 4.
                Assert.True(plc.RKFetch(new[] { new AGL4.DATA_RW40_RK { OpArea = AGL4.AREA_RK_DATA, OpAnz = 1, DBNr = 4, Offset = 2, W = new ushort[1] } }, -1) >= 0);
                Assert.True(plc.Drive_ReadMix(new[] { new AGL4.DATA_RW40_DRIVE { OpType = AGL4.DTYP_WORD, OpAnz = 1, Dev = 1, ParaNum = 1020, W = new ushort[1] } }, 1, -1) >= 0);
                Assert.True(done.Wait(Wait));
                Assert.Equal(0x42, received.Val[0].Data[0]);
                Assert.Equal(0x2233, fetched[0].W[0]);
                Assert.Equal(300, drive[0].W[0]);
                plc.Disconnect();
            }
        }

        [Fact]
        public void AGLink4_FailingAsynchronousJob_RaisesItsEventWithTheError()
        {
            using (IAGLink4 plc = Create(2))
            {
                Assert.True(plc.Connect());
                var done = new ManualResetEventSlim();
                AGLinkDynamicEventArgs<DataBytes> read = null;
                plc.OnReadDataBytesCompleted += e => { read = e; done.Set(); };

                // DB 999 was never written, so the simulated PLC has no such block.
                int jobNr = plc.ReadDataBytes(999, 0, 4, new byte[4], -1);
                Assert.True(jobNr >= 0, plc.GetErrorMsg(jobNr));
                Assert.True(done.Wait(Wait));
                Assert.True(read.Result < 0);
                Assert.False(string.IsNullOrEmpty(read.ErrorMsg));
                // After a failed job, ConnErrorCode holds that job's error.
                Assert.Equal(read.Result, plc.ConnErrorCode);
                plc.Disconnect();
            }
        }

        [Fact]
        public void AGLink4_ConnectToAMissingDevice_RaisesConnectionErrors_AndReconnectsUntilAborted()
        {
            // Device -1 fails to connect, which starts the reconnect.
            using (IAGLink4 plc = Create(-1))
            {
                plc.AutoReconnect = true;
                plc.ReconnectRetries = 2;
                // Two retries, 10 apart, keep the test short. OnConnectAborted fires after the
                // retries are spent.
                plc.ReconnectTimeout = 10;
                int errors = 0;
                ConnectionEventArgs error = null;
                var aborted = new ManualResetEventSlim();
                // The handler may run on a reconnect thread, hence Interlocked. More than one
                // error means at least one retry took place after the first failed Connect.
                plc.OnConnectionErrorOccured += (s, e) => { error = e; Interlocked.Increment(ref errors); };
                plc.OnConnectAborted += (s, e) => aborted.Set();

                Assert.False(plc.Connect());
                Assert.True(error.ErrorCode < 0);
                Assert.True(aborted.Wait(Wait));
                Assert.True(errors > 1, "the failed connect was not retried");
                Assert.False(plc.Connected);
            }
        }

        [Fact]
        public void AGLink4_DisconnectWhileReconnecting_EndsTheReconnect()
        {
            using (IAGLink4 plc = Create(-1))
            {
                plc.AutoReconnect = true;
                // With -1 retries the reconnect keeps going, and the test expects only Disconnect
                // to end it, raising OnConnectAborted.
                plc.ReconnectRetries = -1;
                plc.ReconnectTimeout = 10;
                var retried = new ManualResetEventSlim();
                var aborted = new ManualResetEventSlim();
                int errors = 0;
                plc.OnConnectionErrorOccured += (s, e) => { if (Interlocked.Increment(ref errors) > 1) retried.Set(); };
                plc.OnConnectAborted += (s, e) => aborted.Set();

                Assert.False(plc.Connect());
                Assert.True(retried.Wait(Wait));
                plc.Disconnect();
                Assert.True(aborted.Wait(Wait), "the reconnect went on after Disconnect");
            }
        }

        [Fact]
        public void NCKCyclicReader_DeliversItsCycles()
        {
            using (IAGLink4 plc = Create(3))
            {
                Assert.True(plc.Connect());
                // Without an address set, the written variable and the reader's variable below
                // share the same default address. The reader therefore reads back 9, 8, 7, 6.
                var written = new[] { new AGL4.NckDataRW { Buff = new byte[] { 9, 8, 7, 6 }, BuffLen = 4 } };
                Assert.Equal(0, plc.NCK_WriteMixEx(ref written));

                // The reader runs with the connection's Timeout at -1, and 3000 is restored before
                // Disconnect.
                plc.Timeout = -1;
                var reader = AGLinkFactory.CreateNCKCyclicReader(plc);
                reader.Intervall = 50;
                reader.MaxCycles = 3;
                int cycles = 0, failed = 0;
                var done = new ManualResetEventSlim();
                reader.OnDataReceived += e =>
                {
                    // BitConverter.ToString formats the bytes as hex pairs joined by dashes. Any
                    // cycle with a non-zero Result or other data counts as failed.
                    if (e.Result != 0 || BitConverter.ToString(e.EventData.DataRW[0].Buff) != "09-08-07-06")
                        Interlocked.Increment(ref failed);
                    if (Interlocked.Increment(ref cycles) == 3)
                        done.Set();
                };
                // An error also releases the wait, so the test ends quickly, and failed then makes
                // it fail.
                reader.ErrorOccurred += (s, e) => { Interlocked.Increment(ref failed); done.Set(); };

                reader.Start(new[] { new AGL4.NckDataRW { Buff = new byte[4], BuffLen = 4 } }, false);
                Assert.True(done.Wait(Wait));
                Assert.Equal(0, failed);
                Assert.Equal(3, cycles);
                // After its last cycle the reader stops itself (on the thread of the event); the
                // connection is closed only then.
                SpinWait.SpinUntil(() => !reader.IsActive, Wait);
                plc.Timeout = 3000;
                plc.Disconnect();
            }
        }

        [Fact]
        public void NCKCyclicReader_ReportsEachStartThatTheDriverRefuses()
        {
            using (IAGLink4 plc = Create(8))
            {
                plc.Timeout = -1;
                var reader = AGLinkFactory.CreateNCKCyclicReader(plc);
                int errors = 0;
                // A plain increment is enough here, because a refused start reports its error
                // before Start returns.
                reader.ErrorOccurred += (s, e) => errors++;
                // Not connected: each start is refused at once, and the reader stays ready for the next.
                reader.Start(new[] { new AGL4.NckDataRW { Buff = new byte[4], BuffLen = 4 } }, false);
                reader.Start(new[] { new AGL4.NckDataRW { Buff = new byte[4], BuffLen = 4 } }, false);
                Assert.Equal(2, errors);
            }
        }

        [Fact]
        public void AGLink4Tia_AsynchronousOpenMessagesArriveAsTheirEvent()
        {
            using (IAGLink4Tia tia = AGLinkFactory.CreateAGLink4Tia())
            {
                tia.DevNr = 6;
                tia.PlcNr = 2;
                tia.Timeout = 3000;
                Assert.True(tia.Connect());
                // Connected may become true a little after Connect returns, so the test waits for
                // it before using ConnNr.
                SpinWait.SpinUntil(() => tia.Connected, Wait);
                // Stopping the PLC through ConnNr raises a message for the symbolic read to find;
                // the start below puts the PLC back in RUN.
                AGL4.PLCStop(tia.ConnNr, 3000);
                var done = new ManualResetEventSlim();
                AGLinkTiaDynamicEventArgs<AGL4.S7_ALARM_TIAEX[]> open = null;
                tia.OnSymbolicReadOpenMsgExCompleted += e => { open = e; done.Set(); };
                Assert.True(tia.Symbolic_ReadOpenMsgEx(10, 1033, -1) >= 0);
                Assert.True(done.Wait(Wait));
                Assert.Equal(0, open.Result);
                Assert.NotEmpty(open.EventData);
                AGL4.PLCStart(tia.ConnNr, 3000);
                Assert.True(tia.Disconnect());
            }
        }

        [Fact]
        public void Rfc1006_SentDataComesBackAsReceiveCompleted_WithConnectionEvents()
        {
            using (IRfc1006 link = AGLinkFactory.CreateRfc1006())
            {
                link.DevNr = 5;
                link.PlcNr = 1;
                link.Timeout = 3000;
                var connected = new ManualResetEventSlim();
                var received = new ManualResetEventSlim();
                byte[] data = null;
                link.OnConnected += s => connected.Set();
                link.OnReceiveCompleted += e => { data = e.EventData; received.Set(); };

                // The simulated partner returns what is sent. Receive starts a job, and the bytes
                // come in OnReceiveCompleted.
                Assert.True(link.Connect());
                Assert.True(connected.Wait(Wait));
                Assert.True(link.Send(new byte[] { 7, 8, 9 }) >= 0);
                byte[] buff = new byte[16];
                int len = 0;
                Assert.True(link.Receive(ref buff, ref len, 0) >= 0);
                Assert.True(received.Wait(Wait));
                Assert.Equal(new byte[] { 7, 8, 9 }, data);
                Assert.True(link.Disconnect());
            }
        }
    }
}
