/*
 * Declares the exception types for PLC communication outcomes and part of the disposable IAGLink4
 * interface, whose events signal completion of asynchronous PLC requests. Each exception is an
 * empty subclass of System.Exception, so catch blocks can tell them apart only by type. The
 * interface is partial, so it may have more members than the events listed here.
 */
using System;
using System.Runtime.Remoting;

namespace Melrelio.AGLink
{
	#region 例外宣告
	
	/// <summary>
	/// 沒有發生錯誤
	/// </summary>
	public class noneException : System.Exception
	{};

	/// <summary>
	/// 由PLC回應的錯誤
	/// </summary>
	public class ResponseErrorException : System.Exception
	{};

	/// <summary>
	/// 呼叫 PLC，但不成功的錯誤
	/// </summary>
	public class AbortException	: System.Exception
	{};
	/// <summary>
	/// 逾時異常事件
	/// </summary>
	public class TimeoutException : System.Exception
	{};

	/// <summary>
	/// IP Address 異常事件
	/// </summary>
	public class AddressException	: System.Exception
	{};

	/// <summary>
	/// 回應的資料長度不對
	/// </summary>
	public class DataLongException : System.Exception
	{};

	/// <summary>
	/// PLC 已停止
	/// </summary>
	public class PLCStopException : System.Exception
	{};

	
	#endregion 例外宣告


	#region Link Interface
	
	/// <summary>
	/// Interface 與PLC通訊的器件
	/// </summary>
	public partial interface IAGLink4 : System.IDisposable
	{		
		event AsyncPLCInfoEventHandler					OnReadPLCInfoCompleted;

		event AsyncCycleTimeEventHandler				OnReadCycleTimeCompleted;

		event AsyncProtLevelEventHandler				OnReadProtLevelCompleted;

		event AsyncStringFieldEventHandler				OnReadS7IdentCompleted;

		event AsyncS7LEDEventHandler					OnReadS7LEDCompleted;
	
		event AsyncExtModuleInfoEventHandler			OnGetExtModuleInfoCompleted;

		event AsyncSzlDataEventHandler					OnReadSzlCompleted;

		/// <summary>
		/// Shares the Int32 handler type with the diagnostic entry, DB count and block count
		/// events.
		/// </summary>
		event AsyncInt32EventHandler					OnIsPasswordReqCompleted;

		/// <summary>
		/// Both password events use the plain AsyncEventHandler rather than a typed result handler.
		/// </summary>
		event AsyncEventHandler							OnSetPasswordCompleted;

		event AsyncEventHandler							OnUnSetPasswordCompleted;

		event AsyncInt32EventHandler					OnReadDiagBufferEntrysCompleted;

		event AsyncDiagBufferEventHandler				OnReadDiagBufferCompleted;

		event AsyncInt32EventHandler					OnReadDBCountCompleted;

		event AsyncDBListEventHandler					OnReadDBListCompleted;

		event AsyncDBInfoEventHandler					OnReadDBLenCompleted;

		/// <summary>
		/// Block counts for all types use their own handler type, while OnReadBlockCountCompleted
		/// reports through the Int32 handler.
		/// </summary>
		event AsyncAllBlockCountEventHandler			OnReadAllBlockCountCompleted;

		event AsyncInt32EventHandler					OnReadBlockCountCompleted;
	}

	#endregion Link Interface
}
