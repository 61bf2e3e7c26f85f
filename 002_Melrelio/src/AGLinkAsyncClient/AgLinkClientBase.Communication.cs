/*
 * Thin wrappers route each call to the matching Melrelio.AGLink.AGL4 native function for the
 * current connection and return its integer status unchanged. Most operations come in pairs. The
 * short overload passes the class-wide Timeout property. The timeout overload makes the native
 * call and then hands an ApiCallRecord plus that timeout to ReportResult. The OptWriteMix,
 * DeleteOptJob and GetOptJobResult wrappers instead call ReportError only when the status is
 * negative, and WaitForOptJob reports nothing. An OptWriteMix handle goes through
 * InitOptWriteMixEx, then any number of WriteOptWriteMixEx calls, then EndOptWriteMixEx.
 */
using System;

namespace AGLinkAsyncClient {
	internal abstract partial class AgLinkClientBase : ClientCore.ConnectionBase, Melrelio.AGLink.IAGLink4, System.IDisposable, Contracts.IPlcSession {
	   	#region OptWriteMix
	   /// <summary>
	   /// 打开写入数据组OptimizedWriteMix
	   /// </summary>
	   /// <param name="data">写入数据组的数据描述数组</param>
	   /// <param name="handle">返回的OptWriteMix句柄</param>
	   public int InitOptWriteMixEx(Melrelio.AGLink.AGL4.DATA_RW40[] data, ref IntPtr handle) {
	    int result;
	    Melrelio.AGLink.AGL4.PlcNotification notification;
	    // The native call fills handle through the ref parameter, and the caller must keep that
	    // handle for the later write and end calls.
	    result = Melrelio.AGLink.AGL4.InitOptWriteMixEx(connectionHandle.ConnNr, data, ref handle);
	    // Only negative statuses reach ReportError. A positive non-zero status is returned
	    // unreported and also skips the notification setup below.
	    if (result < 0) ReportError(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.InitOptWriteMixEx, true));
	    // The notification is attached only on an exact zero status, so SetNotification is given a
	    // handle only from a call that returned 0.
	    if (result == 0) {
	     // A new notification is requested from plcConnection for each handle opened here.
	     notification = plcConnection.CreatePLCNotification();
	     // The notification is passed by ref to the native layer together with the handle it
	     // belongs to.
	     Melrelio.AGLink.AGL4.SetNotification(handle, ref notification);
	    }
	    return result;
	   }

