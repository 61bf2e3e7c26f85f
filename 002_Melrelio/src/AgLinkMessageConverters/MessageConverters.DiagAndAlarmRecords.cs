/*
 * Converts scan values, diagnostic messages, RFC 1006 server settings and alarm records between
 * this library's types and the S7 and AglLinkApi structures, copying them field by field. The To
 * methods take a typed source, while the From methods take an Object and cast it to the expected
 * type on every field read, so passing the wrong type throws InvalidCastException. Timestamps go
 * through MapTimestamp and ToTimestamp, and byte buffers go through BytesToString,
 * CopyStringToBytes and BytesToStringUntilNull. The DecodeString helpers at the end turn null
 * input into an empty string and turn decode failures into the exception's message text.
 */
namespace AgLinkMessageConverters {
    using System;
    using System.Text;
    using AglLinkApi;

    internal abstract partial class MessageConverters {

        //*************** TYPE CONVERSION ******************************************

        public static S7_SCAN_ADD_VALUE ToScanAddValue(ScanAddValue sav) {
            S7_SCAN_ADD_VALUE result = new S7_SCAN_ADD_VALUE();
            result.DataType = sav.DataType;
            result.DataLen = sav.DataLen;
            result.Value = sav.Value;
            return result;
        }

        /// <summary>
        /// savRef must be an S7_SCAN_ADD_VALUE, because it is cast again on each field read; any
        /// other type throws at the first read, before any field of sav is set.
        /// </summary>
        public static ScanAddValue FromScanAddValue(Object savRef) {
            
            ScanAddValue sav = new ScanAddValue();
            sav.DataLen = ((S7_SCAN_ADD_VALUE)savRef).DataLen;
            sav.DataType = ((S7_SCAN_ADD_VALUE)savRef).DataType;
            sav.Value = ((S7_SCAN_ADD_VALUE)savRef).Value;
            return sav;
        }

        public static S7_DIAG_MSG ToDiagMsg(DiagMsg diagMsg) {
            S7_DIAG_MSG s7diagMsg = new S7_DIAG_MSG();
            s7diagMsg.ID = diagMsg.Id;
            s7diagMsg.AnlInfo = diagMsg.AnlInfo;
            s7diagMsg.Timestamp = MapTimestamp(diagMsg.Timestamp);
            return s7diagMsg;
        }

        public static DiagMsg FromDiagMsg(Object diagMsgRef) {
            DiagMsg diagMsg = new DiagMsg();
            // The reserved fields are set to zero here rather than read from the source, because
            // S7_DIAG_MSG supplies only ID, AnlInfo and Timestamp.
            diagMsg.Reserved1 = 0x00;
            diagMsg.Reserved2 = 0x00;
            diagMsg.Reserved3 = 0x00;

            diagMsg.Id = ((S7_DIAG_MSG)diagMsgRef).ID;
            diagMsg.AnlInfo = ((S7_DIAG_MSG)diagMsgRef).AnlInfo;
            diagMsg.Timestamp = 
                    ToTimestamp(((S7_DIAG_MSG)diagMsgRef).Timestamp);
            return diagMsg;
        }

        public static Rfc1006Server ToRfc1006Server(Rfc1006ServerRef rfc1006Ref) {
            Rfc1006Server rfc = new Rfc1006Server();
            rfc.RemoteIpAddress = BytesToString(rfc1006Ref.RemoteIpAddress);
            // rfc.RemoteTsap is not allocated here, so this copy relies on the new Rfc1006Server
            // already holding an array at least RemoteTsapLength long; if it does not, Array.Copy
            // throws.
            System.Array.Copy(rfc1006Ref.RemoteTsap, 0, rfc.RemoteTsap, 0, rfc1006Ref.RemoteTsapLength);
            rfc.RemoteTsapLength = rfc1006Ref.RemoteTsapLength;

            System.Array.Copy(rfc1006Ref.LocalTsap, 0, rfc.LocalTsap, 0, rfc1006Ref.LocalTsapLength);
            rfc.LocalTsapLength = rfc1006Ref.LocalTsapLength;
            return rfc; 
        }

        public static Rfc1006ServerRef FromRfc1006Server(Object rfcRef) {
            Rfc1006ServerRef rfc1006Ref = new Rfc1006ServerRef();
            // The remote address string is written into a 64-byte buffer by CopyStringToBytes.
            rfc1006Ref.RemoteIpAddress = 
                    CopyStringToBytes(64, ((Rfc1006Server)rfcRef).RemoteIpAddress);
            // The TSAP buffers are always 16 bytes, and only Length bytes are copied into them.
            // For example, a length of 2 fills two bytes and leaves fourteen at zero, while a
            // length above 16 makes Array.Copy throw ArgumentException.
            rfc1006Ref.RemoteTsap = new byte[16];
            System.Array.Copy(((Rfc1006Server)rfcRef).RemoteTsap, 0, 
                    rfc1006Ref.RemoteTsap, 0, 
                    ((Rfc1006Server)rfcRef).RemoteTsapLength);
            rfc1006Ref.RemoteTsapLength = ((Rfc1006Server)rfcRef).RemoteTsapLength;

            rfc1006Ref.LocalTsap = new byte[16];
            System.Array.Copy(((Rfc1006Server)rfcRef).LocalTsap, 0, 
                    rfc1006Ref.LocalTsap, 0, 
                    ((Rfc1006Server)rfcRef).LocalTsapLength);
            rfc1006Ref.LocalTsapLength = 
                    ((Rfc1006Server)rfcRef).LocalTsapLength;
            return rfc1006Ref; 
        }

