/*
 * Converts between the AglLinkApi structures (LED, redundant connection state, send/receive
 * values, block counts, message-state change) and this program's own record types. Each "To"
 * method takes a typed record and fills a new library structure. Each "From" method takes an
 * object, casts it to the expected library structure and builds the matching record. The nested
 * conversions for receive data and block counts call the single-entry converters, so any change to
 * a field mapping there applies to every element.
 */
using AglLinkApi;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
        #region Public methods

        public static LedStatus ToLedStatus(object e)
        {
            // The result array is sized from the source's Led array, so every LED value is copied
            // one by one; an argument that is not an S7_LED fails at the cast.
            LedStatus l = new LedStatus();
            l.Leds = new uint[((S7_LED)e).Led.Length];
            for (int i = 0; i < ((S7_LED)e).Led.Length; ++i)
                l.Leds[i] = ((S7_LED)e).Led[i];

            return l;
        }

        /// <summary>
        /// Copies the active connection and both link and operation states field for field;
        /// FromConnectionState does the reverse with the same pairing.
        /// </summary>
        public static RED_CONN_STATE ToConnectionState(RedundantConnectionState e)
        {
            RED_CONN_STATE l = new RED_CONN_STATE();
            l.ActiveConn = e.ActiveConnection;
            l.LinkStateConn1 = e.LinkStateConnection1;
            l.OpStateConn1 = e.OpStateConnection1;
            l.LinkStateConn2 = e.LinkStateConnection2;
            l.OpStateConn2 = e.OpStateConnection2;

            return l;
        }

        public static RedundantConnectionState FromConnectionState(object e)
        {
            RedundantConnectionState l = new RedundantConnectionState();
            l.ActiveConnection = ((RED_CONN_STATE)e).ActiveConn;
            l.LinkStateConnection1 = ((RED_CONN_STATE)e).LinkStateConn1;
            l.OpStateConnection1 = ((RED_CONN_STATE)e).OpStateConn1;
            l.LinkStateConnection2 = ((RED_CONN_STATE)e).LinkStateConn2;
            l.OpStateConnection2 = ((RED_CONN_STATE)e).OpStateConn2;

            return l;
        }

        public static S7_USEND_URCV_VAL ToSendValue(SendReceiveValue e)
        {
            S7_USEND_URCV_VAL l = new S7_USEND_URCV_VAL();
            // The loop runs over the new structure's Data array, not the source's, so e.Data must
            // hold at least that many bytes or indexing throws; any extra source bytes are
            // dropped.
            for (int i = 0; i < l.Data.Length; ++i)
                l.Data[i] = e.Data[i];

            // DataLength is copied as given, not derived from the array, so it can differ from the
            // number of bytes copied.
            l.DataLen = e.DataLength;
            l.DataType = e.DataType;

            return l;
        }

        public static SendReceiveValue FromSendValue(object e)
        {
            SendReceiveValue l = new SendReceiveValue();
            // Here the record's array takes the library array's full length, so the whole buffer
            // is copied whatever DataLen says.
            l.Data = new byte[((S7_USEND_URCV_VAL)e).Data.Length];
            for (int i = 0; i < ((S7_USEND_URCV_VAL)e).Data.Length; ++i)
                l.Data[i] = ((S7_USEND_URCV_VAL)e).Data[i];

            l.DataLength = ((S7_USEND_URCV_VAL)e).DataLen;
            l.DataType = ((S7_USEND_URCV_VAL)e).DataType;

            return l;
        }

        public static S7_USEND_URCV ToReceiveData(SendReceiveData e)
        {
            S7_USEND_URCV l = new S7_USEND_URCV();
            // As in ToSendValue, the target's Val length sets the count, so e.Values needs at
            // least that many entries; each one goes through ToSendValue.
            for (int i = 0; i < l.Val.Length; ++i)
                l.Val[i] = ToSendValue(e.Values[i]);

            l.AnzValues = e.ValueCount;
            l.R_ID = e.ReceiveId;

            return l;
        }

        public static SendReceiveData FromReceiveData(object e)
        {
            SendReceiveData l = new SendReceiveData();
            // Every element of Val is converted, not just the first AnzValues of them.
            l.Values = new SendReceiveValue[((S7_USEND_URCV)e).Val.Length];
            for (int i = 0; i < ((S7_USEND_URCV)e).Val.Length; ++i)
                l.Values[i] = FromSendValue(((S7_USEND_URCV)e).Val[i]);

            l.ValueCount = ((S7_USEND_URCV)e).AnzValues;
            l.ReceiveId = ((S7_USEND_URCV)e).R_ID;

            return l;
        }

        public static ALL_BLOCK_COUNT ToBlockCounts(BlockCounts e)
        {
            ALL_BLOCK_COUNT l = new ALL_BLOCK_COUNT();
            // Exactly eight entries are mapped: BlockCount0 to BlockCount7 go into BC[0] to BC[7]
            // in that order.
            l.BC[0] = ToBlockCount(e.BlockCount0);
            l.BC[1] = ToBlockCount(e.BlockCount1);
            l.BC[2] = ToBlockCount(e.BlockCount2);
            l.BC[3] = ToBlockCount(e.BlockCount3);
            l.BC[4] = ToBlockCount(e.BlockCount4);
            l.BC[5] = ToBlockCount(e.BlockCount5);
            l.BC[6] = ToBlockCount(e.BlockCount6);
            l.BC[7] = ToBlockCount(e.BlockCount7);

            return l;
        }

        public static BlockCounts FromBlockCounts(object e)
        {
            BlockCounts l = new BlockCounts();
            // Reads BC[0] to BC[7], so the source array must have at least eight entries.
            l.BlockCount0 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[0]);
            l.BlockCount1 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[1]);
            l.BlockCount2 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[2]);
            l.BlockCount3 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[3]);
            l.BlockCount4 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[4]);
            l.BlockCount5 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[5]);
            l.BlockCount6 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[6]);
            l.BlockCount7 = FromBlockCount(((ALL_BLOCK_COUNT)e).BC[7]);

            return l;
        }

        public static BLOCK_COUNT ToBlockCount(BlockCountEntry e)
        {
            BLOCK_COUNT l = new BLOCK_COUNT();
            // The record's Count becomes the structure's BlockCount; FromBlockCount maps it back
            // the same way.
            l.BlockType = e.BlockType;
            l.BlockCount = e.Count;

            return l;
        }

        public static BlockCountEntry FromBlockCount(object e)
        {
            BlockCountEntry l = new BlockCountEntry();
            l.BlockType = ((BLOCK_COUNT)e).BlockType;
            l.Count = ((BLOCK_COUNT)e).BlockCount;

            return l;
        }

        public static S7_CHANGE_MSG_STATE ToMsgStateChange(MsgStateChange e)
        {
            S7_CHANGE_MSG_STATE l = new S7_CHANGE_MSG_STATE();
            // Event id, acknowledge state and result are copied unchanged.
            l.EventId = e.EventId;
            l.AckState = e.AckState;
            l.Result = e.Result;

            return l;
        }

        #endregion
    }
}
