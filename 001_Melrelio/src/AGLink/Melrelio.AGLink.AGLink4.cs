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
			// The backing field starts out null, and Delegate.Combine then returns the added
			// handler itself. The cast is needed because Combine returns the base Delegate type.
			add { fa = (AsyncEventHandler)Delegate.Combine( fa , value ); }
			// Remove takes off the last matching entry in the invocation list. When the last
			// handler goes, the result is null, so whoever raises the event must check for null
			// first. Removing a handler that was never added leaves the field unchanged.
			remove { fa = (AsyncEventHandler)Delegate.Remove( fa , value ); }
		}

		/// <summary>
		/// NCKPISelect AGLink4.OnNCKPISelectCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPISelectCompleted
		{
			// Adding the same handler twice puts it in the list twice, so it runs twice on each
			// completion until it is removed twice.
			add { fb = (AsyncEventHandler)Delegate.Combine( fb , value ); }
			// Each event keeps its own backing field. Pointing two events at one field would make
			// both events invoke each other's subscribers.
			remove { fb = (AsyncEventHandler)Delegate.Remove( fb , value ); }
		}

		/// <summary>
		/// NCKPIFDele AGLink4.OnNCKPIFDeleCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFDeleCompleted
		{
			add { fc = (AsyncEventHandler)Delegate.Combine( fc , value ); }
			remove { fc = (AsyncEventHandler)Delegate.Remove( fc , value ); }
		}

		/// <summary>
		/// NCKPIFXFer AGLink4.OnNCKPIFXFerCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFXFerCompleted
		{
			// Combine and Remove build a new delegate rather than changing the existing one, so a
			// copy read earlier still holds the old handler list.
			add { fd = (AsyncEventHandler)Delegate.Combine( fd , value ); }
			remove { fd = (AsyncEventHandler)Delegate.Remove( fd , value ); }
		}

		/// <summary>
		/// NCKPIFProt AGLink4.OnNCKPIFProtCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFProtCompleted
		{
			// A null value is allowed here: Combine returns the current list unchanged.
			add { fe = (AsyncEventHandler)Delegate.Combine( fe , value ); }
			remove { fe = (AsyncEventHandler)Delegate.Remove( fe , value ); }
		}

		/// <summary>
		/// NCKPIFRena AGLink4.OnNCKPIFRenaCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFRenaCompleted
		{
			add { ff = (AsyncEventHandler)Delegate.Combine( ff , value ); }
			remove { ff = (AsyncEventHandler)Delegate.Remove( ff , value ); }
		}

		/// <summary>
		/// NCKPILogin AGLink4.OnNCKPILoginCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPILoginCompleted
		{
			add { fg = (AsyncEventHandler)Delegate.Combine( fg , value ); }
			remove { fg = (AsyncEventHandler)Delegate.Remove( fg , value ); }
		}

		/// <summary>
		/// NCKPILogout AGLink4.OnNCKPILogoutCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPILogoutCompleted
		{
			add { fh = (AsyncEventHandler)Delegate.Combine( fh , value ); }
			remove { fh = (AsyncEventHandler)Delegate.Remove( fh , value ); }
		}

		/// <summary>
		/// NCKPIFOpen AGLink4.OnNCKPIFOpenCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFOpenCompleted
		{
			// The open, operate, seek and close completion events each have their own field, so a
			// subscriber has to attach to each step it wants to observe.
			add { fi = (AsyncEventHandler)Delegate.Combine( fi , value ); }
			remove { fi = (AsyncEventHandler)Delegate.Remove( fi , value ); }
		}

		/// <summary>
		/// NCKPIFOper AGLink4.OnNCKPIFOperCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFOperCompleted
		{
			add { fj = (AsyncEventHandler)Delegate.Combine( fj , value ); }
			remove { fj = (AsyncEventHandler)Delegate.Remove( fj , value ); }
		}

		/// <summary>
		/// NCKPIFSeek AGLink4.OnNCKPIFSeekCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFSeekCompleted
		{
			add { fk = (AsyncEventHandler)Delegate.Combine( fk , value ); }
			remove { fk = (AsyncEventHandler)Delegate.Remove( fk , value ); }
		}

		/// <summary>
		/// NCKPIFClos AGLink4.OnNCKPIFClosCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIFClosCompleted
		{
			add { fl = (AsyncEventHandler)Delegate.Combine( fl , value ); }
			remove { fl = (AsyncEventHandler)Delegate.Remove( fl , value ); }
		}

		/// <summary>
		/// NCKPICopy AGLink4.OnNCKPICopyCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICopyCompleted
		{
			add { fm = (AsyncEventHandler)Delegate.Combine( fm , value ); }
			remove { fm = (AsyncEventHandler)Delegate.Remove( fm , value ); }
		}

		/// <summary>
		/// NCKPIPror AGLink4.OnNCKPIProrCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIProrCompleted
		{
			add { fn = (AsyncEventHandler)Delegate.Combine( fn , value ); }
			remove { fn = (AsyncEventHandler)Delegate.Remove( fn , value ); }
		}

		/// <summary>
		/// NCKPICancel AGLink4.OnNCKPICancelCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICancelCompleted
		{
			// The cancel completion has its own event. Subscribers to the other completion events
			// are not reached through this one.
			add { fo = (AsyncEventHandler)Delegate.Combine( fo , value ); }
			remove { fo = (AsyncEventHandler)Delegate.Remove( fo , value ); }
		}

		/// <summary>
		/// NCKPICrcedn AGLink4.OnNCKPICrcednCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICrcednCompleted
		{
			add { fp = (AsyncEventHandler)Delegate.Combine( fp , value ); }
			remove { fp = (AsyncEventHandler)Delegate.Remove( fp , value ); }
		}

		/// <summary>
		/// NCKPIDelece AGLink4.OnNCKPIDeleceCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIDeleceCompleted
		{
			add { fq = (AsyncEventHandler)Delegate.Combine( fq , value ); }
			remove { fq = (AsyncEventHandler)Delegate.Remove( fq , value ); }
		}

		/// <summary>
		/// NCKPIDeleto AGLink4.OnNCKPIDeletoCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIDeletoCompleted
		{
			add { fr = (AsyncEventHandler)Delegate.Combine( fr , value ); }
			remove { fr = (AsyncEventHandler)Delegate.Remove( fr , value ); }
		}

		/// <summary>
		/// NCKPICreato AGLink4.OnNCKPICreatoCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPICreatoCompleted
		{
			add { fs = (AsyncEventHandler)Delegate.Combine( fs , value ); }
			remove { fs = (AsyncEventHandler)Delegate.Remove( fs , value ); }
		}

		/// <summary>
		/// NCKPIIbnSs AGLink4.OnNCKPIIbnSsCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIIbnSsCompleted
		{
			add { ft = (AsyncEventHandler)Delegate.Combine( ft , value ); }
			remove { ft = (AsyncEventHandler)Delegate.Remove( ft , value ); }
		}

		/// <summary>
		/// NCKPIMmcSem AGLink4.OnNCKPIMmcSemCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPIMmcSemCompleted
		{
			add { fu = (AsyncEventHandler)Delegate.Combine( fu , value ); }
			remove { fu = (AsyncEventHandler)Delegate.Remove( fu , value ); }
		}

		/// <summary>
		/// NCKPITmcrto AGLink4.OnNCKPITmcrtoCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPITmcrtoCompleted
		{
			add { fv = (AsyncEventHandler)Delegate.Combine( fv , value ); }
			remove { fv = (AsyncEventHandler)Delegate.Remove( fv , value ); }
		}

		/// <summary>
		/// NCKPITmcrtc AGLink4.OnNCKPITmcrtcCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPITmcrtcCompleted
		{
			add { fw = (AsyncEventHandler)Delegate.Combine( fw , value ); }
			remove { fw = (AsyncEventHandler)Delegate.Remove( fw , value ); }
		}

		/// <summary>
		/// NCKPITmmvtl AGLink4.OnNCKPITmmvtlCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKPITmmvtlCompleted
		{
			add { fx = (AsyncEventHandler)Delegate.Combine( fx , value ); }
			remove { fx = (AsyncEventHandler)Delegate.Remove( fx , value ); }
		}

		/// <summary>
		/// NCKCopyToNC AGLink4.OnNCKCopyToNCCompleted Event Handler
		/// </summary>
		public event AsyncNCKFileDataEventHandler OnNCKCopyToNCCompleted
		{
			// This field holds AsyncNCKFileDataEventHandler rather than AsyncEventHandler. Combine
			// needs both arguments to be the same delegate type, so the cast and the field type
			// must match the event type.
			add { fy = (AsyncNCKFileDataEventHandler)Delegate.Combine( fy , value ); }
			remove { fy = (AsyncNCKFileDataEventHandler)Delegate.Remove( fy , value ); }
		}

		/// <summary>
		/// NCKCopyFromNC AGLink4.OnNCKCopyFromNCCompleted Event Handler
		/// </summary>
		public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCCompleted
		{
			// Same delegate type as the copy-to-NC event, but a separate field, so copy-from and
			// copy-to subscribers stay apart.
			add { fz = (AsyncNCKFileDataEventHandler)Delegate.Combine( fz , value ); }
			remove { fz = (AsyncNCKFileDataEventHandler)Delegate.Remove( fz , value ); }
		}

		/// <summary>
		/// NCKCopyFromNCAlloc AGLink4.OnNCKCopyFromNCAllocCompleted Event Handler
		/// </summary>
		public event AsyncNCKFileDataEventHandler OnNCKCopyFromNCAllocCompleted
		{
			// The allocating copy-from variant has its own field, separate from the plain
			// copy-from event.
			add { ga = (AsyncNCKFileDataEventHandler)Delegate.Combine( ga , value ); }
			remove { ga = (AsyncNCKFileDataEventHandler)Delegate.Remove( ga , value ); }
		}

		/// <summary>
		/// NCKCopyFileToNC AGLink4.OnNCKCopyFileToNCCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKCopyFileToNCCompleted
		{
			// The file-based copy events use the plain AsyncEventHandler, unlike the data-buffer
			// copy events above.
			add { gb = (AsyncEventHandler)Delegate.Combine( gb , value ); }
			remove { gb = (AsyncEventHandler)Delegate.Remove( gb , value ); }
		}

		/// <summary>
		/// NCKCopyFileFromNC AGLink4.OnNCKCopyFileFromNCCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnNCKCopyFileFromNCCompleted
		{
			add { gc = (AsyncEventHandler)Delegate.Combine( gc , value ); }
			remove { gc = (AsyncEventHandler)Delegate.Remove( gc , value ); }
		}

		/// <summary>
		/// ProgressChanged AGLink4.OnProgressChanged Event Handler
		/// </summary>
		public event AsyncProgressDataEventHandler OnProgressChanged
		{
			// Progress reports use AsyncProgressDataEventHandler. Every subscriber added here
			// receives each report that is raised through this field.
			add { gd = (AsyncProgressDataEventHandler)Delegate.Combine( gd , value ); }
			remove { gd = (AsyncProgressDataEventHandler)Delegate.Remove( gd , value ); }
		}

		/// <summary>
		/// NCKPIDriveReadMix AGLink4.OnDriveReadMixCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveReadMixCompleted
		{
			// Drive read and write completions all share AsyncDataRWDriveEventHandler. Each
			// variant still has its own field, so a handler must be added to every variant it
			// should hear from.
			add { ge = (AsyncDataRWDriveEventHandler)Delegate.Combine( ge , value ); }
			remove { ge = (AsyncDataRWDriveEventHandler)Delegate.Remove( ge , value ); }
		}

		/// <summary>
		/// NCKPIDriveReadMixEx AGLink4.OnDriveReadMixExCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveReadMixExCompleted
		{
			add { gf = (AsyncDataRWDriveEventHandler)Delegate.Combine( gf , value ); }
			remove { gf = (AsyncDataRWDriveEventHandler)Delegate.Remove( gf , value ); }
		}

		/// <summary>
		/// NCKPIDriveWriteMix AGLink4.OnDriveWriteMixCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveWriteMixCompleted
		{
			add { gg = (AsyncDataRWDriveEventHandler)Delegate.Combine( gg , value ); }
			remove { gg = (AsyncDataRWDriveEventHandler)Delegate.Remove( gg , value ); }
		}

		/// <summary>
		/// NCKPIDriveWriteMixEx AGLink4.OnDriveWriteMixExCompleted Event Handler
		/// </summary>
		public event AsyncDataRWDriveEventHandler OnDriveWriteMixExCompleted
		{
			// Removing from the Ex write event does not affect the plain write event, even when
			// the same handler instance was added to both.
			add { gh = (AsyncDataRWDriveEventHandler)Delegate.Combine( gh , value ); }
			remove { gh = (AsyncDataRWDriveEventHandler)Delegate.Remove( gh , value ); }
		}

		/// <summary>
		/// PLCBackup AGLink4.OnPLCBackupCompleted Event Handler
		/// </summary>
		public event AsyncEventHandler OnPLCBackupCompleted
		{
			// Backup completion uses the plain AsyncEventHandler, the same type as most of the
			// program events.
			add { gi = (AsyncEventHandler)Delegate.Combine( gi , value ); }
			remove { gi = (AsyncEventHandler)Delegate.Remove( gi , value ); }
		}

		#endregion

	}
}
