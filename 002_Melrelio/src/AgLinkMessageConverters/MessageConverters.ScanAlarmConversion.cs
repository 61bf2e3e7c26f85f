/*
 * Converts scan and alarm records in both directions between the Native* structures and the S7_*
 * structures, field by field, with no shared state between calls. Scan conversion nests: a scan
 * converts each of its scan values, and each scan value converts each of its additional values.
 * Timestamps go through MapTimestamp toward S7 and ToTimestamp back. The To* methods fill arrays
 * on the S7 side, whose lengths come from its constructors. The From* methods take an object, cast
 * it to the expected S7 type, and size each new native array from the source.
 */
using AglLinkApi;

namespace AgLinkMessageConverters
{
    internal abstract partial class MessageConverters
    {
            public static S7_SCAN ToS7Scan(NativeScan e)
                    {
                        S7_SCAN scan = default(S7_SCAN);
                        {
                            int index;
                            scan = new S7_SCAN();
                            scan.AnzValues = e.ValueCount;
                            // The loop bound is the length of the S7_SCAN's ScanVal array, not
                            // e.ValueCount, so every slot is filled. e.ScanValues must hold at
                            // least that many elements, or indexing throws
                            // IndexOutOfRangeException.
                            for (index = 0; index < scan.ScanVal.Length; index++)
                            {
                                scan.ScanVal[index] = ToS7ScanValue(e.ScanValues[index]);
                            }
                            // The timestamp is converted by MapTimestamp, while Intervall is
                            // copied unchanged from Interval.
                            scan.Timestamp = MapTimestamp(e.Timestamp);
                            scan.Intervall = e.Interval;
                        }
                        return scan;
                    }

                    public static S7_ALARM ToS7Alarm(NativeAlarm e)
                    {
                        S7_ALARM alarm = default(S7_ALARM);
                        {
                            alarm = new S7_ALARM();
                            // Indexes 0 through 9 are always written, whatever e.AddValueCount
                            // says. AlarmAddVal therefore needs at least ten slots, and the count
                            // is copied separately below as AnzAddValues.
                            alarm.AlarmAddVal[0] = MapAlarmAddValue(e.AddValue0);
                            alarm.AlarmAddVal[1] = MapAlarmAddValue(e.AddValue1);
                            alarm.AlarmAddVal[2] = MapAlarmAddValue(e.AddValue2);
                            alarm.AlarmAddVal[3] = MapAlarmAddValue(e.AddValue3);
                            alarm.AlarmAddVal[4] = MapAlarmAddValue(e.AddValue4);
                            alarm.AlarmAddVal[5] = MapAlarmAddValue(e.AddValue5);
                            alarm.AlarmAddVal[6] = MapAlarmAddValue(e.AddValue6);
                            alarm.AlarmAddVal[7] = MapAlarmAddValue(e.AddValue7);
                            alarm.AlarmAddVal[8] = MapAlarmAddValue(e.AddValue8);
                            alarm.AlarmAddVal[9] = MapAlarmAddValue(e.AddValue9);
                            alarm.MsgType = e.MsgType;
                            alarm.Severity = e.Severity;
                            alarm.AnzAddValues = e.AddValueCount;
                            alarm.EventId = e.EventId;
                            alarm.State = e.State;
                            alarm.Timestamp = MapTimestamp(e.Timestamp);
                            alarm.EventState = e.EventState;
                            alarm.AckActive = e.AckActive;
                            alarm.AckState = e.AckState;
                        }
                        return alarm;
                    }

                    /// <summary>
                    /// Converts one scan entry: each additional value goes through ToScanAddValue,
                    /// and the count, event id and state fields are copied as they are.
                    /// </summary>
                    public static S7_SCAN_VALUE ToS7ScanValue(NativeScanValue e)
                    {
                        S7_SCAN_VALUE scanValue = default(S7_SCAN_VALUE);
                        int index;
                        {
                            scanValue = new S7_SCAN_VALUE();
                            // As in ToS7Scan, the bound comes from the destination array, so
                            // e.AddValues must be at least as long as scanValue.AddValues.
                            for (index = 0; index < scanValue.AddValues.Length; index++)
                            {
                                scanValue.AddValues[index] = ToScanAddValue(e.AddValues[index]);
                            }
                            scanValue.AnzAddValues = e.AddValueCount;
                            scanValue.EventId = e.EventId;
                            scanValue.State = e.State;
                            scanValue.AckState = e.AckState;
                            scanValue.EventState = e.EventState;
                        }
                        return scanValue;
                    }

