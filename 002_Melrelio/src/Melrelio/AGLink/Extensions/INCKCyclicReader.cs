using System;

namespace Melrelio.AGLink.Extensions
{
    /// <summary>
    /// Cyclic reading of NCK data over an IAGLink4 in asynchronous mode: each cycle's data comes
    /// with OnDataReceived, failed job calls with ErrorOccurred.
    /// </summary>
    public interface INCKCyclicReader
    {
        event AsyncNCKCyclicReadEventHandler OnDataReceived;
        event CyclicReaderErrorEventHandler ErrorOccurred;

        /// <summary>
        /// Cycle time in ms.
        /// </summary>
        Int32 Intervall { get; set; }
        /// <summary>
        /// Number of cycles to read; a negative value reads until Stop.
        /// </summary>
        Int32 MaxCycles { get; set; }
        Int32 CurrentCycleCount { get; }
        Boolean IsActive { get; }
        Boolean IsPaused { get; }

        void Start(AGL4.NckDataRW[] datadefinition, bool informOnChange);
        void Stop();
        void Pause();
        void Resume();
    }
}
