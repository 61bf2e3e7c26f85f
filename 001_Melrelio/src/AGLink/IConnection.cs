/*
 * Common connection settings and status; IRfc1006 inherits it, while IAGLink4Simotion and
 * IAGLink4Tia declare the same members themselves rather than inheriting.
 */
using System;
    
namespace Melrelio.AGLink
{
    public interface IConnection : IDisposable 
    {
        string Name { get; set; }
        string ConnErrorMessage { get; }
        int ConnErrorCode { get; }
        int ConnNr { get; }
        int DevNr { get; set; }
        int PlcNr { get; set; }
        int Timeout { get; set; }
        int ReconnectRetries { get; set; }
        int ReconnectTimeout { get; set; }
        bool AutoReconnect { get; set; }
        bool AutoDisconnect { get; set; }
        bool Connected { get; }
        bool IsReconnecting { get; }
    }
}