                    /// <summary>
                    /// The source is cast to S7_SCAN on each access; an object of another type
                    /// throws InvalidCastException.
                    /// </summary>
                    public static NativeScan FromS7Scan(object source)
                    {
                        NativeScan scan = default(NativeScan);
                        int index;
                        {
                            scan = new NativeScan();
                            scan.ValueCount = ((S7_SCAN)source).AnzValues;
                            // The native array takes the source array's full length rather than
                            // AnzValues, so every entry is converted. For example, a ScanVal of 32
                            // entries with AnzValues 3 still yields 32 NativeScanValue elements,
                            // and ValueCount holds 3.
                            scan.ScanValues = new NativeScanValue[((S7_SCAN)source).ScanVal.Length];
                            for (index = 0; index < scan.ScanValues.Length; index++)
                            {
                                scan.ScanValues[index] = FromS7ScanValue(((S7_SCAN)source).ScanVal[index]);
                            }
                            // The reserved field is set to zero explicitly instead of being taken
                            // from the source.
                            scan.Reserved = 0;
                            scan.Timestamp = ToTimestamp(((S7_SCAN)source).Timestamp);
                            scan.Interval = ((S7_SCAN)source).Intervall;
                        }
                        return scan;
                    }

                    /// <summary>
                    /// This is the reverse of ToS7Alarm. The ten numbered AddValue fields are read
                    /// from AlarmAddVal indexes 0 to 9, so the source array needs at least ten
                    /// entries.
                    /// </summary>
                    public static NativeAlarm FromS7Alarm(object source)
                    {
                        NativeAlarm alarm = default(NativeAlarm);
                        {
                            alarm = new NativeAlarm();
                            alarm.AddValue0 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[0]);
                            alarm.AddValue1 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[1]);
                            alarm.AddValue2 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[2]);
                            alarm.AddValue3 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[3]);
                            alarm.AddValue4 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[4]);
                            alarm.AddValue5 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[5]);
                            alarm.AddValue6 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[6]);
                            alarm.AddValue7 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[7]);
                            alarm.AddValue8 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[8]);
                            alarm.AddValue9 = ToAlarmAddValue(((S7_ALARM)source).AlarmAddVal[9]);
                            alarm.MsgType = ((S7_ALARM)source).MsgType;
                            alarm.Severity = ((S7_ALARM)source).Severity;
                            alarm.AddValueCount = ((S7_ALARM)source).AnzAddValues;
                            // Both reserved fields are zeroed, and the real fields between them
                            // are copied in place.
                            alarm.Reserved1 = 0;
                            alarm.EventId = ((S7_ALARM)source).EventId;
                            alarm.State = ((S7_ALARM)source).State;
                            alarm.Reserved2 = 0;
                            alarm.Timestamp = ToTimestamp(((S7_ALARM)source).Timestamp);
                            alarm.EventState = ((S7_ALARM)source).EventState;
                            alarm.AckActive = ((S7_ALARM)source).AckActive;
                            alarm.AckState = ((S7_ALARM)source).AckState;
                        }
                        return alarm;
                    }

                    public static NativeScanValue FromS7ScanValue(object source)
                    {
                        NativeScanValue scanValue;
                        {
                            scanValue = new NativeScanValue();
                            // The length comes from the source's AddValues array, so the native
                            // entry has as many additional values as the S7 entry, whatever
                            // AnzAddValues says.
                            scanValue.AddValues = new NativeScanAddValue[((S7_SCAN_VALUE)source).AddValues.Length];
                            {
                                int index;
                                for (index = 0; index < scanValue.AddValues.Length; index++)
                                {
                                    scanValue.AddValues[index] = FromScanAddValue(((S7_SCAN_VALUE)source).AddValues[index]);
                                }
                            }
                            scanValue.AddValueCount = ((S7_SCAN_VALUE)source).AnzAddValues;
                            scanValue.EventId = ((S7_SCAN_VALUE)source).EventId;
                            scanValue.State = ((S7_SCAN_VALUE)source).State;
                            scanValue.AckState = ((S7_SCAN_VALUE)source).AckState;
                            scanValue.EventState = ((S7_SCAN_VALUE)source).EventState;
                        }
                        return scanValue;
                    }

                    /// <summary>
                    /// Copies one alarm additional value into a new native structure. The cast
                    /// requires an S7_ALARM_ADD_VALUE, and other types throw InvalidCastException.
                    /// </summary>
                    public static NativeAlarmAddValue ToAlarmAddValue(object source)
                    {
                        NativeAlarmAddValue addValue = default(NativeAlarmAddValue);
                        int index;
                        {
                            addValue = new NativeAlarmAddValue();
                            // DataLen is copied as is and is not checked against the length of
                            // Data, so the two can differ in the result just as in the source.
                            addValue.DataLength = ((S7_ALARM_ADD_VALUE)source).DataLen;
                            addValue.DataType = ((S7_ALARM_ADD_VALUE)source).DataType;
                            // A new byte array of the same length is allocated and filled element
                            // by element. The native value therefore does not share its Data array
                            // with the S7 value, and later changes to one do not show in the
                            // other.
                            addValue.Data = new byte[((S7_ALARM_ADD_VALUE)source).Data.Length];
                            for (index = 0; index < addValue.Data.Length; index++)
                            {
                                addValue.Data[index] = ((S7_ALARM_ADD_VALUE)source).Data[index];
                            }
                        }
                        return addValue;
                    }
    }
}
