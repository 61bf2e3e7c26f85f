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
        /// Each event's add and remove accessors are marked Synchronized, so for this instance
        /// member they lock on the object itself. That lock serialises every subscribe and
        /// unsubscribe across all events on this class. Any other code that locks on this object
        /// will contend with these accessors.
        /// </summary>
        public event AsyncEventHandler OnNCKPIIbnSsCompleted {
            // The lock is needed because Delegate.Combine builds a new invocation list and then
            // assigns it back to the field. Two unguarded concurrent adds could each read the same
            // old list, and one handler would be lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue143 = (AsyncEventHandler)Delegate.Combine(cachedValue143, value); }
            // Delegate.Remove takes out only the last matching occurrence of the handler. A
            // handler that was added twice stays subscribed once after a single remove. Removing a
            // handler that was never added leaves the list as it was.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue143 = (AsyncEventHandler)Delegate.Remove(cachedValue143, value); }
        }

        /// <summary>
        /// The backing field becomes null once the last handler is removed. Code that raises the
        /// event should copy the field to a local and null-check it before invoking.
        /// </summary>
        public event AsyncEventHandler OnNCKPIMmcSemCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue144 = (AsyncEventHandler)Delegate.Combine(cachedValue144, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue144 = (AsyncEventHandler)Delegate.Remove(cachedValue144, value); }
        }

        public event AsyncEventHandler OnNCKPITmcrtoCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue145 = (AsyncEventHandler)Delegate.Combine(cachedValue145, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue145 = (AsyncEventHandler)Delegate.Remove(cachedValue145, value); }
        }

        public event AsyncEventHandler OnNCKPITmcrtcCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue146 = (AsyncEventHandler)Delegate.Combine(cachedValue146, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue146 = (AsyncEventHandler)Delegate.Remove(cachedValue146, value); }
        }

        public event AsyncEventHandler OnNCKPITmmvtlCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue147 = (AsyncEventHandler)Delegate.Combine(cachedValue147, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue147 = (AsyncEventHandler)Delegate.Remove(cachedValue147, value); }
        }

        /// <summary>
        /// The file-transfer completion events use AsyncNCKFileDataEventHandler rather than
        /// AsyncEventHandler. Their subscribers therefore receive the handler type that carries
        /// file data.
        /// </summary>
        public event AsyncNCKFileDataEventHandler OnNCKCopyToNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue148 = (AsyncNCKFileDataEventHandler)Delegate.Combine(cachedValue148, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue148 = (AsyncNCKFileDataEventHandler)Delegate.Remove(cachedValue148, value); }
        }

        public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue149 = (AsyncNCKFileDataEventHandler)Delegate.Combine(cachedValue149, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue149 = (AsyncNCKFileDataEventHandler)Delegate.Remove(cachedValue149, value); }
        }

        public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCAllocCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue150 = (AsyncNCKFileDataEventHandler)Delegate.Combine(cachedValue150, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue150 = (AsyncNCKFileDataEventHandler)Delegate.Remove(cachedValue150, value); }
        }

        /// <summary>
        /// CopyFileToNC and CopyFileFromNC completions use the plain AsyncEventHandler, unlike the
        /// CopyToNC and CopyFromNC variants above.
        /// </summary>
        public event AsyncEventHandler OnNCKCopyFileToNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue151 = (AsyncEventHandler)Delegate.Combine(cachedValue151, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue151 = (AsyncEventHandler)Delegate.Remove(cachedValue151, value); }
        }

        public event AsyncEventHandler OnNCKCopyFileFromNCCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue152 = (AsyncEventHandler)Delegate.Combine(cachedValue152, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue152 = (AsyncEventHandler)Delegate.Remove(cachedValue152, value); }
        }

        /// <summary>
        /// Progress subscribers for all operations share this single delegate field. It is not
        /// split per operation.
        /// </summary>
        public event AsyncProgressDataEventHandler OnProgressChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { asyncProgressHandler = (AsyncProgressDataEventHandler)Delegate.Combine(asyncProgressHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { asyncProgressHandler = (AsyncProgressDataEventHandler)Delegate.Remove(asyncProgressHandler, value); }
        }

        /// <summary>
        /// The drive read and write completions, in both their plain and Ex forms, each have their
        /// own field. A handler subscribed to one form is not called for the other.
        /// </summary>
        public event AsyncDataRWDriveEventHandler OnDriveReadMixCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue154 = (AsyncDataRWDriveEventHandler)Delegate.Combine(cachedValue154, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue154 = (AsyncDataRWDriveEventHandler)Delegate.Remove(cachedValue154, value); }
        }

        public event AsyncDataRWDriveEventHandler OnDriveReadMixExCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue155 = (AsyncDataRWDriveEventHandler)Delegate.Combine(cachedValue155, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue155 = (AsyncDataRWDriveEventHandler)Delegate.Remove(cachedValue155, value); }
        }

        public event AsyncDataRWDriveEventHandler OnDriveWriteMixCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue156 = (AsyncDataRWDriveEventHandler)Delegate.Combine(cachedValue156, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue156 = (AsyncDataRWDriveEventHandler)Delegate.Remove(cachedValue156, value); }
        }

        public event AsyncDataRWDriveEventHandler OnDriveWriteMixExCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue157 = (AsyncDataRWDriveEventHandler)Delegate.Combine(cachedValue157, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue157 = (AsyncDataRWDriveEventHandler)Delegate.Remove(cachedValue157, value); }
        }

        /// <summary>
        /// Backup and restore keep separate delegate fields, so subscribing to one does not deliver
        /// notices for the other.
        /// </summary>
        public event AsyncEventHandler OnPLCBackupCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue158 = (AsyncEventHandler)Delegate.Combine(cachedValue158, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue158 = (AsyncEventHandler)Delegate.Remove(cachedValue158, value); }
        }

        public event AsyncEventHandler OnPLCRestoreCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cachedValue159 = (AsyncEventHandler)Delegate.Combine(cachedValue159, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cachedValue159 = (AsyncEventHandler)Delegate.Remove(cachedValue159, value); }
        }
        #endregion
    }
}
