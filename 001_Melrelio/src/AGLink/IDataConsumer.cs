/*
 * Callback target passed to IDataReceiver.Initialize, taking NCK progress and PLC results with
 * their job number.
 */
using static Melrelio.AGLink.AGL4;

namespace Melrelio.AGLink
{
    internal interface IDataConsumer 
    {
        int ConnNr { get; }
        string Name { get; }

        void NCKMessageReceived(PROGRESS progress);
        void PLCMessageReceived(RESULT40 result, int jobNr);
    }
}
