namespace AgLinkMessageConverters
{
    /// <summary>
    /// This class hold the conversion scripting code for the AGLC.cs/AGLC.java-Interface.
    /// These Methods convert the S7_-types to .Net type.
    /// </summary> 
    abstract partial class MessageConverters
    {
        /// <summary>			
        /// This Method converts a S7_CHANGE_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.
        /// <param name="e">The structure the data is taken from (AglLinkApi.S7_CHANGE_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.EYJ0iVYLmSkb431Unwy MapChangeMessage(object e)
        {
            AglLinkApi.EYJ0iVYLmSkb431Unwy l;
            l = new AglLinkApi.EYJ0iVYLmSkb431Unwy();
            // The parameter is typed object, so a null or differently typed e throws at the first
            // cast and nothing is returned.
            l.EHoYKS0FmH = ((AglLinkApi.S7_CHANGE_MSG_STATE)e).EventId;
            l.GZpYPPNbpC = ((AglLinkApi.S7_CHANGE_MSG_STATE)e).AckState;
            l.jQ4Yj5NpKU = ((AglLinkApi.S7_CHANGE_MSG_STATE)e).Result;
            return l;
        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_RCV_MSG_STATE-structure.
        /// <param name="e">The structure the data is taken from (AglLinkApi.gYFoiSYWDkrlFqTjdm9).</param>
        /// </summary> 
        public static AglLinkApi.S7_RCV_MSG_STATE MapReceiveMessage(AglLinkApi.gYFoiSYWDkrlFqTjdm9 e)
        {
            AglLinkApi.S7_RCV_MSG_STATE l;
            int i;
            l = new AglLinkApi.S7_RCV_MSG_STATE();
            // The loop runs to the length of the new structure's Msg array, not the source's, so
            // e.Br7YHKR1gM must hold at least that many entries or indexing throws; any extra
            // source entries are left out.
            for (i = 0; i < l.Msg.Length; i++)
                l.Msg[i] = MapMessageState(e.Br7YHKR1gM[i]);
            l.MsgAnz = e.Dw7YbX9lP7;
            l.MsgReason = e.AVfY0GsbPF;
            l.Timestamp = MapTimestamp(e.prCYCvjB4y);
            return l;
        }

        /// <summary>			
        /// This Method converts a S7_RCV_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.	
        /// <param name="e">The structure the data is converted from (AglLinkApi.S7_RCV_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.gYFoiSYWDkrlFqTjdm9 ToReceiveMessage(object e)
        {
            AglLinkApi.gYFoiSYWDkrlFqTjdm9 l = default(AglLinkApi.gYFoiSYWDkrlFqTjdm9);
            int i;
            // Here the target array is sized from the source Msg array, so every entry is
            // converted; MsgAnz is copied separately and never limits how many entries are taken.
            l.Br7YHKR1gM = new AglLinkApi.yYNATYYFy7mH6ynyt0c[((AglLinkApi.S7_RCV_MSG_STATE)e).Msg.Length];
            for (i = 0; i < l.Br7YHKR1gM.Length; i++)
                l.Br7YHKR1gM[i] = ToMessageState(((AglLinkApi.S7_RCV_MSG_STATE)e).Msg[i]);
            l.Dw7YbX9lP7 = ((AglLinkApi.S7_RCV_MSG_STATE)e).MsgAnz;
            l.AVfY0GsbPF = ((AglLinkApi.S7_RCV_MSG_STATE)e).MsgReason;
            l.prCYCvjB4y = ToTimestamp(((AglLinkApi.S7_RCV_MSG_STATE)e).Timestamp);
            return l;

        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_MSG_STATE-structure.	
        /// <param name="e">The structure the data is taken from (AglLinkApi.yYNATYYFy7mH6ynyt0c).</param>
        /// </summary> 
        public static AglLinkApi.S7_MSG_STATE MapMessageState(AglLinkApi.yYNATYYFy7mH6ynyt0c e)
        {
            AglLinkApi.S7_MSG_STATE l;
            l = new AglLinkApi.S7_MSG_STATE();
            l.EventId = e.ultYXyuxJD;
            l.EventState = e.BBcYIVfgHn;
            l.AckState = e.Q13Yx8VcqF;
            return l;
        }

        /// <summary>			
        /// This Method converts a S7_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.		
        /// <param name="e">The structure the data is converted from (AglLinkApi.S7_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.yYNATYYFy7mH6ynyt0c ToMessageState(object e)
        {
            AglLinkApi.yYNATYYFy7mH6ynyt0c l;
            l = new AglLinkApi.yYNATYYFy7mH6ynyt0c();
            l.ultYXyuxJD = ((AglLinkApi.S7_MSG_STATE)e).EventId;
            l.BBcYIVfgHn = ((AglLinkApi.S7_MSG_STATE)e).EventState;
            l.Q13Yx8VcqF = ((AglLinkApi.S7_MSG_STATE)e).AckState;
            return l;
        }

        /// <summary>			
        /// This Method converts the date/time-structure used in this .Net-Wrapper-Class
        /// to a DT-structure.
        /// <param name="e">The structure the data is taken from (AglLinkApi.KEsNsNhw2CDiJWWrMlg).</param>
        /// </summary> 
        public static AglLinkApi.DT MapTimestamp(AglLinkApi.KEsNsNhw2CDiJWWrMlg e)
        {
            AglLinkApi.DT l;
            l = new AglLinkApi.DT();
            l.Hour = e.a2dhbOP1Dq;
            l.Minute = e.xWlhH6N74l;
            l.Day = e.tyThCwsMxw;
            l.Month = e.EsSh05F3Cm;
            l.Second = e.MwLh8HRDTe;
            l.Weekday = e.SQZhEhx2Rn;
            l.Year = e.qTChWu0HOY;
            l.Zero = e.nwthDfqLhx;
            return l;
        }

        /// <summary>			
        /// This Method converts a DT-structure to
        /// the date/time-structure used in this .Net-Wrapper-Class.
        /// <param name="e">The structure the data is converted from (AglLinkApi.DT).</param>
        /// </summary> 
        public static AglLinkApi.KEsNsNhw2CDiJWWrMlg ToTimestamp(object e)
        {
            AglLinkApi.KEsNsNhw2CDiJWWrMlg l = default(AglLinkApi.KEsNsNhw2CDiJWWrMlg);
            // Each of the eight fields, Zero included, is copied one to one without any range
            // check; this method and MapTimestamp are exact inverses field by field.
            l.a2dhbOP1Dq = ((AglLinkApi.DT)e).Hour;
            l.xWlhH6N74l = ((AglLinkApi.DT)e).Minute;
            l.tyThCwsMxw = ((AglLinkApi.DT)e).Day;
            l.EsSh05F3Cm = ((AglLinkApi.DT)e).Month;
            l.MwLh8HRDTe = ((AglLinkApi.DT)e).Second;
            l.SQZhEhx2Rn = ((AglLinkApi.DT)e).Weekday;
            l.qTChWu0HOY = ((AglLinkApi.DT)e).Year;
            l.nwthDfqLhx = ((AglLinkApi.DT)e).Zero;
            return l;
        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_OPEN_MSG_STATE-structure.	
        /// <param name="e">The structure the data is taken from (AglLinkApi.f0Ny3oYhq82f6w9yIDB).</param>
        /// </summary> 
        public static AglLinkApi.S7_OPEN_MSG_STATE MapOpenMessageState(AglLinkApi.f0Ny3oYhq82f6w9yIDB e)
        {
            AglLinkApi.S7_OPEN_MSG_STATE l;
            int i;
            l = new AglLinkApi.S7_OPEN_MSG_STATE();
            l.DataTypeG = e.amS4Np7JBn;
            l.DataTypeC = e.PTHYfl8qfc;
            l.DataLenG = e.fbE4TnHuya;
            l.DataLenC = e.FN2YOo0dJZ;
            // Both timestamps go through MapTimestamp, so they are converted the same way as the
            // receive-message timestamp.
            l.TimestampG = MapTimestamp(e.FXr4AjlifE);
            l.TimestampC = MapTimestamp(e.vGGY7kNhCC);
            l.AckState = e.gqBY4yHrmV;
            l.EventState = e.VuyY9GYfTb;
            l.EventId = e.Qe2YrQMHLD;
            l.State = e.m09YY7hPiC;
            for (i = 0; i < l.DataC.Length; i++)
                l.DataG[i] = e.ffy4ZEBean[i];
            // The source array must hold at least as many bytes as the new structure's DataC
            // array.
            for (i = 0; i < l.DataC.Length; i++)
                l.DataC[i] = e.xlCYzmKyXx[i];
            return l;
        }

        /// <summary>			
        /// This Method converts a S7_OPEN_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.		
        /// <param name="e">The structure the data is converted from (AglLinkApi.S7_OPEN_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.f0Ny3oYhq82f6w9yIDB ToOpenMessage(object e)
        {
            AglLinkApi.f0Ny3oYhq82f6w9yIDB l = default(AglLinkApi.f0Ny3oYhq82f6w9yIDB);
            int i;
            l.amS4Np7JBn = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataTypeG;
            l.PTHYfl8qfc = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataTypeC;
            l.fbE4TnHuya = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataLenG;
            l.FN2YOo0dJZ = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataLenC;
            // Both timestamps go through ToTimestamp, which casts its object argument back to DT.
            l.FXr4AjlifE = ToTimestamp(((AglLinkApi.S7_OPEN_MSG_STATE)e).TimestampG);
            l.vGGY7kNhCC = ToTimestamp(((AglLinkApi.S7_OPEN_MSG_STATE)e).TimestampC);
            l.gqBY4yHrmV = ((AglLinkApi.S7_OPEN_MSG_STATE)e).AckState;
            l.VuyY9GYfTb = ((AglLinkApi.S7_OPEN_MSG_STATE)e).EventState;
            l.Qe2YrQMHLD = ((AglLinkApi.S7_OPEN_MSG_STATE)e).EventId;
            l.m09YY7hPiC = ((AglLinkApi.S7_OPEN_MSG_STATE)e).State;
            // New arrays are allocated and filled byte by byte, so the result does not share DataG
            // or DataC with the source; the whole array is copied whatever DataLenG or DataLenC
            // say.
            l.ffy4ZEBean = new byte[((AglLinkApi.S7_OPEN_MSG_STATE)e).DataG.Length];
            for (i = 0; i < l.ffy4ZEBean.Length; i++)
                l.ffy4ZEBean[i] = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataG[i];
            l.xlCYzmKyXx = new byte[((AglLinkApi.S7_OPEN_MSG_STATE)e).DataC.Length];
            for (i = 0; i < l.xlCYzmKyXx.Length; i++)
                l.xlCYzmKyXx[i] = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataC[i];
            return l;

        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_ALARM_ADD_VALUE-structure.		
        /// <param name="e">The structure the data is converted from (the message-structure used in this .Net-Wrapper-Class).</param>
        /// </summary> 
        public static AglLinkApi.S7_ALARM_ADD_VALUE MapAlarmAddValue(AglLinkApi.lbq8yN4dlrpDKs0dqKT e)
        {
            AglLinkApi.S7_ALARM_ADD_VALUE l;
            int i;
            l = new AglLinkApi.S7_ALARM_ADD_VALUE();
            // The copy runs to the length of the new structure's Data array, so the source array
            // must be at least that long; extra source bytes are left out and DataLen is copied as
            // it stands without trimming.
            for (i = 0; i < l.Data.Length; i++)
                l.Data[i] = e.KSB4QEko8f[i];
            l.DataLen = e.dOg45BFG4S;
            l.DataType = e.dY04pL1dJl;
            return l;
        }

    }
}
