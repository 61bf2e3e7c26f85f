/*
 * Exposes completion notifications for the NCKPI operations, NCK copies to and from the NC, drive
 * mixed reads and writes, PLC backup and restore, and progress changes, each as an event whose
 * subscribers are kept in a private delegate field. Every event has explicit add and remove
 * accessors that build a new multicast delegate with Delegate.Combine or Delegate.Remove and store
 * it back in its field. All accessors are marked Synchronized, and because they are instance
 * methods they lock on the client object itself, so subscription changes to every event here are
 * serialized by that one lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Melrelio.AGLink;

namespace AGLinkAsyncClient {
    /// <summary>
    /// Encapsulates the AGLink client functionality. This class is meant
    /// to be derived from, and should not be used directly.
    /// </summary>
    internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4, IDisposable, Contracts.IPlcSession {

        #region Events
        /// <summary>
        /// Subscribing h1 and then h2 turns the field from null into h1 (Combine with null returns
        /// the other operand), and then into a list that calls h1 and then h2. Removing both
        /// handlers sets the field back to null, so a null field means there are no subscribers.
        /// </summary>
        public event AsyncEventHandler OnNCKPIIbnSsCompleted {
            // Each accessor reads the field and then writes a new delegate. Without the lock, two
            // threads subscribing at once could both read the same old list, and one write would
            // drop the other thread's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPIIbnSsCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckPIIbnSsCompletedHandler, value); }
            // Removing a handler that was never added returns the list unchanged. If one handler
            // was added twice, only its last occurrence is removed, so it stays subscribed once.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPIIbnSsCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckPIIbnSsCompletedHandler, value); }
        }

        /// <summary>
        /// Follows the same Combine/Remove pattern and uses the same instance lock as the other
        /// events.
        /// </summary>
        public event AsyncEventHandler OnNCKPIMmcSemCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPIMmcSemCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckPIMmcSemCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPIMmcSemCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckPIMmcSemCompletedHandler, value); }
        }

        /// <summary>
        /// Subscribing one handler twice keeps both copies, so that handler is called twice each
        /// time this event's list is invoked.
        /// </summary>
        public event AsyncEventHandler OnNCKPITmcrtoCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPITmcrtoCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckPITmcrtoCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPITmcrtoCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckPITmcrtoCompletedHandler, value); }
        }

        /// <summary>
        /// A null handler passed to add or remove leaves the field unchanged, because Combine and
        /// Remove return the other operand when given null.
        /// </summary>
        public event AsyncEventHandler OnNCKPITmcrtcCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPITmcrtcCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckPITmcrtcCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPITmcrtcCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckPITmcrtcCompletedHandler, value); }
        }

        /// <summary>
        /// Shares the instance lock with every other accessor. Outside code that locks on the
        /// client object therefore blocks subscriptions here until it releases the lock.
        /// </summary>
        public event AsyncEventHandler OnNCKPITmmvtlCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckPITmmvtlCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckPITmmvtlCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckPITmmvtlCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckPITmmvtlCompletedHandler, value); }
        }

        /// <summary>
        /// Delegate.Combine returns a plain Delegate, so the result is cast back to
        /// AsyncNCKFileDataEventHandler. The cast must match the field's type, or the assignment
        /// will not compile.
        /// </summary>
        public event AsyncNCKFileDataEventHandler OnNCKCopyToNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckCopyToNCCompletedHandler = (AsyncNCKFileDataEventHandler)Delegate.Combine(nckCopyToNCCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckCopyToNCCompletedHandler = (AsyncNCKFileDataEventHandler)Delegate.Remove(nckCopyToNCCompletedHandler, value); }
        }

        /// <summary>
        /// Uses the same data-carrying handler type as the copy-to-NC event, so one method can
        /// handle both directions.
        /// </summary>
        public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckCopyFromNCCompletedHandler = (AsyncNCKFileDataEventHandler)Delegate.Combine(nckCopyFromNCCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckCopyFromNCCompletedHandler = (AsyncNCKFileDataEventHandler)Delegate.Remove(nckCopyFromNCCompletedHandler, value); }
        }

        /// <summary>
        /// Kept separate from the plain copy-from-NC event, so subscribers to one are not called
        /// for the other.
        /// </summary>
        public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCAllocCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckCopyFromNCAllocCompletedHandler = (AsyncNCKFileDataEventHandler)Delegate.Combine(nckCopyFromNCAllocCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckCopyFromNCAllocCompletedHandler = (AsyncNCKFileDataEventHandler)Delegate.Remove(nckCopyFromNCAllocCompletedHandler, value); }
        }

        /// <summary>
        /// Uses the plain AsyncEventHandler instead of the data-carrying type used by the three
        /// copy events above.
        /// </summary>
        public event AsyncEventHandler OnNCKCopyFileToNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckCopyFileToNCCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckCopyFileToNCCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckCopyFileToNCCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckCopyFileToNCCompletedHandler, value); }
        }

        public event AsyncEventHandler OnNCKCopyFileFromNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nckCopyFileFromNCCompletedHandler = (AsyncEventHandler)Delegate.Combine(nckCopyFileFromNCCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nckCopyFileFromNCCompletedHandler = (AsyncEventHandler)Delegate.Remove(nckCopyFileFromNCCompletedHandler, value); }
        }

        /// <summary>
        /// One subscriber list for progress changes, with no link to any particular operation.
        /// </summary>
        public event AsyncProgressDataEventHandler OnProgressChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { asyncProgressHandler = (AsyncProgressDataEventHandler)Delegate.Combine(asyncProgressHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { asyncProgressHandler = (AsyncProgressDataEventHandler)Delegate.Remove(asyncProgressHandler, value); }
        }

        /// <summary>
        /// Each of the four drive mix events below has its own field, so subscribing to the plain
        /// form does not subscribe to its Ex form.
        /// </summary>
        public event AsyncDataRWDriveEventHandler OnDriveReadMixCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { driveReadMixCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Combine(driveReadMixCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { driveReadMixCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Remove(driveReadMixCompletedHandler, value); }
        }

        public event AsyncDataRWDriveEventHandler OnDriveReadMixExCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { driveReadMixExCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Combine(driveReadMixExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { driveReadMixExCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Remove(driveReadMixExCompletedHandler, value); }
        }

        /// <summary>
        /// Write completion has its own list, separate from the read events even though they use
        /// the same handler type.
        /// </summary>
        public event AsyncDataRWDriveEventHandler OnDriveWriteMixCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { driveWriteMixCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Combine(driveWriteMixCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { driveWriteMixCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Remove(driveWriteMixCompletedHandler, value); }
        }

        public event AsyncDataRWDriveEventHandler OnDriveWriteMixExCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { driveWriteMixExCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Combine(driveWriteMixExCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { driveWriteMixExCompletedHandler = (AsyncDataRWDriveEventHandler)Delegate.Remove(driveWriteMixExCompletedHandler, value); }
        }

        /// <summary>
        /// The backup and restore events use separate fields, so a handler for one is not called
        /// when the other completes.
        /// </summary>
        public event AsyncEventHandler OnPLCBackupCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { plcBackupCompletedHandler = (AsyncEventHandler)Delegate.Combine(plcBackupCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { plcBackupCompletedHandler = (AsyncEventHandler)Delegate.Remove(plcBackupCompletedHandler, value); }
        }

        /// <summary>
        /// The final accessor pair follows the same locking and Combine/Remove rules as every event
        /// above.
        /// </summary>
        public event AsyncEventHandler OnPLCRestoreCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { plcRestoreCompletedHandler = (AsyncEventHandler)Delegate.Combine(plcRestoreCompletedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { plcRestoreCompletedHandler = (AsyncEventHandler)Delegate.Remove(plcRestoreCompletedHandler, value); }
        }
        #endregion
    }
}
