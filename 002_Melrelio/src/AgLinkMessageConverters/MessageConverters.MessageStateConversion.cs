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
        public static AglLinkApi.S7_CHANGE_MSG_STATE_ MapChangeMessage(object e)
        {
            AglLinkApi.S7_CHANGE_MSG_STATE_ l;
            l = new AglLinkApi.S7_CHANGE_MSG_STATE_();
            // The parameter is typed object, so a null or differently typed e throws at the first
            // cast and nothing is returned.
            l.EventId = ((AglLinkApi.S7_CHANGE_MSG_STATE)e).EventId;
            l.AckState = ((AglLinkApi.S7_CHANGE_MSG_STATE)e).AckState;
            l.Result = ((AglLinkApi.S7_CHANGE_MSG_STATE)e).Result;
            return l;
        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_RCV_MSG_STATE-structure.
        /// <param name="e">The structure the data is taken from (AglLinkApi.S7_RCV_MSG_STATE_).</param>
        /// </summary> 
        public static AglLinkApi.S7_RCV_MSG_STATE MapReceiveMessage(AglLinkApi.S7_RCV_MSG_STATE_ e)
        {
            AglLinkApi.S7_RCV_MSG_STATE l;
            int i;
            l = new AglLinkApi.S7_RCV_MSG_STATE();
            // The loop runs to the length of the new structure's Msg array, not the source's, so
            // e.Msg must hold at least that many entries or indexing throws; any extra
            // source entries are left out.
            for (i = 0; i < l.Msg.Length; i++)
                l.Msg[i] = MapMessageState(e.Msg[i]);
            l.MsgAnz = e.MsgAnz;
            l.MsgReason = e.MsgReason;
            l.Timestamp = MapTimestamp(e.Timestamp);
            return l;
        }

        /// <summary>			
        /// This Method converts a S7_RCV_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.	
        /// <param name="e">The structure the data is converted from (AglLinkApi.S7_RCV_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.S7_RCV_MSG_STATE_ ToReceiveMessage(object e)
        {
            AglLinkApi.S7_RCV_MSG_STATE_ l = default(AglLinkApi.S7_RCV_MSG_STATE_);
            int i;
            // Here the target array is sized from the source Msg array, so every entry is
            // converted; MsgAnz is copied separately and never limits how many entries are taken.
            l.Msg = new AglLinkApi.S7_MSG_STATE_[((AglLinkApi.S7_RCV_MSG_STATE)e).Msg.Length];
            for (i = 0; i < l.Msg.Length; i++)
                l.Msg[i] = ToMessageState(((AglLinkApi.S7_RCV_MSG_STATE)e).Msg[i]);
            l.MsgAnz = ((AglLinkApi.S7_RCV_MSG_STATE)e).MsgAnz;
            l.MsgReason = ((AglLinkApi.S7_RCV_MSG_STATE)e).MsgReason;
            l.Timestamp = ToTimestamp(((AglLinkApi.S7_RCV_MSG_STATE)e).Timestamp);
            return l;

        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_MSG_STATE-structure.	
        /// <param name="e">The structure the data is taken from (AglLinkApi.S7_MSG_STATE_).</param>
        /// </summary> 
        public static AglLinkApi.S7_MSG_STATE MapMessageState(AglLinkApi.S7_MSG_STATE_ e)
        {
            AglLinkApi.S7_MSG_STATE l;
            l = new AglLinkApi.S7_MSG_STATE();
            l.EventId = e.EventId;
            l.EventState = e.EventState;
            l.AckState = e.AckState;
            return l;
        }

        /// <summary>			
        /// This Method converts a S7_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.		
        /// <param name="e">The structure the data is converted from (AglLinkApi.S7_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.S7_MSG_STATE_ ToMessageState(object e)
        {
            AglLinkApi.S7_MSG_STATE_ l;
            l = new AglLinkApi.S7_MSG_STATE_();
            l.EventId = ((AglLinkApi.S7_MSG_STATE)e).EventId;
            l.EventState = ((AglLinkApi.S7_MSG_STATE)e).EventState;
            l.AckState = ((AglLinkApi.S7_MSG_STATE)e).AckState;
            return l;
        }

        /// <summary>			
        /// This Method converts the date/time-structure used in this .Net-Wrapper-Class
        /// to a DT-structure.
        /// <param name="e">The structure the data is taken from (AglLinkApi.DT_).</param>
        /// </summary> 
        public static AglLinkApi.DT MapTimestamp(AglLinkApi.DT_ e)
        {
            AglLinkApi.DT l;
            l = new AglLinkApi.DT();
            l.Hour = e.Hour;
            l.Minute = e.Minute;
            l.Day = e.Day;
            l.Month = e.Month;
            l.Second = e.Second;
            l.Weekday = e.Weekday;
            l.Year = e.Year;
            l.Zero = e.Zero;
            return l;
        }

        /// <summary>			
        /// This Method converts a DT-structure to
        /// the date/time-structure used in this .Net-Wrapper-Class.
        /// <param name="e">The structure the data is converted from (AglLinkApi.DT).</param>
        /// </summary> 
        public static AglLinkApi.DT_ ToTimestamp(object e)
        {
            AglLinkApi.DT_ l = default(AglLinkApi.DT_);
            // Each of the eight fields, Zero included, is copied one to one without any range
            // check; this method and MapTimestamp are exact inverses field by field.
            l.Hour = ((AglLinkApi.DT)e).Hour;
            l.Minute = ((AglLinkApi.DT)e).Minute;
            l.Day = ((AglLinkApi.DT)e).Day;
            l.Month = ((AglLinkApi.DT)e).Month;
            l.Second = ((AglLinkApi.DT)e).Second;
            l.Weekday = ((AglLinkApi.DT)e).Weekday;
            l.Year = ((AglLinkApi.DT)e).Year;
            l.Zero = ((AglLinkApi.DT)e).Zero;
            return l;
        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_OPEN_MSG_STATE-structure.	
        /// <param name="e">The structure the data is taken from (AglLinkApi.S7_OPEN_MSG_STATE_).</param>
        /// </summary> 
        public static AglLinkApi.S7_OPEN_MSG_STATE MapOpenMessageState(AglLinkApi.S7_OPEN_MSG_STATE_ e)
        {
            AglLinkApi.S7_OPEN_MSG_STATE l;
            int i;
            l = new AglLinkApi.S7_OPEN_MSG_STATE();
            l.DataTypeG = e.DataTypeG;
            l.DataTypeC = e.DataTypeC;
            l.DataLenG = e.DataLenG;
            l.DataLenC = e.DataLenC;
            // Both timestamps go through MapTimestamp, so they are converted the same way as the
            // receive-message timestamp.
            l.TimestampG = MapTimestamp(e.TimestampG);
            l.TimestampC = MapTimestamp(e.TimestampC);
            l.AckState = e.AckState;
            l.EventState = e.EventState;
            l.EventId = e.EventId;
            l.State = e.State;
            for (i = 0; i < l.DataC.Length; i++)
                l.DataG[i] = e.DataG[i];
            // The source array must hold at least as many bytes as the new structure's DataC
            // array.
            for (i = 0; i < l.DataC.Length; i++)
                l.DataC[i] = e.DataC[i];
            return l;
        }

        /// <summary>			
        /// This Method converts a S7_OPEN_MSG_STATE-structure to
        /// the message-structure used in this .Net-Wrapper-Class.		
        /// <param name="e">The structure the data is converted from (AglLinkApi.S7_OPEN_MSG_STATE).</param>
        /// </summary> 
        public static AglLinkApi.S7_OPEN_MSG_STATE_ ToOpenMessage(object e)
        {
            AglLinkApi.S7_OPEN_MSG_STATE_ l = default(AglLinkApi.S7_OPEN_MSG_STATE_);
            int i;
            l.DataTypeG = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataTypeG;
            l.DataTypeC = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataTypeC;
            l.DataLenG = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataLenG;
            l.DataLenC = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataLenC;
            // Both timestamps go through ToTimestamp, which casts its object argument back to DT.
            l.TimestampG = ToTimestamp(((AglLinkApi.S7_OPEN_MSG_STATE)e).TimestampG);
            l.TimestampC = ToTimestamp(((AglLinkApi.S7_OPEN_MSG_STATE)e).TimestampC);
            l.AckState = ((AglLinkApi.S7_OPEN_MSG_STATE)e).AckState;
            l.EventState = ((AglLinkApi.S7_OPEN_MSG_STATE)e).EventState;
            l.EventId = ((AglLinkApi.S7_OPEN_MSG_STATE)e).EventId;
            l.State = ((AglLinkApi.S7_OPEN_MSG_STATE)e).State;
            // New arrays are allocated and filled byte by byte, so the result does not share DataG
            // or DataC with the source; the whole array is copied whatever DataLenG or DataLenC
            // say.
            l.DataG = new byte[((AglLinkApi.S7_OPEN_MSG_STATE)e).DataG.Length];
            for (i = 0; i < l.DataG.Length; i++)
                l.DataG[i] = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataG[i];
            l.DataC = new byte[((AglLinkApi.S7_OPEN_MSG_STATE)e).DataC.Length];
            for (i = 0; i < l.DataC.Length; i++)
                l.DataC[i] = ((AglLinkApi.S7_OPEN_MSG_STATE)e).DataC[i];
            return l;

        }

        /// <summary>			
        /// This Method converts the message-structure used in this .Net-Wrapper-Class
        /// to a S7_ALARM_ADD_VALUE-structure.		
        /// <param name="e">The structure the data is converted from (the message-structure used in this .Net-Wrapper-Class).</param>
        /// </summary> 
        public static AglLinkApi.S7_ALARM_ADD_VALUE MapAlarmAddValue(AglLinkApi.S7_ALARM_ADD_VALUE_ e)
        {
            AglLinkApi.S7_ALARM_ADD_VALUE l;
            int i;
            l = new AglLinkApi.S7_ALARM_ADD_VALUE();
            // The copy runs to the length of the new structure's Data array, so the source array
            // must be at least that long; extra source bytes are left out and DataLen is copied as
            // it stands without trimming.
            for (i = 0; i < l.Data.Length; i++)
                l.Data[i] = e.Data[i];
            l.DataLen = e.DataLen;
            l.DataType = e.DataType;
            return l;
        }

    }
}
