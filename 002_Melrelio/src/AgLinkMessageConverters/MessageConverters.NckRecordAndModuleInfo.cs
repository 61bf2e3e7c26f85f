/*
 * Converts NCK data records, extended module info and LED status between managed objects and their
 * interop counterparts. ToDataRecord builds a full record whose buffer is copied into unmanaged
 * memory, while ToDataRecordCopy carries the same descriptive fields but no buffer. Module info
 * moves through fixed-size byte arrays: DecodeModuleInfo turns each array into a string with
 * DecodeString, and EncodeModuleInfo fills each array from GetNullTerminatedBytes, cut to the
 * array's size. Both module info methods use the system default encoding, so a value encoded by
 * one decodes the same way in the other. ToLedStatus copies LED entries and then calls UpdateLEDs.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AgLinkMessageConverters{

    internal abstract partial class MessageConverters{

        /// <summary>
        /// Every field is read through a cast of e, so e must be an NckDataRW or the first cast
        /// throws.
        /// </summary>
        public static AglLinkApi.NckDataRW_ ToDataRecord(object e){
            AglLinkApi.NckDataRW_ ltr = default(AglLinkApi.NckDataRW_);
            int buflen;
            ltr.DDEVarType = (int)((AglLinkApi.NckDataRW)e).DDEVarType;
            ltr.Row = ((AglLinkApi.NckDataRW)e).Row;
            ltr.Unit = ((AglLinkApi.NckDataRW)e).Unit;
            ltr.RowCount = ((AglLinkApi.NckDataRW)e).RowCount;
            // The int to byte casts keep only the low eight bits in an unchecked context, so an
            // Area of 300 becomes 44.
            ltr.Area = (byte)(int)((AglLinkApi.NckDataRW)e).Area;
            ltr.Block = (byte)(int)((AglLinkApi.NckDataRW)e).Block;
            buflen = ((AglLinkApi.NckDataRW)e).Buff.Length;
            ltr.Result = ((AglLinkApi.NckDataRW)e).Result;
            ltr.BuffLen = ((AglLinkApi.NckDataRW)e).BuffLen;
            ltr.Column = ((AglLinkApi.NckDataRW)e).Column;
            ltr.MDBVarType = (int)((AglLinkApi.NckDataRW)e).MDBVarType;
            // Unmanaged memory sized by Buff.Length is allocated here and owned by the returned
            // record, so the caller must release Buff with Marshal.FreeHGlobal. BuffLen is
            // passed through as given and does not size this allocation.
            ltr.Buff = System.Runtime.InteropServices.Marshal.AllocHGlobal(buflen);
            // Marshal.Copy writes the whole managed buffer, buflen bytes, into the new block,
            // which is exactly that size.
            System.Runtime.InteropServices.Marshal.Copy(((AglLinkApi.NckDataRW)e).Buff, 0, ltr.Buff, ((AglLinkApi.NckDataRW)e).Buff.Length);

            return ltr;
        }

        /// <summary>
        /// Copies the same descriptive fields as ToDataRecord but gives the record no buffer, so
        /// there is no unmanaged memory to free.
        /// </summary>
        public static AglLinkApi.NckDataRW_ ToDataRecordCopy(object e){
            AglLinkApi.NckDataRW_ record = new AglLinkApi.NckDataRW_();

            record.RowCount = ((AglLinkApi.NckDataRW)e).RowCount;
            record.Area = (byte)(int)((AglLinkApi.NckDataRW)e).Area;
            record.Block = (byte)(int)((AglLinkApi.NckDataRW)e).Block;
            // A zero pointer with BuffLen 0 marks the record as carrying no data.
            record.Buff = new System.IntPtr(0);
            record.BuffLen = 0;
            record.Unit = ((AglLinkApi.NckDataRW)e).Unit;
            record.Row = ((AglLinkApi.NckDataRW)e).Row;
            record.Column = ((AglLinkApi.NckDataRW)e).Column;
            record.Result = ((AglLinkApi.NckDataRW)e).Result;
            record.DDEVarType = (int)((AglLinkApi.NckDataRW)e).DDEVarType;
            record.MDBVarType = (int)((AglLinkApi.NckDataRW)e).MDBVarType;
            return record;
        }

        public static AglLinkApi.EXT_MODULE_INFO DecodeModuleInfo(AglLinkApi.EXT_MODULE_INFO_ e){
            AglLinkApi.EXT_MODULE_INFO moduleInfo = new AglLinkApi.EXT_MODULE_INFO();
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so the decoded text can differ between runtimes.
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            moduleInfo.Firmware = DecodeString(e.Firmware, encoding);
            moduleInfo.FirmwareExt1 = DecodeString(e.FirmwareExt1, encoding);
            moduleInfo.FirmwareExt1Ver = DecodeString(e.FirmwareExt1Ver, encoding);
            moduleInfo.FirmwareExt2 = DecodeString(e.FirmwareExt2, encoding);
            moduleInfo.FirmwareExt2Ver = DecodeString(e.FirmwareExt2Ver, encoding);
            moduleInfo.FirmwareVer = DecodeString(e.FirmwareVer, encoding);
            moduleInfo.Hardware = DecodeString(e.Hardware, encoding);
            moduleInfo.HardwareVer = DecodeString(e.HardwareVer, encoding);
            return moduleInfo;
        }

        public static AglLinkApi.EXT_MODULE_INFO_ EncodeModuleInfo(object e){
            AglLinkApi.EXT_MODULE_INFO_ record = default(AglLinkApi.EXT_MODULE_INFO_);
            AglLinkApi.EXT_MODULE_INFO moduleInfo = (AglLinkApi.EXT_MODULE_INFO)e;
            byte[] bytes;

            // New byte arrays are zero-filled, so any bytes past the copied value stay zero;
            // Firmware, FirmwareExt1, FirmwareExt2 and Hardware get 24 bytes and the version
            // fields get 16.
            record.Firmware = new byte[24];
            record.FirmwareExt1 = new byte[24];
            record.FirmwareExt1Ver = new byte[16];
            record.FirmwareExt2 = new byte[24];
            record.FirmwareExt2Ver = new byte[16];
            record.FirmwareVer = new byte[16];
            record.Hardware = new byte[24];
            record.HardwareVer = new byte[16];

            System.Text.Encoding encoding = System.Text.Encoding.Default;

            bytes = GetNullTerminatedBytes(moduleInfo.Firmware, encoding);
            // Math.Min caps the copy at the field size, so 30 encoded bytes put into Firmware copy
            // only the first 24 and drop the rest, while 10 bytes fill 10 and leave 14 zeros.
            Array.Copy(bytes, record.Firmware, Math.Min(bytes.Length, record.Firmware.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt1, encoding);
            Array.Copy(bytes, record.FirmwareExt1, Math.Min(bytes.Length, record.FirmwareExt1.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt1Ver, encoding);
            Array.Copy(bytes, record.FirmwareExt1Ver, Math.Min(bytes.Length, record.FirmwareExt1Ver.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt2, encoding);
            Array.Copy(bytes, record.FirmwareExt2, Math.Min(bytes.Length, record.FirmwareExt2.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt2Ver, encoding);
            Array.Copy(bytes, record.FirmwareExt2Ver, Math.Min(bytes.Length, record.FirmwareExt2Ver.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareVer, encoding);
            Array.Copy(bytes, record.FirmwareVer, Math.Min(bytes.Length, record.FirmwareVer.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.Hardware, encoding);
            Array.Copy(bytes, record.Hardware, Math.Min(bytes.Length, record.Hardware.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.HardwareVer, encoding);
            Array.Copy(bytes, record.HardwareVer, Math.Min(bytes.Length, record.HardwareVer.Length));

            return record;
        }

        public static AglLinkApi.S7_LED ToLedStatus(AglLinkApi.S7_LED_ e){
            AglLinkApi.S7_LED led = new AglLinkApi.S7_LED();
            // Led must hold at least led.Led.Length entries, or this throws
            // IndexOutOfRangeException.
            for (int i = 0; i < led.Led.Length; i++) {
                led.Led[i] = e.Led[i];
            }
            // UpdateLEDs runs only after every entry has been copied, so it sees the complete
            // array.
            led.UpdateLEDs();
            return led;
        }

    }
}
