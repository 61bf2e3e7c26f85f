/*
 * Exposes completion events for the NCK PI services, NC file copies, drive mixed reads and writes
 * and PLC backup, plus a progress event, each with explicit add and remove accessors. Each
 * accessor keeps its subscribers in one delegate field of the event's own type, merging handlers
 * with Delegate.Combine, taking them out with Delegate.Remove, and casting the result back. A
 * field stays null until its first handler is added and goes back to null when its last handler is
 * removed, so any code that invokes these fields has to allow for null. Four delegate types are
 * used, and every event has a separate field, so a handler hears only the event it subscribed to.
 */
using System;

namespace Melrelio.AGLink
{
	/// <summary>
	/// AGLink Base for classname AGLink4 derived from InternalBase
	/// </summary>
	internal abstract partial class AGLink4 : InternalBase, IAGLink4, IDisposable, IDataConsumer
	{

		#region Definition of all AGLink API Events
		
		/// <summary>
		/// NCKPIExtMod AGLink4.OnNCKPIExtModCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIExtModCompleted
		{
			// Delegate.Combine returns the other operand when one side is null, so the first
			// handler becomes the field itself, and later handlers are appended in subscription
			// order. For example, adding A and then B gives [A, B]. Adding the same handler twice
			// lists it twice, so it runs twice per invocation.
			add { _NCK_PI_EXTMOD = (AsyncEventHandler)Delegate.Combine( _NCK_PI_EXTMOD , value ); }
			// Delegate.Remove takes out the last occurrence of the handler, leaves the field
			// unchanged if the handler is absent, and returns null once nothing is left. For
			// example, removing A from [A, B, A] gives [A, B], and removing A and then B from [A,
			// B] ends at null.
			remove { _NCK_PI_EXTMOD = (AsyncEventHandler)Delegate.Remove( _NCK_PI_EXTMOD , value ); }
		}

		/// <summary>
		/// NCKPISelect AGLink4.OnNCKPISelectCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPISelectCompleted
		{
			// The cast is needed because Combine is declared to return Delegate. With both
			// operands of type AsyncEventHandler, the combined delegate has that runtime type, and
			// a null result casts to null without error.
			add { _NCK_PI_SELECT = (AsyncEventHandler)Delegate.Combine( _NCK_PI_SELECT , value ); }
			// Removing null, or a handler that was never added, leaves _NCK_PI_SELECT as it was
			// and throws nothing.
			remove { _NCK_PI_SELECT = (AsyncEventHandler)Delegate.Remove( _NCK_PI_SELECT , value ); }
		}

