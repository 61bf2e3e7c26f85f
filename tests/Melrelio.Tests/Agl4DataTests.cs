/*
 * Tests data access through the driver against test devices. Blocking reads and writes cover data
 * blocks, flags and mixed word lists, plus byte-level value helpers. Asynchronous jobs start with
 * timeout 0 and end through WaitForJob, GetJobResult, optimized and cyclic reads, or a callback
 * consumer. Prepared writes, per-entry results of mixed reads and the parameter errors of null
 * buffers are checked as well. Word builds a one-word DATA_RW40 entry that serves as write source
 * or read target.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Melrelio.AGLink;
using Xunit;

namespace Melrelio.Tests
{
    public class Agl4DataTests
    {
        static AGL4.DATA_RW40 Word(int db, int offset, ushort value) =>
            new AGL4.DATA_RW40 { OpArea = AGL4.AREA_DATA, OpType = AGL4.TYP_WORD, OpAnz = 1, DBNr = (ushort)db, Offset = (ushort)offset, W = new[] { value } };

        [Fact]
        public void BlockingReadsGiveBackWhatWasWritten()
        {
            int conn = Agl4TestPlc.Connect(30);
            Assert.Equal(0, AGL4.WriteDataBytes(conn, 5, 0, 4, new byte[] { 1, 2, 3, 4 }, Agl4TestPlc.Wait));
            var buff = new byte[4];
            Assert.Equal(0, AGL4.ReadDataBytes(conn, 5, 0, 4, buff, Agl4TestPlc.Wait));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, buff);

            Assert.Equal(0, AGL4.WriteFlagBytes(conn, 10, 2, new byte[] { 0xAA, 0x55 }, Agl4TestPlc.Wait));
            var flags = new byte[2];
            Assert.Equal(0, AGL4.ReadFlagBytes(conn, 10, 2, flags, Agl4TestPlc.Wait));
            Assert.Equal(new byte[] { 0xAA, 0x55 }, flags);

            var w = new[] { Word(5, 2, 0x1234) };
            Assert.Equal(0, AGL4.WriteMix(conn, w, 1, Agl4TestPlc.Wait));
            var r = new[] { Word(5, 0, 0), Word(5, 2, 0) };
            Assert.Equal(0, AGL4.ReadMix(conn, r, 2, Agl4TestPlc.Wait));
            // Bytes 1 and 2 at offsets 0 and 1 read as 0x0102, so these offsets count bytes and a
            // word is high byte first; offset 2 holds 0x1234, which WriteMix wrote over bytes 3
            // and 4.
            Assert.Equal(0x0102, r[0].W[0]);
            Assert.Equal(0x1234, r[1].W[0]);

            var real = new byte[4];
            // The ref to the first element lets WriteReal fill four bytes from there; they go to
            // DB 6 and come back unchanged.
            AGL4.WriteReal(ref real[0], 2.5f);
            Assert.Equal(0, AGL4.WriteDataBytes(conn, 6, 0, 4, real, Agl4TestPlc.Wait));
            var back = new byte[4];
            AGL4.ReadDataBytes(conn, 6, 0, 4, back, Agl4TestPlc.Wait);
            Assert.Equal(2.5f, AGL4.ReadReal(ref back[0]));
            AGL4.WriteInt16(ref back[0], -2);
            // -2 is stored high byte first as 0xFF, 0xFE.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { back[0], back[1] });
        }

        [Fact]
        public void AsynchronousJobsCompleteOnAnotherThread()
        {
            const int dev = 31;
            int conn = Agl4TestPlc.Connect(dev);
            AGL4.WriteDataBytes(conn, 7, 0, 2, new byte[] { 9, 8 }, Agl4TestPlc.Wait);

            // Timeout 0: the call returns a job number, WaitForJob/GetJobResult report its end.
            var buff = new byte[2];
            // With timeout 0 the return value is a positive job number, and buff is checked only
            // after the job has ended.
            int job = AGL4.ReadDataBytes(conn, 7, 0, 2, buff, 0);
            Assert.True(job > 0);
            // WaitForJob and GetJobResult take the device number, not the connection.
            Assert.Equal(0, AGL4.WaitForJob(dev, job));
            var result = new AGL4.RESULT40();
            Assert.Equal(0, AGL4.GetJobResult(dev, job, ref result));
            Assert.Equal(AGL4.FINISHED, result.State);
            Assert.Equal(new byte[] { 9, 8 }, buff);

            // The same job method, queued: the out value is not set by the call, it comes with the job.
            int stateJob = AGL4.ReadOpState(conn, out int state, 0);
            Assert.True(stateJob > 0);
            Assert.Equal(0, state);
            // Only the blocking call fills state, here with OPSTATE_RUN.
            Assert.Equal(0, AGL4.ReadOpState(conn, out state, Agl4TestPlc.Wait));
            Assert.Equal(AGL4.OPSTATE_RUN, state);

            // Optimized job: prepared once, read again.
            IntPtr opt = IntPtr.Zero;
            var items = new[] { Word(7, 0, 0) };
            // The handle stored in opt is reused by ReadOptReadMix and passed to EndOptReadMix at
            // the end.
            Assert.Equal(0, AGL4.InitOptReadMix(conn, items, ref opt));
            Assert.Equal(0, AGL4.ReadOptReadMix(conn, opt, items, Agl4TestPlc.Wait));
            // Bytes 9 and 8 read as 0x0908.
            Assert.Equal(0x0908, items[0].W[0]);
            Assert.Equal(0, AGL4.EndOptReadMix(opt));

            // Cyclic read: each GetCyclicRead reads the items again.
            var cyc = new[] { Word(7, 0, 0) };
            Assert.Equal(0, AGL4.InitCyclicRead(conn, 100, true, ref cyc, out int handle, Agl4TestPlc.Wait));
            AGL4.WriteDataBytes(conn, 7, 0, 2, new byte[] { 1, 1 }, Agl4TestPlc.Wait);
            Assert.Equal(0, AGL4.GetCyclicRead(conn, ref cyc, handle, Agl4TestPlc.Wait));
            // 0x0101 comes from the bytes written after InitCyclicRead, not from the 0x0908 there
            // at setup.
            Assert.Equal(0x0101, cyc[0].W[0]);
        }

        [Fact]
        public void RefusedOptimizedWriteLeavesThePlcUnwritten()
        {
            int conn = Agl4TestPlc.Connect(34);
            AGL4.WriteMix(conn, new[] { Word(11, 0, 1) }, 1, Agl4TestPlc.Wait);
            IntPtr opt = IntPtr.Zero;
            Assert.Equal(0, AGL4.InitOptWriteMix(conn, new[] { Word(11, 0, 2) }, ref opt));
            // opt was prepared for one entry; two entries give AGL40_PARAMETER_ERROR, and DB 11
            // still reads 1, so not even the matching first entry was written.
            Assert.Equal(AGL4.AGL40_PARAMETER_ERROR, AGL4.WriteOptWriteMix(conn, opt, new[] { Word(11, 0, 2), Word(11, 2, 3) }, Agl4TestPlc.Wait));
            var r = new[] { Word(11, 0, 0) };
            Assert.Equal(0, AGL4.ReadMix(conn, r, 1, Agl4TestPlc.Wait));
            Assert.Equal(1, r[0].W[0]);
            AGL4.EndOptWriteMix(opt);
        }

        [Fact]
        public void PreparedWritesSendTheValuesTheCallerHoldsNow()
        {
            int conn = Agl4TestPlc.Connect(35);
            var items = new[] { Word(12, 0, 1) };
            IntPtr opt = IntPtr.Zero;
            Assert.Equal(0, AGL4.InitOptWriteMix(conn, items, ref opt));
            // The write sends the values the array holds at call time: 2, not the 1 present when
            // opt was prepared.
            items[0].W[0] = 2;
            Assert.Equal(0, AGL4.WriteOptWriteMix(conn, opt, items, Agl4TestPlc.Wait));
            AGL4.EndOptWriteMix(opt);
            var r = new[] { Word(12, 0, 0) };
            AGL4.ReadMix(conn, r, 1, Agl4TestPlc.Wait);
            Assert.Equal(2, r[0].W[0]);

            // The Ex variant works the same way with its own prepare, write and end calls, here
            // sending 3.
            Assert.Equal(0, AGL4.InitOptWriteMixEx(conn, items, ref opt));
            items[0].W[0] = 3;
            Assert.Equal(0, AGL4.WriteOptWriteMixEx(conn, opt, items, Agl4TestPlc.Wait));
            Assert.Equal(0, AGL4.EndOptWriteMixEx(opt));
            AGL4.ReadMix(conn, r, 1, Agl4TestPlc.Wait);
            Assert.Equal(3, r[0].W[0]);
        }

        /// <summary>The callback registered in NOTIFICATION.CB reaches the consumer, which copies the mixed read back.</summary>
        class Consumer : IDataConsumer
        {
            public AGL4.DATA_RW40[] Items;
            public AGL4.RESULT40 Result;
            public int JobNr;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public int ConnNr { get; set; }
            public string Name => "test";
            public void NCKMessageReceived(AGL4.PROGRESS progress) { }
            public void PLCMessageReceived(AGL4.RESULT40 result, int jobNr)
            {
                Result = result;
                JobNr = jobNr;
                // result.UserVal finds the job's memory object; its Data holds a GCHandle to the
                // raw entries, an int and a TypeCode array, which ToManagedDataRWField uses to
                // copy the values into Items before FreeMemory gets the same UserVal.
                MemoryObject mo = MemoryManager.GetJob(result.UserVal);
                var data = (object[])mo.Data;
                var raw = (AGL4.DATA_RW40_[])((GCHandle)data[0]).Target;
                Converter.ToManagedDataRWField(Items, raw, false, (int)data[1], (TypeCode[])data[2]);
                MemoryManager.FreeMemory(result.UserVal);
                // Wakes the test thread waiting on Done.
                Done.Set();
            }
        }

        [Fact]
        public void AsynchronousMixedReadArrivesThroughTheCallback()
        {
            int conn = Agl4TestPlc.Connect(32);
            AGL4.WriteMix(conn, new[] { Word(8, 0, 0x4711) }, 1, Agl4TestPlc.Wait);
            var old = SynchronizationContext.Current;
            // The receiver is initialized while no synchronization context is current; the old one
            // is restored right after.
            SynchronizationContext.SetSynchronizationContext(null);
            var consumer = new Consumer { ConnNr = conn, Items = new[] { Word(8, 0, 0) } };
            var receiver = new CallbackMessageReceiver();
            receiver.Initialize(consumer);
            SynchronizationContext.SetSynchronizationContext(old);
            var notification = receiver.CreatePLCNotification();
            // Ties the receiver's notification to conn, so the end of a job queued there reaches
            // the consumer.
            Assert.Equal(0, AGL4.SetConnNotification(conn, ref notification));

            int job = AGL4.ReadMix(conn, consumer.Items, 1, 0);
            Assert.True(job > 0);
            // Waits at most 5 seconds for the callback, which must bring the same job number and
            // the value 0x4711.
            Assert.True(consumer.Done.WaitOne(5000));
            Assert.Equal(job, consumer.JobNr);
            Assert.Equal(AGL4.FINISHED, consumer.Result.State);
            Assert.Equal(0x4711, consumer.Items[0].W[0]);
            receiver.Dispose();
        }

        [Fact]
        public void MixedReadGivesEachEntryItsOwnResult()
        {
            int conn = Agl4TestPlc.Connect(33);
            AGL4.WriteMix(conn, new[] { Word(9, 0, 7) }, 1, Agl4TestPlc.Wait);
            var items = new[] { Word(9, 0, 0), Word(99, 0, 5) };
            // The call as a whole returns 0 while each entry keeps its own code: 0 for DB 9,
            // AGL40_INVALID_BLOCK_NUMBER for DB 99.
            Assert.Equal(0, AGL4.ReadMix(conn, items, 2, Agl4TestPlc.Wait));
            Assert.Equal(0, items[0].Result);
            Assert.Equal(7, items[0].W[0]);
            Assert.Equal(AGL4.AGL40_INVALID_BLOCK_NUMBER, items[1].Result);
            // A null byte buffer or a null entry array is refused with AGL40_PARAMETER_ERROR.
            Assert.Equal(AGL4.AGL40_PARAMETER_ERROR, AGL4.ReadDataBytes(conn, 9, 0, 2, null, Agl4TestPlc.Wait));
            Assert.Equal(AGL4.AGL40_PARAMETER_ERROR, AGL4.ReadMix(conn, null, 1, Agl4TestPlc.Wait));
        }
    }
}
