/*
 * Forwards native completion callbacks for PLC and NCK jobs into the client as NotifySink objects.
 * Initialize must run first: it creates the client and the two delegates whose function pointers
 * the Create methods return inside NotificationInfo. Each handler records the connection and job
 * numbers, reads the native result into a managed struct and passes it to AddData.
 */
using System;
using System.Runtime.InteropServices;
using Melrelio.AGLink.AGL4;

namespace App.PlcNotify
{
	internal class PlcNotifier : NotifierBase, IDisposable
	{
		private object client;

		/// <summary>
		/// Held in a field so the delegate stays reachable while native code keeps the function
		/// pointer taken from it.
		/// </summary>
		private object plcCallback;

		private object nckCallback;

		protected bool disposed;

		private bool connected;

		public bool Connected
		{
			get
			{
				return this.connected;
			}
			set
			{
				this.connected = value;
			}
		}

		public void Initialize(ClientConfig config)
		{
			this.client = new PlcClient(config);
			this.plcCallback = new NotifyCallback(this.OnPlcResult);
			this.nckCallback = new NotifyCallback(this.OnNckResult);
		}

		public NotificationInfo CreatePLCNotification()
		{
			NotificationInfo result = default(NotificationInfo);
			result.CB = Marshal.GetFunctionPointerForDelegate((Delegate)this.plcCallback);
			return result;
		}

		public NotificationInfo CreateNCKNotification()
		{
			NotificationInfo result = default(NotificationInfo);
			result.CB = Marshal.GetFunctionPointerForDelegate((Delegate)this.nckCallback);
			return result;
		}

		protected void OnPlcResult(int connNr, int jobNr, IntPtr result)
		{
			// Callbacks that arrive after Dispose are dropped, because the client has been
			// released by then.
			if (this.disposed)
			{
				return;
			}
			NotifySink sink = new NotifySink();
			sink.SetJobNr(jobNr);
			sink.SetConnNr(connNr);
			// On platforms with 64-bit longs the native memory has the wider packet layout, so
			// each field is cast down to int; otherwise it matches RESULT40 and is read directly.
			if (RuntimeCheck.NativePlattformNeedsA64BitLong())
			{
				PlcNotifyPacket packet = (PlcNotifyPacket)Marshal.PtrToStructure(result, typeof(PlcNotifyPacket));
				RESULT40 res = default(RESULT40);
				res.ErrCode = (int)packet.ErrCode;
				res.SError = (int)packet.SError;
				res.State = (int)packet.State;
				res.SysTime = packet.SysTime;
				res.UserVal = packet.UserVal;
				sink.SetResult(new RESULT40?(res));
			}
			else
			{
				sink.SetResult(new RESULT40?((RESULT40)Marshal.PtrToStructure(result, typeof(RESULT40))));
			}
			((PlcClient)this.client).AddData(sink);
		}

		protected void OnNckResult(int connNr, int jobNr, IntPtr result)
		{
			if (this.disposed)
			{
				return;
			}
			NotifySink sink = new NotifySink();
			sink.SetJobNr(jobNr);
			sink.SetConnNr(connNr);
			// Same layout split as the PLC handler, reading NckPacket when longs are 64-bit.
			if (RuntimeCheck.NativePlattformNeedsA64BitLong())
			{
				NckPacket packet = (NckPacket)Marshal.PtrToStructure(result, typeof(NckPacket));
				NckResult res = default(NckResult);
				res.UserVal = packet.UserVal;
				res.fh5EpvcYr5 = (int)packet.i9qOoca0so;
				res.OBFEoeVqFF = (int)packet.g9YO815e6c;
				sink.SetProgress(new NckResult?(res));
			}
			else
			{
				sink.SetProgress(new NckResult?((NckResult)Marshal.PtrToStructure(result, typeof(NckResult))));
			}
			((PlcClient)this.client).AddData(sink);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}
			// Set before the client is released so late callbacks return early and repeated
			// Dispose calls do nothing.
			this.disposed = true;
			if (disposing)
			{
				((PlcClient)this.client).Dispose();
				this.client = null;
				this.plcCallback = null;
				this.nckCallback = null;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private delegate void NotifyCallback([In] int ConnNr, [In] int JobNr, [In] IntPtr result);
	}
}