        public static NCKAlarm ToNckAlarm(AglLinkApi.ConfigRecord ucAlarm) {
            NCKAlarm nckAlarm = new NCKAlarm();
            nckAlarm.AlarmNumber = ucAlarm.AlarmNumber;
            nckAlarm.Id = ucAlarm.Id;
            nckAlarm.Timestamp = 
                    MapTimestamp(ucAlarm.Timestamp);
            nckAlarm.ClearInfo = ucAlarm.ClearInfo;
            // The four fill texts go into slots 0 to 3, so NCKAlarm must already provide a
            // Filltext array with at least four entries.
            nckAlarm.Filltext[0] = ToAlarmFilltext(ucAlarm.Filltext1);
            nckAlarm.Filltext[1] = ToAlarmFilltext(ucAlarm.Filltext2);
            nckAlarm.Filltext[2] = ToAlarmFilltext(ucAlarm.Filltext3);
            nckAlarm.Filltext[3] = ToAlarmFilltext(ucAlarm.Filltext4);
            return nckAlarm;
        }

        public static NCKAlarmFilltext ToAlarmFilltext(
                AglLinkApi.AlarmFilltext filltext) {
            NCKAlarmFilltext fillt = 
                    new NCKAlarmFilltext();
            // Only Text goes through BytesToStringUntilNull; Type is copied unchanged.
            fillt.Text = BytesToStringUntilNull(filltext.Text);
            fillt.Type = filltext.Type;
            return fillt;
        }

        public static DATA_ALARM40_TIA ToAlarm40Tia(
                    AglLinkApi.TpoInfo alarm40_tia) {
            DATA_ALARM40_TIA alarm40 = new DATA_ALARM40_TIA();
            alarm40.Acknowledge = alarm40_tia.Acknowledge;
            alarm40.AckGroup = alarm40_tia.AckGroup;
            alarm40.MsgClass = alarm40_tia.MsgClass;
            alarm40.Priority = alarm40_tia.Priority;
            // Every text field is decoded as UTF-8 by DecodeString, so a null byte array becomes
            // an empty string and NUL characters are removed. For example, the bytes 41 42 00 00
            // become "AB".
            alarm40.Name = DecodeString(alarm40_tia.Name, 
                    System.Text.Encoding.UTF8);
            alarm40.InfoReport = alarm40_tia.InfoReport;
            alarm40.Info = DecodeString(alarm40_tia.Info, 
                    System.Text.Encoding.UTF8);
            alarm40.Type = DecodeString(alarm40_tia.Type, 
                    System.Text.Encoding.UTF8);
            alarm40.Path = DecodeString(alarm40_tia.Path, 
                    System.Text.Encoding.UTF8);
            alarm40.ClassDisplayName = DecodeString(alarm40_tia.ClassDisplayName, 
                    System.Text.Encoding.UTF8);
            alarm40.Text = DecodeString(alarm40_tia.Text, 
                    System.Text.Encoding.UTF8);
            // The source fields AddText1 to AddText9 map to indices 0 to 8, so AddText needs nine
            // slots.
            alarm40.AddText[0] = DecodeString(alarm40_tia.AddText1, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[1] = DecodeString(alarm40_tia.AddText2, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[2] = DecodeString(alarm40_tia.AddText3, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[3] = DecodeString(alarm40_tia.AddText4, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[4] = DecodeString(alarm40_tia.AddText5, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[5] = DecodeString(alarm40_tia.AddText6, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[6] = DecodeString(alarm40_tia.AddText7, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[7] = DecodeString(alarm40_tia.AddText8, 
                    System.Text.Encoding.UTF8);
            alarm40.AddText[8] = DecodeString(alarm40_tia.AddText9, 
                    System.Text.Encoding.UTF8);
            return alarm40;
        }
        /// <summary>
        /// value must be a byte array and encoding an Encoding, and a null in either returns an
        /// empty string. The whole array is decoded and every NUL is removed, not just the trailing
        /// ones, so 41 00 42 gives "AB". Any exception, including a failed cast, is caught and its
        /// message is returned as if it were the decoded text.
        /// </summary>
        public static string DecodeString(Object value, Object encoding) {
            string str, str2;

            if (null == value) { return string.Empty; }
            if (encoding == null) { return string.Empty; }
            
            try {
                str2 = ((Encoding)encoding).GetString((Byte[])value, 0, 
                        ((Byte[])value).Length).Replace("\0", "");
            }
            catch (Exception ex)
            {
                str = ex.Message;
                str2 = str;
            }
            return str2;
        }
        /// <summary>
        /// Only the first len bytes are decoded, so with len 3 the bytes 41 42 00 43 give "AB". A
        /// negative len, or one longer than the array, throws ArgumentOutOfRangeException, which is
        /// caught, and its message comes back as the result.
        /// </summary>
        public static string DecodeBoundedString(Object value, int len, Object encoding) {
            string str, str2;

            if (null == value) { return string.Empty; }
            if (encoding == null) { return string.Empty; }
            
            try {
                str2 = ((Encoding)encoding).GetString((Byte[])value, 
                        0, len).Replace("\0", "");
            }
            catch (Exception ex)
            {
                str = ex.Message;
                str2 = str;
            }
            return str2;
        }
        /// <summary>
        /// A null value or encoding returns null rather than an empty array. The result has no
        /// length bound and no NUL padding, and a failed cast is not caught here.
        /// </summary>
        public static Byte[] EncodeString(Object value, Object encoding) {
            if (null == value) { return null; }
            if (encoding == null) { return null; }
            return ((Encoding)encoding).GetBytes((string)value);
        }
    }
}