		/// <summary>
		/// NCKPIFDele AGLink4.OnNCKPIFDeleCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFDeleCompleted
		{
			add { _NCK_PI_F_DELE = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_DELE , value ); }
			remove { _NCK_PI_F_DELE = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_DELE , value ); }
		}

		/// <summary>
		/// NCKPIFXFer AGLink4.OnNCKPIFXFerCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFXFerCompleted
		{
			// File-transfer completions are kept in _NCK_PI_F_XFER alone, apart from the other
			// file events.
			add { _NCK_PI_F_XFER = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_XFER , value ); }
			remove { _NCK_PI_F_XFER = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_XFER , value ); }
		}

		/// <summary>
		/// NCKPIFProt AGLink4.OnNCKPIFProtCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFProtCompleted
		{
			add { _NCK_PI_F_PROT = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_PROT , value ); }
			remove { _NCK_PI_F_PROT = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_PROT , value ); }
		}

		/// <summary>
		/// NCKPIFRena AGLink4.OnNCKPIFRenaCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFRenaCompleted
		{
			// Rename completions have their own list in _NCK_PI_F_RENA.
			add { _NCK_PI_F_RENA = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_RENA , value ); }
			remove { _NCK_PI_F_RENA = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_RENA , value ); }
		}

		/// <summary>
		/// NCKPILogin AGLink4.OnNCKPILoginCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPILoginCompleted
		{
			add { _NCK_PI_LOGIN = (AsyncEventHandler)Delegate.Combine( _NCK_PI_LOGIN , value ); }
			remove { _NCK_PI_LOGIN = (AsyncEventHandler)Delegate.Remove( _NCK_PI_LOGIN , value ); }
		}

		/// <summary>
		/// NCKPILogout AGLink4.OnNCKPILogoutCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPILogoutCompleted
		{
			// Login and logout completions are kept in separate fields, so subscribing to one
			// never delivers the other.
			add { _NCK_PI_LOGOUT = (AsyncEventHandler)Delegate.Combine( _NCK_PI_LOGOUT , value ); }
			remove { _NCK_PI_LOGOUT = (AsyncEventHandler)Delegate.Remove( _NCK_PI_LOGOUT , value ); }
		}

		/// <summary>
		/// NCKPIFOpen AGLink4.OnNCKPIFOpenCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFOpenCompleted
		{
			add { _NCK_PI_F_OPEN = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_OPEN , value ); }
			remove { _NCK_PI_F_OPEN = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_OPEN , value ); }
		}

		/// <summary>
		/// NCKPIFOper AGLink4.OnNCKPIFOperCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFOperCompleted
		{
			add { _NCK_PI_F_OPER = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_OPER , value ); }
			remove { _NCK_PI_F_OPER = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_OPER , value ); }
		}

		/// <summary>
		/// NCKPIFSeek AGLink4.OnNCKPIFSeekCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFSeekCompleted
		{
			add { _NCK_PI_F_SEEK = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_SEEK , value ); }
			remove { _NCK_PI_F_SEEK = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_SEEK , value ); }
		}

		/// <summary>
		/// NCKPIFClos AGLink4.OnNCKPIFClosCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFClosCompleted
		{
			add { _NCK_PI_F_CLOS = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_CLOS , value ); }
			remove { _NCK_PI_F_CLOS = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_CLOS , value ); }
		}

		/// <summary>
		/// NCKPICopy AGLink4.OnNCKPICopyCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICopyCompleted
		{
			// This event stores its handlers in _NCK_PI_F_COPY, whose name carries an F_ that the
			// event name lacks. Any rename has to keep this event and that field paired.
			add { _NCK_PI_F_COPY = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_COPY , value ); }
			remove { _NCK_PI_F_COPY = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_COPY , value ); }
		}

		/// <summary>
		/// NCKPIPror AGLink4.OnNCKPIProrCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIProrCompleted
		{
			// OnNCKPIProrCompleted also pairs with an F_ field, _NCK_PI_F_PROR.
			add { _NCK_PI_F_PROR = (AsyncEventHandler)Delegate.Combine( _NCK_PI_F_PROR , value ); }
			remove { _NCK_PI_F_PROR = (AsyncEventHandler)Delegate.Remove( _NCK_PI_F_PROR , value ); }
		}

		/// <summary>
		/// NCKPICancel AGLink4.OnNCKPICancelCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICancelCompleted
		{
			// Cancel completions go to _NCK_PI_CANCEL under the same Combine and Remove rules as
			// every other event here.
			add { _NCK_PI_CANCEL = (AsyncEventHandler)Delegate.Combine( _NCK_PI_CANCEL , value ); }
			remove { _NCK_PI_CANCEL = (AsyncEventHandler)Delegate.Remove( _NCK_PI_CANCEL , value ); }
		}

		/// <summary>
		/// NCKPICrcedn AGLink4.OnNCKPICrcednCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICrcednCompleted
		{
			add { _NCK_PI_CRCEDN = (AsyncEventHandler)Delegate.Combine( _NCK_PI_CRCEDN , value ); }
			remove { _NCK_PI_CRCEDN = (AsyncEventHandler)Delegate.Remove( _NCK_PI_CRCEDN , value ); }
		}

		/// <summary>
		/// NCKPIDelece AGLink4.OnNCKPIDeleceCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIDeleceCompleted
		{
			add { _NCK_PI_DELECE = (AsyncEventHandler)Delegate.Combine( _NCK_PI_DELECE , value ); }
			remove { _NCK_PI_DELECE = (AsyncEventHandler)Delegate.Remove( _NCK_PI_DELECE , value ); }
		}

		/// <summary>
		/// NCKPIDeleto AGLink4.OnNCKPIDeletoCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIDeletoCompleted
		{
			add { _NCK_PI_DELETO = (AsyncEventHandler)Delegate.Combine( _NCK_PI_DELETO , value ); }
			remove { _NCK_PI_DELETO = (AsyncEventHandler)Delegate.Remove( _NCK_PI_DELETO , value ); }
		}

		/// <summary>
		/// NCKPICreato AGLink4.OnNCKPICreatoCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICreatoCompleted
		{
			add { _NCK_PI_CREATO = (AsyncEventHandler)Delegate.Combine( _NCK_PI_CREATO , value ); }
			remove { _NCK_PI_CREATO = (AsyncEventHandler)Delegate.Remove( _NCK_PI_CREATO , value ); }
		}

		/// <summary>
		/// NCKPIIbnSs AGLink4.OnNCKPIIbnSsCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIIbnSsCompleted
		{
			// The field name _NCK_PI_IBN_SS has an extra underscore that the event name lacks; the
			// pairing is set only by this accessor.
			add { _NCK_PI_IBN_SS = (AsyncEventHandler)Delegate.Combine( _NCK_PI_IBN_SS , value ); }
			remove { _NCK_PI_IBN_SS = (AsyncEventHandler)Delegate.Remove( _NCK_PI_IBN_SS , value ); }
		}

		/// <summary>
		/// NCKPIMmcSem AGLink4.OnNCKPIMmcSemCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIMmcSemCompleted
		{
			// The event name MmcSem maps to the field _NCK_PI_MMCSEM, which has no underscore
			// between its two parts.
			add { _NCK_PI_MMCSEM = (AsyncEventHandler)Delegate.Combine( _NCK_PI_MMCSEM , value ); }
			remove { _NCK_PI_MMCSEM = (AsyncEventHandler)Delegate.Remove( _NCK_PI_MMCSEM , value ); }
		}

		/// <summary>
		/// NCKPITmcrto AGLink4.OnNCKPITmcrtoCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPITmcrtoCompleted
		{
			add { _NCK_PI_TMCRTO = (AsyncEventHandler)Delegate.Combine( _NCK_PI_TMCRTO , value ); }
			remove { _NCK_PI_TMCRTO = (AsyncEventHandler)Delegate.Remove( _NCK_PI_TMCRTO , value ); }
		}

		/// <summary>
		/// NCKPITmcrtc AGLink4.OnNCKPITmcrtcCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPITmcrtcCompleted
		{
			add { _NCK_PI_TMCRTC = (AsyncEventHandler)Delegate.Combine( _NCK_PI_TMCRTC , value ); }
			remove { _NCK_PI_TMCRTC = (AsyncEventHandler)Delegate.Remove( _NCK_PI_TMCRTC , value ); }
		}

		/// <summary>
		/// NCKPITmmvtl AGLink4.OnNCKPITmmvtlCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPITmmvtlCompleted
		{
			add { _NCK_PI_TMMVTL = (AsyncEventHandler)Delegate.Combine( _NCK_PI_TMMVTL , value ); }
			remove { _NCK_PI_TMMVTL = (AsyncEventHandler)Delegate.Remove( _NCK_PI_TMMVTL , value ); }
		}

		/// <summary>
		/// NCKCopyToNC AGLink4.OnNCKCopyToNCCompleted Event Handler
		/// </summary>
		public event AsyncNCKFileDataEventHandler OnNCKCopyToNCCompleted
		{
			// This event uses AsyncNCKFileDataEventHandler instead of AsyncEventHandler. Both
			// operands of Combine have this type, so the cast holds. Combining delegates of
			// different types in one field would make Combine throw ArgumentException.
			add { _NCK_CopyToNC = (AsyncNCKFileDataEventHandler)Delegate.Combine( _NCK_CopyToNC , value ); }
			remove { _NCK_CopyToNC = (AsyncNCKFileDataEventHandler)Delegate.Remove( _NCK_CopyToNC , value ); }
		}

		/// <summary>
		/// NCKCopyFromNC AGLink4.OnNCKCopyFromNCCompleted Event Handler
		/// </summary>
		public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCCompleted
		{
			// Copy-from-NC completions keep their own list, apart from the copy-to-NC list above.
			add { _NCK_CopyFromNC = (AsyncNCKFileDataEventHandler)Delegate.Combine( _NCK_CopyFromNC , value ); }
			remove { _NCK_CopyFromNC = (AsyncNCKFileDataEventHandler)Delegate.Remove( _NCK_CopyFromNC , value ); }
		}

		/// <summary>
		/// NCKCopyFromNCAlloc AGLink4.OnNCKCopyFromNCAllocCompleted Event Handler
		/// </summary>
		public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCAllocCompleted
		{
			// The Alloc variant has its own field, _NCK_CopyFromNCAlloc, so its subscribers are
			// not called for OnNCKCopyFromNCCompleted.
			add { _NCK_CopyFromNCAlloc = (AsyncNCKFileDataEventHandler)Delegate.Combine( _NCK_CopyFromNCAlloc , value ); }
			remove { _NCK_CopyFromNCAlloc = (AsyncNCKFileDataEventHandler)Delegate.Remove( _NCK_CopyFromNCAlloc , value ); }
		}

		/// <summary>
		/// NCKCopyFileToNC AGLink4.OnNCKCopyFileToNCCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKCopyFileToNCCompleted
		{
			// Unlike the three copy events above, the file-based copy events use plain
			// AsyncEventHandler, and their handlers must match that signature.
			add { _NCK_CopyFileToNC = (AsyncEventHandler)Delegate.Combine( _NCK_CopyFileToNC , value ); }
			remove { _NCK_CopyFileToNC = (AsyncEventHandler)Delegate.Remove( _NCK_CopyFileToNC , value ); }
		}

		/// <summary>
		/// NCKCopyFileFromNC AGLink4.OnNCKCopyFileFromNCCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKCopyFileFromNCCompleted
		{
			add { _NCK_CopyFileFromNC = (AsyncEventHandler)Delegate.Combine( _NCK_CopyFileFromNC , value ); }
			remove { _NCK_CopyFileFromNC = (AsyncEventHandler)Delegate.Remove( _NCK_CopyFileFromNC , value ); }
		}

		/// <summary>
		/// ProgressChanged AGLink4.OnProgressChanged Event Handler
		/// </summary>
		public event AsyncProgressDataEventHandler OnProgressChanged
		{
			// Progress handlers collect in _ProgressChanged as a multicast
			// AsyncProgressDataEventHandler. When it is invoked, each handler runs in the order it
			// was added.
			add { _ProgressChanged = (AsyncProgressDataEventHandler)Delegate.Combine( _ProgressChanged , value ); }
			remove { _ProgressChanged = (AsyncProgressDataEventHandler)Delegate.Remove( _ProgressChanged , value ); }
		}

		/// <summary>
		/// NCKPIDriveReadMix AGLink4.OnDriveReadMixCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveReadMixCompleted
		{
			// The four drive events share the type AsyncDataRWDriveEventHandler, yet each has its
			// own field, so one handler can be attached to several of them without their lists
			// affecting each other.
			add { _Drive_ReadMix = (AsyncDataRWDriveEventHandler)Delegate.Combine( _Drive_ReadMix , value ); }
			remove { _Drive_ReadMix = (AsyncDataRWDriveEventHandler)Delegate.Remove( _Drive_ReadMix , value ); }
		}

		/// <summary>
		/// NCKPIDriveReadMixEx AGLink4.OnDriveReadMixExCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveReadMixExCompleted
		{
			// The Ex read variant has a list separate from the plain mixed read in _Drive_ReadMix.
			add { _Drive_ReadMixEx = (AsyncDataRWDriveEventHandler)Delegate.Combine( _Drive_ReadMixEx , value ); }
			remove { _Drive_ReadMixEx = (AsyncDataRWDriveEventHandler)Delegate.Remove( _Drive_ReadMixEx , value ); }
		}

		/// <summary>
		/// NCKPIDriveWriteMix AGLink4.OnDriveWriteMixCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveWriteMixCompleted
		{
			// Write completions go to _Drive_WriteMix, apart from both read lists.
			add { _Drive_WriteMix = (AsyncDataRWDriveEventHandler)Delegate.Combine( _Drive_WriteMix , value ); }
			remove { _Drive_WriteMix = (AsyncDataRWDriveEventHandler)Delegate.Remove( _Drive_WriteMix , value ); }
		}

		/// <summary>
		/// NCKPIDriveWriteMixEx AGLink4.OnDriveWriteMixExCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveWriteMixExCompleted
		{
			// The Ex write variant keeps its handlers in _Drive_WriteMixEx only.
			add { _Drive_WriteMixEx = (AsyncDataRWDriveEventHandler)Delegate.Combine( _Drive_WriteMixEx , value ); }
			remove { _Drive_WriteMixEx = (AsyncDataRWDriveEventHandler)Delegate.Remove( _Drive_WriteMixEx , value ); }
		}

		/// <summary>
		/// PLCBackup AGLink4.OnPLCBackupCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnPLCBackupCompleted
		{
			// PLC backup completions use the plain AsyncEventHandler and are stored in
			// _PLC_Backup.
			add { _PLC_Backup = (AsyncEventHandler)Delegate.Combine( _PLC_Backup , value ); }
			// Delegates are immutable, so Remove builds a new invocation list and this assignment
			// replaces the field reference. A copy of the field taken earlier still holds, and can
			// still call, the removed handler.
			remove { _PLC_Backup = (AsyncEventHandler)Delegate.Remove( _PLC_Backup , value ); }
		}

		#endregion

	}
}
