using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AgLinkMessageConverters{

    internal abstract partial class MessageConverters{

        public static AglLinkApi.DXvXBcVw1eCQXsZBKCP ToDataRecord(object e){
            // e must be an NckDataRW, or every cast below throws InvalidCastException.
            AglLinkApi.DXvXBcVw1eCQXsZBKCP ltr = default(AglLinkApi.DXvXBcVw1eCQXsZBKCP);
            int buflen;
            ltr.ckqVIA523m = (int)((AglLinkApi.NckDataRW)e).DDEVarType;
            ltr.R0yV8uYCM0 = ((AglLinkApi.NckDataRW)e).Row;
            ltr.uOCV02dJZ9 = ((AglLinkApi.NckDataRW)e).Unit;
            ltr.jBPVbqlD0l = ((AglLinkApi.NckDataRW)e).RowCount;
            // The unchecked byte cast keeps only the low 8 bits, so an Area or Block value of 256
            // becomes 0.
            ltr.aLYVWZoal2 = (byte)(int)((AglLinkApi.NckDataRW)e).Area;
            ltr.n49VCr4PIy = (byte)(int)((AglLinkApi.NckDataRW)e).Block;
            // A null Buff throws here, before any unmanaged memory is allocated.
            buflen = ((AglLinkApi.NckDataRW)e).Buff.Length;
            ltr.zgMVDX3q7q = ((AglLinkApi.NckDataRW)e).Result;
            ltr.fTYVF2wL7g = ((AglLinkApi.NckDataRW)e).BuffLen;
            ltr.Hs0VHhs327 = ((AglLinkApi.NckDataRW)e).Column;
            ltr.T3jVXJG3P9 = (int)((AglLinkApi.NckDataRW)e).MDBVarType;
            // Unmanaged memory sized by Buff.Length is allocated here and owned by the returned
            // record, so the caller must release PZ4VEg7iGH with Marshal.FreeHGlobal. BuffLen is
            // passed through as given and does not size this allocation.
            ltr.PZ4VEg7iGH = System.Runtime.InteropServices.Marshal.AllocHGlobal(buflen);
            System.Runtime.InteropServices.Marshal.Copy(((AglLinkApi.NckDataRW)e).Buff, 0, ltr.PZ4VEg7iGH, ((AglLinkApi.NckDataRW)e).Buff.Length);

            return ltr;
        }

        /// <summary>
        /// The buffer pointer is zero and the length is 0, so this record owns no unmanaged memory
        /// and needs no release.
        /// </summary>
        public static AglLinkApi.DXvXBcVw1eCQXsZBKCP ToDataRecordCopy(object e){
            AglLinkApi.DXvXBcVw1eCQXsZBKCP record = new AglLinkApi.DXvXBcVw1eCQXsZBKCP();

            record.jBPVbqlD0l = ((AglLinkApi.NckDataRW)e).RowCount;
            record.aLYVWZoal2 = (byte)(int)((AglLinkApi.NckDataRW)e).Area;
            record.n49VCr4PIy = (byte)(int)((AglLinkApi.NckDataRW)e).Block;
            record.PZ4VEg7iGH = new System.IntPtr(0);
            record.fTYVF2wL7g = 0;
            record.uOCV02dJZ9 = ((AglLinkApi.NckDataRW)e).Unit;
            record.R0yV8uYCM0 = ((AglLinkApi.NckDataRW)e).Row;
            record.Hs0VHhs327 = ((AglLinkApi.NckDataRW)e).Column;
            record.zgMVDX3q7q = ((AglLinkApi.NckDataRW)e).Result;
            record.ckqVIA523m = (int)((AglLinkApi.NckDataRW)e).DDEVarType;
            record.T3jVXJG3P9 = (int)((AglLinkApi.NckDataRW)e).MDBVarType;
            return record;
        }

        public static AglLinkApi.EXT_MODULE_INFO DecodeModuleInfo(AglLinkApi.DQ841QcdgS2EFTF4mlt e){
            AglLinkApi.EXT_MODULE_INFO moduleInfo = new AglLinkApi.EXT_MODULE_INFO();
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            moduleInfo.Firmware = R3CNgbiAiwp(e.yKRcQO78Sl, encoding);
            moduleInfo.FirmwareExt1 = R3CNgbiAiwp(e.QfeckDN8DB, encoding);
            moduleInfo.FirmwareExt1Ver = R3CNgbiAiwp(e.Re6c3sPGaM, encoding);
            moduleInfo.FirmwareExt2 = R3CNgbiAiwp(e.etucJZBPEo, encoding);
            moduleInfo.FirmwareExt2Ver = R3CNgbiAiwp(e.DL7cg7x7ED, encoding);
            moduleInfo.FirmwareVer = R3CNgbiAiwp(e.LrucqEbodb, encoding);
            moduleInfo.Hardware = R3CNgbiAiwp(e.FjLcpJKAmu, encoding);
            moduleInfo.HardwareVer = R3CNgbiAiwp(e.VKuc5BMegM, encoding);
            return moduleInfo;
        }

        public static AglLinkApi.DQ841QcdgS2EFTF4mlt EncodeModuleInfo(object e){
            AglLinkApi.DQ841QcdgS2EFTF4mlt record = default(AglLinkApi.DQ841QcdgS2EFTF4mlt);
            AglLinkApi.EXT_MODULE_INFO moduleInfo = (AglLinkApi.EXT_MODULE_INFO)e;
            byte[] bytes;

            // Field sizes are fixed at 24 or 16 bytes. With a single-byte encoding, a 24-byte
            // field keeps its terminator only for strings of up to 23 characters. Longer text is
            // cut to 24 bytes and has no terminator.
            record.yKRcQO78Sl = new byte[24];
            record.QfeckDN8DB = new byte[24];
            record.Re6c3sPGaM = new byte[16];
            record.etucJZBPEo = new byte[24];
            record.DL7cg7x7ED = new byte[16];
            record.LrucqEbodb = new byte[16];
            record.FjLcpJKAmu = new byte[24];
            record.VKuc5BMegM = new byte[16];

            // This must be the same encoding DecodeModuleInfo uses, or non-ASCII text will not
            // round-trip.
            System.Text.Encoding encoding = System.Text.Encoding.Default;

            bytes = GetNullTerminatedBytes(moduleInfo.Firmware, encoding);
            Array.Copy(bytes, record.yKRcQO78Sl, Math.Min(bytes.Length, record.yKRcQO78Sl.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt1, encoding);
            Array.Copy(bytes, record.QfeckDN8DB, Math.Min(bytes.Length, record.QfeckDN8DB.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt1Ver, encoding);
            Array.Copy(bytes, record.Re6c3sPGaM, Math.Min(bytes.Length, record.Re6c3sPGaM.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt2, encoding);
            Array.Copy(bytes, record.etucJZBPEo, Math.Min(bytes.Length, record.etucJZBPEo.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareExt2Ver, encoding);
            Array.Copy(bytes, record.DL7cg7x7ED, Math.Min(bytes.Length, record.DL7cg7x7ED.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.FirmwareVer, encoding);
            Array.Copy(bytes, record.LrucqEbodb, Math.Min(bytes.Length, record.LrucqEbodb.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.Hardware, encoding);
            Array.Copy(bytes, record.FjLcpJKAmu, Math.Min(bytes.Length, record.FjLcpJKAmu.Length));

            bytes = GetNullTerminatedBytes(moduleInfo.HardwareVer, encoding);
            Array.Copy(bytes, record.VKuc5BMegM, Math.Min(bytes.Length, record.VKuc5BMegM.Length));

            return record;
        }

        public static AglLinkApi.S7_LED ToLedStatus(AglLinkApi.VQ1fSScxGWKA9C7FUuG e){
            AglLinkApi.S7_LED led = new AglLinkApi.S7_LED();
            // EkicuGtjQF must hold at least led.Led.Length entries, or this throws
            // IndexOutOfRangeException.
            for (int i = 0; i < led.Led.Length; i++) {
                led.Led[i] = e.EkicuGtjQF[i];
            }
            led.nItc2AEDYd();
            return led;
        }

    }
}