	  /// <summary>
	  /// 写入数据组的数据
	  /// </summary>
	  /// <param name="handle">OptWriteMix的句柄，由InitOptWriteMixEx提供</param>
	  /// <param name="data">写入的数据数组</param>
	  /// <param name="timeout">操作超时时间</param>
	  public int WriteOptWriteMixEx(IntPtr handle, Melrelio.AGLink.AGL4.DATA_RW40[] data, int timeout) {
	   int result;
	   // The handle is the one returned by InitOptWriteMixEx, and data describes the values
	   // written through that group.
	   result = Melrelio.AGLink.AGL4.WriteOptWriteMixEx(connectionHandle.ConnNr, handle, data, timeout);
	   // Unlike the init and end wrappers, this one hands every status to ReportResult, including
	   // success, together with the timeout that was used.
	   ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.WriteOptWriteMixEx, true), timeout);
	   return result;
	  }
	  
	  /// <summary>
	  /// 写入数据组的数据
	  /// </summary>
	  /// <param name="handle">OptWriteMix的句柄，由InitOptWriteMixEx提供</param>
	  /// <param name="data">写入的数据数组</param>
	  public int WriteOptWriteMixEx(IntPtr handle, Melrelio.AGLink.AGL4.DATA_RW40[] data) {
	   
	   // Falls back to the Timeout property. For example, if Timeout is 5000, this behaves as
	   // WriteOptWriteMixEx(handle, data, 5000).
	   return this.WriteOptWriteMixEx(handle, data, Timeout);
	  }
	  
	  /// <summary>
	  /// 结束写入数组OptWriteMix
	  /// </summary>
	  /// <param name="handle">OptWriteMix的句柄，由InitOptWriteMixEx提供</param>
	  public int EndOptWriteMixEx(IntPtr handle) {
	   int result;
	   // Takes only the handle and no connection number, unlike the other wrappers in this class.
	   result = Melrelio.AGLink.AGL4.EndOptWriteMixEx(handle);
	   // Negative statuses are reported the same way as in InitOptWriteMixEx. Other values are
	   // only returned.
	   if (result < 0) ReportError(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.EndOptWriteMixEx, true));
	   return result;
	  }
	   #endregion
	   #region OptimizedJob
	  
	  /// <summary>
	  /// 等待优化数组作业完成
	  /// </summary>
	  /// <param name="handle">OptimizedJob的句柄</param>
	  public int WaitForOptJob(IntPtr handle) {
	
	   // The status is returned without any ReportError or ReportResult call, so a failed wait is
	   // visible only through the return value.
	   return Melrelio.AGLink.AGL4.WaitForOptJob(connectionHandle.ConnNr, handle);
	  }
	  
	  /// <summary>
	  /// 删除优化数组OptimizedJob
	  /// </summary>
	  /// <param name="handle">OptimizedJob的句柄</param>
	  public int DeleteOptJob(IntPtr handle) {
	   int result;
	   // The connection number is read from ConnNr here, while most wrappers read
	   // connectionHandle.ConnNr.
	   result = Melrelio.AGLink.AGL4.DeleteOptJob(ConnNr, handle);
	   if(result<0) ReportError(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.DeleteOptJob, true));
	   return result;
	  }
	  
	  /// <summary>
	  /// 检索优化数组作业的状态和接收到的数据
	  /// </summary>
	  /// <param name="handle">OptimizedJob的句柄</param>
	  /// <param name="jobResult">作业的结果</param>
	  public int GetOptJobResult(IntPtr handle, out Melrelio.AGLink.AGL4.RESULT40 jobResult) {
	   int intValue;
	   // jobResult is an out parameter, so it is assigned whatever the status. Check intValue
	   // first; it is reported when negative.
	   intValue = Melrelio.AGLink.AGL4.GetOptJobResult(ConnNr, handle, out jobResult);
	   if(intValue<0) ReportError(new ApiCallRecord(intValue, Melrelio.AGLink.FunctionType.GetOptJobResult, true));
	   return intValue;
	  }
	   #endregion
	   
	   #region RK40
	   /// <summary>
	   /// RK发送数据</summary>
	   /// <param name="data">发送的数据</param>
	   public int RKSend(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    // This is the same default-timeout forwarding as WriteOptWriteMixEx, and the other RK,
	    // 3964, socket and USEND/URCV pairs below follow it too.
	    return RKSend(data, Timeout);
	   }
	   
	   /// <summary>
	   /// RK发送数据</summary>
	   /// <param name="data">发送的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int RKSend(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    // The array of DATA_RW40_RK descriptors is handed to the native call as given, with no
	    // checks on null or empty input here.
	    result = Melrelio.AGLink.AGL4.RKSend(connectionHandle.ConnNr, data, timeout);
	    // Every status is reported together with its timeout, the same as on the OptWriteMix write
	    // path.
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.RKSend, true), timeout);
	    return result;
	   }
	   
	   /// <summary>
	   /// RK发送数据</summary>
	   /// <param name="data">发送的数据</param>
	   public int RKSendEx(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    return RKSendEx(data, Timeout);
	   }
	   /// <summary>
	   /// RK发送数据</summary>
	   /// <param name="data">发送的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int RKSendEx(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    // The Ex variant calls AGL4.RKSendEx and tags the record with FunctionType.RKSendEx, which
	    // keeps its reports distinct from those of RKSend.
	    result = Melrelio.AGLink.AGL4.RKSendEx(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.RKSendEx, true), timeout);
	    return result;
	   }
	   
	   
	   ///<summary>
	   ///RK读取数据</summary>
	   /// <param name="data">读取的数据</param>
	   public int RKFetch(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    return RKFetch(data, Timeout);
	   }
	   ///<summary>
	   ///RK读取数据</summary>
	   /// <param name="data">读取的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int RKFetch(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    // Fetch uses the same descriptor type as send; only the native function and the
	    // FunctionType value differ.
	    result = Melrelio.AGLink.AGL4.RKFetch(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.RKFetch, true), timeout);
	    return result;
	   }
	   ///<summary>
	   ///RK读取数据</summary>
	   /// <param name="data">读取的数据</param>
	   public int RKFetchEx(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    return RKFetchEx(data, Timeout);
	   }
	   ///<summary>
	   ///RK读取数据</summary>
	   /// <param name="data">读取的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int RKFetchEx(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    result = Melrelio.AGLink.AGL4.RKFetchEx(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.RKFetchEx, true), timeout);
	    return result;
	   }
	   /// <summary>
	   ///Send_RKFetch
	   ///</summary>
	   /// <param name="data">发送接收的数据</param>
	   public int Send_RKFetch(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    return Send_RKFetch(data, Timeout);
	   }
	   ///<summary>
	   ///Send_RKFetch
	   ///</summary>
	   /// <param name="data">发送接收的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int Send_RKFetch(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    // Send_RKFetch, Recv_RKSend and Recv_RKFetch share this call-then-report shape. Each
	    // FunctionType value matches the native function called, so a report names the operation
	    // that produced it.
	    result = Melrelio.AGLink.AGL4.Send_RKFetch(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.Send_RKFetch, true), timeout);
	    return result;
	   }
	   /// <summary>
	   ///Recv_RKSend
	   ///</summary>
	   /// <param name="data">发送接收的数据</param>
	   public int Recv_RKSend(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    return Recv_RKSend(data, Timeout);
	   }
	   ///<summary>
	   ///Recv_RKSend
	   ///</summary>
	   /// <param name="data">发送接收的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int Recv_RKSend(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    // Data is the same descriptor array type as the other RK calls, passed straight through
	    // with the chosen timeout.
	    result = Melrelio.AGLink.AGL4.Recv_RKSend(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.Recv_RKSend, true), timeout);
	    return result;
	   }

	   ///<summary>
	   ///Recv_RKFetch
	   ///</summary>
	   /// <param name="data">发送接收的数据</param>
	   public int Recv_RKFetch(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data) {
	    return Recv_RKFetch(data, Timeout);
	   }
	   ///<summary>
	   ///Recv_RKFetch
	   ///</summary>
	   /// <param name="data">发送接收的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int Recv_RKFetch(Melrelio.AGLink.AGL4.DATA_RW40_RK[] data, int timeout) {
	    int result;
	    // The call and report use the same connection number and timeout value, so a reported
	    // timeout matches the one the native call received.
	    result = Melrelio.AGLink.AGL4.Recv_RKFetch(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.Recv_RKFetch, true), timeout);
	    return result;
	   }
	   #endregion
	   #region RK3964
	   /// <summary>
	   ///通过3964协议向PLC发送数据
	   /// </summary>
	   /// <param name="data">发送的字节数组</param> 
	   public  int Send_3964(byte[] data) {
	    // Forwards to the timeout overload with the Timeout property.
	    return Send_3964(data, Timeout);
	   }
	   
	   /// <summary>
	   ///通过3964协议向PLC发送数据
	   /// </summary>
	   /// <param name="data">发送的字节数组</param> 
	   /// <param name="timeout">操作超时时间</param>
	   public  int Send_3964(byte[] data, int timeout) {
	    int result;
	    // The byte array is passed with no separate length argument, unlike BSendEx.
	    result = Melrelio.AGLink.AGL4.Send_3964(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.Send_3964, true), timeout);
	    return result;
	   }
	   /// <summary>
	   ///通过3964协议从PLC接收数据
	   /// </summary>
	   /// <param name="data">接收的字节数组</param>
	   /// <param name="length">获取数据的长度</param>
	   public int Recv_3964(byte[] data,ref int length) {
	    // length is passed by ref through both overloads, so the caller's variable receives
	    // whatever the native call writes.
	    return Recv_3964(data, ref length, Timeout);
	   }
	   
	   /// <summary>
	   ///通过3964协议从PLC接收数据
	   /// </summary>
	   /// <param name="data">接收的字节数组</param>
	   /// <param name="length">获取数据的长度</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int Recv_3964(byte[] data,ref int length,int timeout) {
	    int result;
	    // length goes by ref into the native call, and the caller should read it after the call
	    // rather than rely on data's full size.
	    result = Melrelio.AGLink.AGL4.Recv_3964(connectionHandle.ConnNr, data, ref length, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.Recv_3964, true), timeout);
	    return result;
	   }
	   #endregion
	   
	   #region RKSocket
	   /// <summary>
	   /// 发送数据
	   /// </summary>
	   /// <param name="data">发送的字节数组</param>
	   public int BSend(byte[] data) {
	    
	    return BSend(data, Timeout);
	    
	   }
	   /// <summary>
	   /// 发送数据
	   /// </summary>
	   /// <param name="data">发送的字节数组</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int BSend(byte[] data, int timeout) {
	    int result;
	    // BSend gets the whole array with no length, while BSendEx lets the caller name how many
	    // bytes to send.
	    result = Melrelio.AGLink.AGL4.BSend(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.BSend, true), timeout);
	    return result;
	
	   }
	   /// <summary>
	   ///接收数据
	   /// </summary>
	   /// <param name="data">接收缓冲区</param>
	   public int BReceive(byte[] data) {
	    return BReceive(data, Timeout);
	   }
	   
	   /// <summary>
	   ///接收数据
	   /// </summary>
	   /// <param name="data">接收缓冲区</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int BReceive(byte[] data,int timeout) {
	    int result;
	    // data is the caller-supplied receive buffer; its size is chosen by the caller, not here.
	    result = Melrelio.AGLink.AGL4.BReceive(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.BReceive, true), timeout);
	    return result;
	   }
	   /// <summary>
	   /// 发送数据
	   /// </summary>
	   /// <param name="data">发送的字节数组</param>
	   /// <param name="length">需要发送的长度</param>
	   public int BSendEx(byte[] data,int length) {
	    // Forwards length unchanged along with the Timeout property.
	    return BSendEx(data,length, Timeout);
	    
	   }
	   
	   /// <summary>
	   /// 发送数据
	   /// </summary>
	   /// <param name="data">发送的字节数组</param>
	   /// <param name="length">需要发送的长度</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int BSendEx(byte[] data,int length,int timeout) {
	    int result;
	    // Data and length go to the native call together, so length can cover only part of the
	    // buffer.
	    result = Melrelio.AGLink.AGL4.BSendEx(connectionHandle.ConnNr, data, length, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.BSendEx, true), timeout);
	    return result;
	
	   }
	   /// <summary>
	   ///接收数据
	   ///</summary>
	   /// <param name="data">接收的数据</param>
	   /// <param name="rId">返回的R_ID</param>
	   /// <param name="length">获取实际数据的长度</param>
	   public int BReceiveEx(ref byte[] data,out int rId,out int length) {
	    // rId and length are out parameters forwarded directly, so both are assigned on every
	    // return from the timeout overload.
	    return BReceiveEx(ref data,out rId, out length,Timeout);
	   }

	   /// <summary>
	   ///接收数据
	   ///</summary>
	   /// <param name="data">接收的数据</param>
	   /// <param name="rId">返回的R_ID</param>
	   /// <param name="length">获取实际数据的长度</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int BReceiveEx(ref byte[] data,out int rId,out int length,int timeout) {
	    int result;
	    // data is passed by ref, so the native call may replace the caller's array reference, not
	    // only its contents.
	    result = Melrelio.AGLink.AGL4.BReceiveEx(connectionHandle.ConnNr, ref data, out rId, out length, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.BReceiveEx, true), timeout);
	    return result;

	   }
	   #endregion
	   #region Port2TcpModul
	   /// <summary>
	   /// USEND发送数据
	   /// </summary>
	   /// <param name="data">发送的数据</param>
	   public int USend(Melrelio.AGLink.AGL4.S7_USEND_URCV data) {
	
	    // Uses the default Timeout, like the other short overloads.
	    return USend(data, Timeout);
	   }
	   
	   /// <summary>
	   /// USEND发送数据
	   /// </summary>
	   /// <param name="data">发送的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int USend(Melrelio.AGLink.AGL4.S7_USEND_URCV data, int timeout) {
	    int result;
	    // The USEND structure is handed over with the caller's timeout, and every status is
	    // reported.
	    result = Melrelio.AGLink.AGL4.USend(connectionHandle.ConnNr, data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.USend, true), timeout);
	    return result;
	
	   }
	   /// <summary>
	   ///  URCV接收数据
	   /// </summary>
	   /// <param name="data">接收的数据</param>
	   public int UReceive(ref Melrelio.AGLink.AGL4.S7_USEND_URCV data) {
	    // data is forwarded by ref so the filled value reaches the caller.
	    return UReceive(ref data, Timeout);
	   }
	   /// <summary>
	   ///  URCV接收数据
	   /// </summary>
	   /// <param name="data">接收的数据</param>
	   /// <param name="timeout">操作超时时间</param>
	   public int UReceive(ref Melrelio.AGLink.AGL4.S7_USEND_URCV data,int timeout) {
	    int result;
	    // UReceive takes data by ref, so the native call can hand back a filled S7_USEND_URCV
	    // value.
	    result = Melrelio.AGLink.AGL4.UReceive(connectionHandle.ConnNr, ref data, timeout);
	    ReportResult(new ApiCallRecord(result, Melrelio.AGLink.FunctionType.UReceive, true), timeout);
	
	    return result;

	   }
	   #endregion
	   #region OpState
	   /// <summary>
	   ///在PLC上初始化OpState消息
	   /// </summary>
	   public int InitOpStateMsg(ref int value) {
	    // Forwards value by ref with the Timeout property, so the caller sees whatever the timeout
	    // overload writes into value.
	    return InitOpStateMsg(ref value, Timeout);
	   }
	   #endregion
	  }
}
