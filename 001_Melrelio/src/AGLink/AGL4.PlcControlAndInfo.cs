using Melrelio.AGLink.AGL4_Class;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Melrelio.AGLink
{
    /// <summary>
    /// Class to use AGLink4 DllIfc library
    /// </summary>
    public sealed partial class AGL4
    {
        /// <summary>
        /// This function is used to find out the OpenSSL library path.
        /// </summary>
        /// <param name="LibraryPath">Library Path (ref string)</param>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_GetLibraryPath(ref string LibraryPath)
        {
            int Result = 0;
            // 2048 bytes for the path plus one for a terminating zero; the full array length,
            // including that extra byte, is passed as the capacity.
            byte[] _LibraryPath = new byte[2048 + 1];
            GCHandle h_LibraryPath = NativeMemoryFunctions.DebugAlloc(_LibraryPath, GCHandleType.Pinned);
            Result = _Native.IAGL_SSL_GetLibraryPath(
                      h_LibraryPath.AddrOfPinnedObject(),
                      _LibraryPath.Length
                      );
            // A positive result is taken as the number of bytes written; for 12 the first 12 bytes
            // are decoded. Zero or negative leaves LibraryPath unchanged.
            if (Result > 0)
            {
                LibraryPath = Converter.ToString((byte[])h_LibraryPath.Target, Result, MultiPlatformEncoding.Default);
            }
            NativeMemoryFunctions.DebugFree(h_LibraryPath);
            return Result;
        }

        /// <summary>
        /// This function is used by the AGLink library to add a certificate from DER file as trusted. Out of this reason it is required for all certificates that should be trusted and does not signed by Siemens elsewhere.
        /// </summary>
        /// <param name="FileWithPath">Filename with file path of a DER file</param>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_AddTrustedCertificateFromDERFile(string FileWithPath)
        {
            int Result = 0;
            // The native side expects a zero-terminated byte string in the platform default
            // encoding, not a .NET string.
            byte[] _FileWithPath = Converter.ToNullTerminatedByteArray(FileWithPath, MultiPlatformEncoding.Default);
            GCHandle h_FileWithPath = NativeMemoryFunctions.DebugAlloc(_FileWithPath, GCHandleType.Pinned);

            Result = _Native.IAGL_SSL_AddTrustedCertificateFromDERFile(
                      h_FileWithPath.AddrOfPinnedObject()
                      );
            NativeMemoryFunctions.DebugFree(h_FileWithPath);
            return Result;
        }

        /// <summary>
        /// This function is used by the AGLink library to add a certificate from PEM file as trusted. Out of this reason it is required for all certificates that should be trusted and does not signed by Siemens elsewhere.
        /// </summary>
        /// <param name="FileWithPath">Filename with file path of a PEM file</param>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_AddTrustedCertificateFromPEMFile(string FileWithPath)
        {
            int Result = 0;
            byte[] _FileWithPath = Converter.ToNullTerminatedByteArray(FileWithPath, MultiPlatformEncoding.Default);
            GCHandle h_FileWithPath = NativeMemoryFunctions.DebugAlloc(_FileWithPath, GCHandleType.Pinned);

            Result = _Native.IAGL_SSL_AddTrustedCertificateFromPEMFile(
                      h_FileWithPath.AddrOfPinnedObject()
                      );
            NativeMemoryFunctions.DebugFree(h_FileWithPath);
            return Result;
        }

        /// <summary>
        /// This function is used by the AGLink library to add a certificate from buffer as trusted. Out of this reason it is required for all certificates that should be trusted and does not signed by Siemens elsewhere.
        /// </summary>
        /// <remarks>Cryptographic Service Providers can be implemented to receive Certificate by a Cryptography Device for example.</remarks>
        /// <param name="DERCert">Buffer as byte[]</param>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_AddTrustedCertificateFromBuffer(byte[] DERCert)
        {
            int Result = 0;

            // The caller's array is pinned directly, so it must not be null and must stay
            // unchanged until the call returns; its full length is passed as the DER size.
            GCHandle h_DERCert = NativeMemoryFunctions.DebugAlloc(DERCert, GCHandleType.Pinned);

            Result = _Native.IAGL_SSL_AddTrustedCertificateFromBuffer(
                      h_DERCert.AddrOfPinnedObject(),
                      DERCert.Length
                      );
            NativeMemoryFunctions.DebugFree(h_DERCert);
            return Result;
        }

        /// <summary>
        /// This function is used by the AGLink library to add a certificate from .Net X509Certificate as trusted. Out of this reason it is required for all certificates that should be trusted and does not signed by Siemens elsewhere.
        /// </summary>
        /// <param name="Certificate">X509Certificate</param>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_AddTrustedCertificateFromX509Certificate(X509Certificate2 Certificate)
        {
            int Result = 0;
            // The raw DER bytes of the certificate are sent through the same buffer entry point
            // used by SSL_AddTrustedCertificateFromBuffer.
            byte[] rdata = Certificate.GetRawCertData();
            GCHandle h_RawCertificate = NativeMemoryFunctions.DebugAlloc(rdata, GCHandleType.Pinned);

            Result = _Native.IAGL_SSL_AddTrustedCertificateFromBuffer(
                      h_RawCertificate.AddrOfPinnedObject(),
                      rdata.Length
                      );
            NativeMemoryFunctions.DebugFree(h_RawCertificate);
            return Result;
        }

        /// <summary>
        /// This function is used to find out if an applied certificate can trust the PLCs communication certificate or not, and which untrusted certificate (where the certificate can be imported) the PLC does not trust.
        /// </summary>
        /// <param name="DevNr">Station Number</param>
        /// <param name="PlcNr">PLC Number</param>
        /// <param name="Certificates">SSLCertificates</param>
        /// <param name="OnlyUntrusted">Return only untrusted certificates or all</param>
        /// <remarks> Preconditions:
        /// <br/>AGLibrary.ParameterSet.Common.SSLServerAuthentication = 0
        /// <br/>AGLibrary.ParameterSet.Common.SSLCertificateFile = "\<path/file1\>"
        /// <br/>AGLibrary.ParameterSet.Common.SSLCertificateTrustListFile = "\<path/file1\>";"\<path/file2\>,path/file3\>"</remarks>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_GetPlcCommunicationCertificates(
                    int DevNr,
                    int PlcNr,
                    ref SSLCertificate[] Certificates,
                    bool OnlyUntrusted)
        {            
            int Result = 0;

            // The native side receives a fixed capacity of 10 entries together with the in/out
            // count; a PLC chain longer than that cannot be returned in one call.
            CERTIFICATE[] _Certificates = new CERTIFICATE[10];
            int _NumberofCertificats = _Certificates.Length;
            GCHandle h_Certificates = NativeMemoryFunctions.DebugAlloc(_Certificates, GCHandleType.Pinned);
            // The count is boxed and pinned so the native side can overwrite it with the number of
            // entries actually filled; reading the local int afterwards would only see the
            // original 10.
            GCHandle h_NumberofCertificats = NativeMemoryFunctions.DebugAlloc(_NumberofCertificats, GCHandleType.Pinned);
            Result = _Native.IAGL_SSL_GetPlcCommunicationCertificates(
                  DevNr,
                  PlcNr,
                  h_NumberofCertificats.AddrOfPinnedObject(),
                  h_Certificates.AddrOfPinnedObject(),
                  OnlyUntrusted ? 1 : 0
                  );

            // Only a zero result is treated as success here, unlike most other methods that accept
            // any non-negative value.
            if (Result == 0)
            {
                _Certificates = (CERTIFICATE[])h_Certificates.Target;
                // The count comes back through the boxed object, not the local; it must not exceed
                // 10 or the loop below indexes past the array.
                _NumberofCertificats = (int)h_NumberofCertificats.Target;

                Certificates = new SSLCertificate[_NumberofCertificats];
                for (int idx = 0; idx < Certificates.Length; idx++)
                {
                    CERTIFICATE _certificate = _Certificates[idx];
                    byte[] Cert = new byte[_certificate.der_cert_len];
                    // der_cert is a native pointer owned by the library; the bytes are copied out
                    // so the X509Certificate2 does not depend on native memory after this call.
                    Marshal.Copy(_certificate.der_cert, Cert, 0, _certificate.der_cert_len);

                    Certificates[idx] = new SSLCertificate();
                    Certificates[idx].valid = _certificate.valid == 1;
                    Certificates[idx].X509Certificate = new X509Certificate2(Cert);
                }
            }

            NativeMemoryFunctions.DebugFree(h_Certificates);
            NativeMemoryFunctions.DebugFree(h_NumberofCertificats);
            return Result;
        }

        /// <summary>
        /// This function is used to reset the applied certificate store.
        /// </summary>
        /// <returns>Returns negative value or zero number if the function fails. In that case use GetLastError for details.</returns>
        public static int SSL_ResetCertificateStore()
        {
            // Clears every certificate added through the SSL_AddTrusted... methods.
            return _Native.IAGL_SSL_ResetCertificateStore();
        }

        /// <summary>
        /// This function is used to read the operation mode of the PLC.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="State">Reference to operation state</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadOpState(int ConnNr, out int State, int Timeout)
        {
            int Result = 0;
            State = 0;
            GCHandle h_State = NativeMemoryFunctions.DebugAlloc(State, GCHandleType.Pinned);
            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadOpState(
                ConnNr,
                h_State.AddrOfPinnedObject(),
                Timeout,
                Key
            );

            // The polarity is inverted from what the Timeout docs suggest: a non-negative result
            // with Timeout <= 0 means the native call still owns the pinned State buffer, so the
            // handle is handed to MemoryManager under Key instead of being freed here. Freeing it
            // now would let the native side write into unpinned memory.
            if (Timeout <= 0 && Result >= 0)
            {
                // The job record keeps ConnNr and the pinned handle together so the completion
                // path can read State and free the pin; State itself stays 0 for the caller in
                // this branch.
                MemoryManager.AddJob(Key, FunctionType.ReadOpState, Result, ConnNr, h_State);
            }
            else
            {
                // Reached when the call finished (Timeout > 0) or failed; the pinned int now holds
                // whatever the native side wrote, and the handle must be released exactly once
                // here.
                State = (int)h_State.Target;
                NativeMemoryFunctions.DebugFree(h_State);
            }

            return Result;
        }

        /// <summary>
        /// This function is used to read the extended operation mode of the PLC.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="State">Reference to operation state</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadOpStateEx(int ConnNr, out int State, int Timeout)
        {
            int Result = 0;
            State = 0;
            GCHandle h_State = NativeMemoryFunctions.DebugAlloc(State, GCHandleType.Pinned);
            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadOpStateEx(
                   ConnNr,
                   h_State.AddrOfPinnedObject(),
                   Timeout,
                   Key
                   );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadOpStateEx, Result, ConnNr, h_State);
            }
            else
            {
                State = (int)h_State.Target;
                NativeMemoryFunctions.DebugFree(h_State);
            }

            return Result;
        }
                                    
        /// <summary>
        /// This function is used to read the operation mode out of the PLCs configured startup options.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="StartOptions">Reference to start options</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int GetPLCStartOptions(int ConnNr, out int StartOptions, int Timeout)
        {
            int Result = 0;
            StartOptions = 0;
            GCHandle h_StartOps = NativeMemoryFunctions.DebugAlloc(StartOptions, GCHandleType.Pinned);
            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_GetPLCStartOptions(
                ConnNr,
                h_StartOps.AddrOfPinnedObject(),
                Timeout,
                Key
            );

            if (Timeout <= 0 && Result >= 0)
            {                
                MemoryManager.AddJob(Key, FunctionType.GetPLCStartOptions, Result, ConnNr, h_StartOps);
            }
            else
            {
                StartOptions = (int)h_StartOps.Target;
                NativeMemoryFunctions.DebugFree(h_StartOps);
            }
            return Result;
        }
                
        /// <summary>
        /// This function is used to stops the PLC.
        /// </summary>
        /// <remarks>PLC Stop by GD is at the moment not implemented. Please use this Function for PLC Stop instead.</remarks>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int PLCStop(int ConnNr, int Timeout)
        {
            // Commands without an output value pass null as the job's handle, so a pending
            // background job has nothing to free.
            IntPtr Key = MemoryManager.NextKey();
            int Retval = _Native.IAGL_PLCStop(
                ConnNr,
                Timeout,
                Key
                );
            // Same rule as the read calls: a non-negative result with Timeout <= 0 is registered
            // as a job under Key.
            if (Timeout <= 0 && Retval >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.PLCStop, Retval, ConnNr, null);
            }
            return Retval;
        }

        /// <summary>
        /// This function is used to starts the PLC.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int PLCStart(int ConnNr, int Timeout)
        {
            IntPtr Key = MemoryManager.NextKey();
            int Retval = _Native.IAGL_PLCStart(
                ConnNr,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Retval >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.PLCStart, Retval, ConnNr, null);
            }
            return Retval;
        }

        /// <summary>
        /// This function is used to resume the PLC.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int PLCResume(int ConnNr, int Timeout)
        {
            IntPtr Key = MemoryManager.NextKey();
            int Retval = _Native.IAGL_PLCResume(
                ConnNr,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Retval >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.PLCResume, Retval, ConnNr, null);
            }
            return Retval;
        }

        /// <summary>
        /// This function is used to cold starts the PLC.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int PLCColdStart(int ConnNr, int Timeout)
        {
            int Retval = 0;

            IntPtr Key = MemoryManager.NextKey();
            Retval = _Native.IAGL_PLCColdStart(
                ConnNr,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Retval >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.PLCColdStart, Retval, ConnNr, null);
            }
            return Retval;
        }

        /// <summary>
        /// This function is used to read whether the PLC is a PLC40 otherwise an ET200SP. Or it is a 1500HPLC or 2000HPLC System Support must be started. (PLC_HPLC_SYSTEMSUPPORT_FOR_ET200SP_SUPPORT intended).
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="IsHPLC">Readed classification type.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int IsHPLC(int ConnNr, out int IsHPLC, int Timeout)
        {
            int Result = 0;
            // Starts at -1 so a failed call that writes nothing leaves a value distinguishable
            // from 0 and 1.
            IsHPLC = -1;
            GCHandle h_IsHPLC = NativeMemoryFunctions.DebugAlloc(IsHPLC, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();

            Result = _Native.IAGL_IsHPLC(
                ConnNr,
                h_IsHPLC.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.IsHPLC, Result, ConnNr, h_IsHPLC);
            }
            else
            {
                IsHPLC = (int)h_IsHPLC.Target;
                NativeMemoryFunctions.DebugFree(h_IsHPLC);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to stops the PLC. (PLC_HPLC_SYSTEMSUPPORT_FOR_ET200SP_SUPPORT intended).
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="CPUNr">0 for the first CPU ("Slot 1"). 1 for the second CPU ("Slot 2").</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int HPLCStop(int ConnNr, int CPUNr, int Timeout)
        {
            // CPUNr selects the slot (0 or 1) and is passed through without range checks.
            int Result = 0;

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_HPLCStop(
                ConnNr,
                CPUNr,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.HPLCStop, Result, ConnNr, null);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to starts the PLC. (PLC_HPLC_SYSTEMSUPPORT_FOR_ET200SP_SUPPORT intended).
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="CPUNr">0 for the first CPU ("Slot 1"). 1 for the second CPU ("Slot 2").</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int HPLCStart(int ConnNr, int CPUNr, int Timeout)
        {
            int Result = 0;

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_HPLCStart(
                ConnNr,
                CPUNr,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.HPLCStart, Result, ConnNr, null);
            }
            return Result;
        }
            
        /// <summary>
        /// This function is used to cold starts the PLC. (PLC_HPLC_SYSTEMSUPPORT_FOR_ET200SP_SUPPORT intended).
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="CPUNr">0 for the first CPU ("Slot 1"). 1 for the second CPU ("Slot 2").</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int HPLCColdStart(int ConnNr, int CPUNr, int Timeout)
        {
            int Result = 0;

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_HPLCColdStart(
                ConnNr,
                CPUNr,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.HPLCColdStart, Result, ConnNr, null);
            }
            return Result;
        }
                                    
        /// <summary>
        /// This function is used to get the PLC clock.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="TOD">TOD Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <remarks>Before call this function you must create an instance of the TOD Structure in C# (TOD TOD = new TOD();). Unmanaged CPP has already an instance.</remarks>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int GetPLCClock(int ConnNr, ref TOD TOD, int Timeout)
        {
            int Result = 0;

            // Pinning a struct boxes a copy; the result must be read back from h_TOD.Target,
            // because the caller's ref TOD is never written by the native side directly.
            GCHandle h_TOD = NativeMemoryFunctions.DebugAlloc(TOD, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_GetPLCClock(
                ConnNr,
                (TOD*)h_TOD.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.GetPLCClock, Result, ConnNr, h_TOD);
            }
            else
            {
                // Copies the boxed struct, as filled by the native side, back into the caller's
                // ref parameter.
                TOD = (TOD)h_TOD.Target;

                NativeMemoryFunctions.DebugFree(h_TOD);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to set the PLC clock.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="TOD">TOD Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <remarks>Before call this function you must create an instance of the TOD Structure in C# (TOD TOD = new TOD();). Unmanaged CPP has already an instance.</remarks>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int SetPLCClock(int ConnNr, ref TOD TOD, int Timeout)
        {
            int Result = 0;

            GCHandle h_TOD = NativeMemoryFunctions.DebugAlloc(TOD, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_SetPLCClock(
                ConnNr,
                (TOD*)h_TOD.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.SetPLCClock, Result, ConnNr, h_TOD);
            }
            else
            {
                // Read back even for a set, so the caller sees whatever the native side left in
                // the struct.
                TOD = (TOD)h_TOD.Target;

                NativeMemoryFunctions.DebugFree(h_TOD);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to synchronize the PC clock with the PLCs clock.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int SyncPLCClock(int ConnNr, int Timeout)
        {
            int Result = 0;

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_SyncPLCClock(
                ConnNr,
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.SyncPLCClock, Result, ConnNr, null);
            }
            return Result;
        }
        
        /// <summary>
        /// This function is used to read PLCs MLFB and Hardware Version.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="MLFBNr">PLCs MLFB</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadMLFBNr(int ConnNr, out string MLFBNr, int Timeout)
        {
            int Result = 0;
            MLFBNr = "";
            MLFB _MLFB = new MLFB();
            // Unmanaged memory from AllocHGlobal rather than a pinned handle, so it is released
            // with FreeHGlobal, or by the job in the background case.
            IntPtr h_MLFB = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(_MLFB));
            // false because the new block has no earlier structure whose fields would need
            // freeing.
            Marshal.StructureToPtr(_MLFB, h_MLFB, false);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadMLFBNr(
                ConnNr,
                h_MLFB,
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadMLFB, Result, ConnNr, h_MLFB);
            }
            else
            {        
                _MLFB = (MLFB)Marshal.PtrToStructure(h_MLFB, typeof(MLFB));
                StringBuilder sMLFB = new StringBuilder();
                // Zero bytes are skipped anywhere in the fixed field, not only at the end; each
                // remaining byte is taken as one character, which is only correct for single-byte
                // text.
                foreach (byte item in _MLFB.sMLFB)
                {
                    if (item != 0)
                    {
                        sMLFB.Append((char)item);
                    }
                }
                MLFBNr = sMLFB.ToString();
                NativeMemoryFunctions.FreeHGlobal(h_MLFB);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read PLCs MLFB and Hardware Version.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="MLFBNr">PLCs MLFB</param>
        /// <param name="PGASVer">PROFINET Generic Address Space - Pseudo Version.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadMLFBNrEx(int ConnNr, out string MLFBNr, out ushort PLCVer, out ushort PGASVer, int Timeout)
        {
            int Result = 0;
            MLFBNr = "";
            PLCVer = 0;
            PGASVer = 0;

            MLFBEX _MLFB= new MLFBEX ();
            IntPtr h_MLFB = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(_MLFB));
            Marshal.StructureToPtr(_MLFB, h_MLFB, false);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadMLFBNrEx(
                ConnNr,
                h_MLFB,
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadMLFBEx, Result, ConnNr, h_MLFB);
            }
            else
            {
                _MLFB = (MLFBEX)Marshal.PtrToStructure(h_MLFB, typeof(MLFBEX));
                StringBuilder sMLFB = new StringBuilder();
                foreach (byte item in _MLFB.sMLFB)
                {
                    if (item != 0)
                    {
                        sMLFB.Append((char)item);
                    }
                }
                // Unlike ReadMLFBNr, the result is trimmed, so padding around the model number is
                // removed.
                MLFBNr = sMLFB.ToString().Trim();
                PLCVer = _MLFB.PLCVer;
                PGASVer = _MLFB.PGASVer;
                NativeMemoryFunctions.FreeHGlobal(h_MLFB);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the PLCs name and the location identifier.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="PLCInfo">PLCInfo Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadPLCInfo(int ConnNr, ref PLCINFO PLCInfo, int Timeout)
        {
            int Result = 0;
            // PLCInfo is boxed and pinned as a copy; the ref parameter is only updated in the
            // completed branch.
            GCHandle h_PLCInfo = NativeMemoryFunctions.DebugAlloc(PLCInfo, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadPLCInfo(
                ConnNr,
                (PLCINFO*)h_PLCInfo.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadPLCInfo, Result, ConnNr, h_PLCInfo);
            }
            else
            {
                PLCInfo = (PLCINFO)h_PLCInfo.Target;

                NativeMemoryFunctions.DebugFree(h_PLCInfo);
            }

            return Result;
        }

        /// <summary>
        /// This function is used to read the PLCs cycle time.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="CycleTime">CycleTime Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadCycleTime(int ConnNr, ref CYCLETIME CycleTime, int Timeout)
        {
            int Result = 0;

            GCHandle h_CycleTime = NativeMemoryFunctions.DebugAlloc(CycleTime, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadCycleTime(
                ConnNr,
                (CYCLETIME*)h_CycleTime.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadCycleTime, Result, ConnNr, h_CycleTime);
            }
            else
            {
                CycleTime = (CYCLETIME)h_CycleTime.Target;
                NativeMemoryFunctions.DebugFree(h_CycleTime);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the PLCs protection level configuration.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="ProtLevel">ProtLevel Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadProtLevel(int ConnNr, ref PROTLEVEL ProtLevel, int Timeout)
        {
            int Result = 0;
            GCHandle h_ProtLevel = NativeMemoryFunctions.DebugAlloc(ProtLevel, GCHandleType.Pinned);
            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadProtLevel(
                ConnNr,
                (PROTLEVEL*)h_ProtLevel.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadProtLevel, Result, ConnNr, h_ProtLevel);
            }
            else
            {
                ProtLevel = (PROTLEVEL)h_ProtLevel.Target;
                NativeMemoryFunctions.DebugFree(h_ProtLevel);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the slaves ident.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="IdentStrings">address of array of string containing the ident information converted to a string.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadS7Ident(int ConnNr, string[] IdentStrings, int Timeout)
        {
            int Result = 0;

            // The native call always fills 16 records, so the output array must hold at least 16
            // slots; otherwise nothing is sent.
            if (IdentStrings == null || IdentStrings.Length < 16)
            {
                return AGL40_PARAMETER_ERROR;
            }

            // Raw buffer of 16 records at 40 bytes each (640 bytes), which IAGL_S7Ident2String
            // then decodes record by record.
            byte[] _UnMangedIdentStringsArray = new byte[16 * 40];

            GCHandle h_UnMangedIdentStringsArray = NativeMemoryFunctions.DebugAlloc(_UnMangedIdentStringsArray, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadS7Ident(
                ConnNr,
                h_UnMangedIdentStringsArray.AddrOfPinnedObject(),
                Timeout,
                Key
                );
            if (Timeout <= 0 && Result >= 0)
            {
                // In the background case the raw buffer goes to the job and IdentStrings is not
                // filled here.
                MemoryManager.AddJob(Key, FunctionType.ReadS7Ident, Result, ConnNr, h_UnMangedIdentStringsArray);
            }
            else
            {
                for (int i = 0; i < 16; i++)
                {
                    // Each record is turned into text of at most 40 bytes by the native helper and
                    // then decoded as ASCII.
                    byte[] _IdentString = new byte[40];
                    GCHandle h_IdentString = NativeMemoryFunctions.DebugAlloc(_IdentString, GCHandleType.Pinned);
                    _Native.IAGL_S7Ident2String(
                        h_UnMangedIdentStringsArray.AddrOfPinnedObject(),
                        i,
                        h_IdentString.AddrOfPinnedObject(),
                        _IdentString.Length);
                    _IdentString = (byte[])h_IdentString.Target;
                    IdentStrings[i] = Converter.ToString(_IdentString, Encoding.ASCII);
                    NativeMemoryFunctions.DebugFree(h_IdentString);
                }
                NativeMemoryFunctions.DebugFree(h_UnMangedIdentStringsArray);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the slaves led states.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Led">Led Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadS7LED(int ConnNr, ref S7_LED Led, int Timeout)
        {
            int Result = 0;
            // The managed S7_LED is converted to its unmanaged layout S7_LED_ before marshalling,
            // and converted back after the call.
            S7_LED_ USLed = Converter.ToUnManagedS7LED(Led);

            IntPtr h_USLed = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(USLed));
            // true frees any earlier structure in the target block before copying; here the block
            // was just allocated.
            Marshal.StructureToPtr(USLed, h_USLed, true);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadS7LED(
                ConnNr,
                h_USLed,
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadS7LED, Result, ConnNr, h_USLed);
            }
            else
            {
                USLed = (S7_LED_)Marshal.PtrToStructure(h_USLed, typeof(S7_LED_));
                Led = Converter.ToManagedS7LED(USLed);

                NativeMemoryFunctions.FreeHGlobal(h_USLed);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the Botton Board Inforamtions.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Info">BBInfo Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int GetExtModuleInfo(int ConnNr, ref EXT_MODULE_INFO Info, int Timeout)
        {
            int Result = 0;

            // Same managed-to-unmanaged round trip as ReadS7LED, with the native block owned by
            // the job in the background case.
            EXT_MODULE_INFO_ USInfo = Converter.ToUnManagedExtModuleInfo(Info);

            IntPtr h_USInfo = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(USInfo));
            Marshal.StructureToPtr(USInfo, h_USInfo, true);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_GetExtModuleInfo(
                ConnNr,
                h_USInfo,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.GetExtModuleInfo, Result, ConnNr, h_USInfo);
            }
            else
            {
                USInfo = (EXT_MODULE_INFO_)Marshal.PtrToStructure(h_USInfo, typeof(EXT_MODULE_INFO_));
                Info = Converter.ToManagedExtModuleInfo(USInfo);

                NativeMemoryFunctions.FreeHGlobal(h_USInfo);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read a SZL with specified Id and Index. A SZL with a Id X can have multiple Index. To read all SZL you have to read a SZL with the List as id. Then get the list of SZL from this list and read a loop read the SZL with a specified id and index.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="SzlId">List of SZL with SZLId=0. Read SZL with id of list entry.</param>
        /// <param name="Index">SZL with Index Default = 0</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <param name="Buff">SZL Raw Data</param>
        /// <param name="BuffLen">Inidcates read bytes on sync = true call.</param>
        /// <returns>A SZL returns either 1, 12 or 122 bytes + configured bytes by SZLId and Index. If Timeout &lt;= 0, the result value contains zero, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadSzl(int ConnNr, int SzlId, int Index, ref byte[] Buff, out int BuffLen, int Timeout)
        {
            int Result = 0;

            // The caller's array length is passed as the capacity; on completion BuffLen holds the
            // bytes actually read, so Buff must be allocated before the call and must not be null.
            BuffLen = Buff.Length;
            GCHandle h_Buff = NativeMemoryFunctions.DebugAlloc(Buff, GCHandleType.Pinned);
            GCHandle h_BuffLen = NativeMemoryFunctions.DebugAlloc(BuffLen, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadSzl(
                ConnNr,
                SzlId,
                Index,
                (byte*)h_Buff.AddrOfPinnedObject(),
                (int*)h_BuffLen.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                // Both pins go to the job, length first and buffer second; the completion path
                // depends on that order.
                MemoryManager.AddJob(Key, FunctionType.ReadSzl, Result, ConnNr, new object[] { h_BuffLen, h_Buff });
            }
            else
            {
                BuffLen = (int)h_BuffLen.Target;
                NativeMemoryFunctions.DebugFree(h_BuffLen);

                Buff = (byte[])h_Buff.Target;
                NativeMemoryFunctions.DebugFree(h_Buff);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read if the S7 Server requires a password.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="IsRequired">value indicate if a password is required</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int IsPasswordReq(int ConnNr, ref int IsRequired, int Timeout)
        {
            int Result = 0;

            // IsRequired goes in as its current value and is overwritten only when the call
            // completes.
            GCHandle h_IsRequired = NativeMemoryFunctions.DebugAlloc(IsRequired, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_IsPasswordReq(
                ConnNr,
                h_IsRequired.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.IsPasswordReq, Result, ConnNr, h_IsRequired);
            }
            else
            {
                IsRequired = (int)h_IsRequired.Target;
                NativeMemoryFunctions.DebugFree(h_IsRequired);
            }

            return Result;
        }

        /// <summary>
        /// This function is used to set S7 Server password.
        /// </summary>
        /// <remarks>password lenth: limited to 8 character. Siemens adds 0xFF[n] to get 8 chars (n = 1-7). Dot or Question mark at end of string, Modification can failed due to Coldstart and not HotStart.</remarks>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="pw">Password</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int SetPassword(int ConnNr, string pw, int Timeout)
        {
            int Result = 0;

            // The password goes out as zero-terminated UTF-8, unlike the file paths, which use the
            // platform default encoding.
            byte[] _pw = Converter.ToNullTerminatedByteArray(pw, Encoding.UTF8);
            GCHandle h_pw = NativeMemoryFunctions.DebugAlloc(_pw, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_SetPassword(
                ConnNr,
                h_pw.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                // The pinned password bytes must outlive a pending background call, so the job
                // frees them.
                MemoryManager.AddJob(Key, FunctionType.SetPassword, Result, ConnNr, h_pw);
            }
            else
            {
                NativeMemoryFunctions.DebugFree(h_pw);
            }

            return Result;
        }

        /// <summary>
        /// This function is used to remove set password on the S7 server.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int UnSetPassword(int ConnNr, int Timeout)
        {
            int Result = 0;

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_UnSetPassword(
                ConnNr,
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.UnSetPassword, Result, ConnNr, null);
            }

            return Result;
        }
                            
        /// <summary>
        /// This function is used to read the configured entries in DiagnosticBuffer.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Entrys">Entries in Buffer</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadDiagBufferEntrys(int ConnNr, out int Entrys, int Timeout)
        {
            int Result = 0;
            Entrys = 0;

            GCHandle h_Entrys = NativeMemoryFunctions.DebugAlloc(Entrys, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadDiagBufferEntrys(
                ConnNr,
                (int*)h_Entrys.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadDiagBufferEntrys, Result, ConnNr, h_Entrys);
            }
            else
            {
                Entrys = (int)h_Entrys.Target;

                NativeMemoryFunctions.DebugFree(h_Entrys);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the DiagnosticBuffer.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="Entrys">Entries in Buffer</param>
        /// <param name="DiagBuff">DiagnosticBuffer as byte array. 256 bytes per entry (recommended to read only one entry at once by ReadDiagBufferEntrys for max entries, 8*256byte for each iteration. For more precise do the same and read the precise entries per iteration)</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadDiagBuffer(int ConnNr, ref int Entrys, ref byte[] DiagBuff, int Timeout)
        {
            int Result = 0;

            // Entrys goes in as the number of entries requested and comes back as the number read;
            // DiagBuff must be large enough for that many 256-byte entries.
            GCHandle h_Entrys = NativeMemoryFunctions.DebugAlloc(Entrys, GCHandleType.Pinned);
            GCHandle h_DiagBuff = NativeMemoryFunctions.DebugAlloc(DiagBuff, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadDiagBuffer(
                ConnNr,
                (int*)h_Entrys.AddrOfPinnedObject(),
                (byte*)h_DiagBuff.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                // Entry count first, buffer second, matching the order used for ReadSzl.
                MemoryManager.AddJob(Key, FunctionType.ReadDiagBuffer, Result, ConnNr, new object[] { h_Entrys, h_DiagBuff });
            }
            else
            {
                Entrys = (int)h_Entrys.Target;
                NativeMemoryFunctions.DebugFree(h_Entrys);

                DiagBuff = (byte[])h_DiagBuff.Target;

                NativeMemoryFunctions.DebugFree(h_DiagBuff);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read a entry of DiagnosticBuffer. 256 bytes per Entry. I recommended to read only as many entries as required (max 800), because ReadDiagBuffer function reads 1024 Entrys, requires 256kb. A single ReadDiagBuffer request could be more efficent. The 000 Entry is the newest Entry.
        /// </summary>
        /// <param name="Index">Index value</param>
        /// <param name="DiagBuff">Buffer</param>
        /// <param name="Text">Textual Diagnostic Buffer</param>
        /// <returns>Returns 0 if the function succeeds, otherwise it fails.</returns>
        public static unsafe int GetDiagBufferEntry(int Index, ref byte[] DiagBuff, out string Text)
        {
            int Result = 0;
            // A fixed 256-byte text buffer; longer entry texts are limited to what the native side
            // writes into it.
            int _Len = 256;
            byte[] Buffer = new byte[_Len];
            // DiagBuff is the raw buffer filled by ReadDiagBuffer and is only pinned for the
            // duration of this call.
            fixed (byte* lpDiagBuffer = DiagBuff)
            {
                fixed (byte* lpText = Buffer)
                {
                    Result = _Native.IAGL_GetDiagBufferEntry(Index, lpDiagBuffer, lpText, _Len);
                    if (Result >= 0)
                    {
                        StringBuilder sText = new StringBuilder();
                        // Zero bytes are dropped and each remaining byte is taken as one
                        // character, as in the MLFB readers.
                        foreach (byte item in Buffer)
                        {
                            if (item != 0)
                            {
                                sText.Append((char)item);
                            }
                        }
                        Text = sText.ToString();
                    }
                    else
                    {
                        Text = "";
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the count of depiciting DBs by a Snapshot DB.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="DBCount">count of depicting DBs.</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadDBCount(int ConnNr, out int DBCount, int Timeout)
        {
            int Result = 0;
            DBCount = 0;

            GCHandle h_DBCount = NativeMemoryFunctions.DebugAlloc(DBCount, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadDBCount(
                ConnNr,
                (int*)h_DBCount.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadDBCount, Result, ConnNr, h_DBCount);
            }
            else
            {
                DBCount = (int)h_DBCount.Target;
                NativeMemoryFunctions.DebugFree(h_DBCount);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the list of depiciting DBs by a Snapshot DB.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="DBCount">Max size of entries in array DBList</param>
        /// <param name="DBList">List of depicting DBs</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static unsafe int ReadDBList(int ConnNr, ref int DBCount, ushort[] DBList, int Timeout)
        {
            if (DBList == null)
            {
                return AGL40_PARAMETER_ERROR;
            }

            int Result = 0;

            // The native side writes up to DBCount entries, so a shorter array is rejected before
            // any memory is pinned.
            if (DBList.Length < DBCount)
            {
                return AGL40_PARAMETER_ERROR;
            }

            GCHandle h_DBCount = NativeMemoryFunctions.DebugAlloc(DBCount, GCHandleType.Pinned);
            GCHandle h_DBList = NativeMemoryFunctions.DebugAlloc(DBList, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadDBList(
                ConnNr,
                (int*)h_DBCount.AddrOfPinnedObject(),
                (ushort*)h_DBList.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadDBList, Result, ConnNr, new object[] { h_DBCount, h_DBList });
            }
            else
            {
                DBCount = (int)h_DBCount.Target;
                NativeMemoryFunctions.DebugFree(h_DBCount);

                // This reassignment changes only the local parameter; the caller already sees the
                // results because its own array was pinned and filled in place.
                DBList = (ushort[])h_DBList.Target;

                NativeMemoryFunctions.DebugFree(h_DBList);
            }
            return Result;
        }

        /// <summary>
        /// This function is used to read the length of DB in bytes by a requested DB.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="DBNr">DB Nr to request.</param>
        /// <param name="DBLen">Length of DB requested</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadDBLen(int ConnNr, int DBNr, out int DBLen, int Timeout)
        {
            int Result = 0;
            DBLen = 0;

            GCHandle h_DBLen = NativeMemoryFunctions.DebugAlloc(DBLen, GCHandleType.Pinned);
            // DBNr is passed by value to the native call; this pin is only handed to the job or
            // freed, so the ReadDBLen job also carries it first.
            GCHandle h_DBNr = NativeMemoryFunctions.DebugAlloc(DBNr, GCHandleType.Pinned);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadDBLen(
                ConnNr,
                DBNr,
                h_DBLen.AddrOfPinnedObject(),
                Timeout,
                Key
                );

            if (Timeout <= 0 && Result >= 0)
            {                
                MemoryManager.AddJob(Key, FunctionType.ReadDBLen, Result, ConnNr, new object[] { h_DBNr, h_DBLen });
            }
            else
            {
                DBLen = (int)h_DBLen.Target;
                NativeMemoryFunctions.DebugFree(h_DBLen);

                NativeMemoryFunctions.DebugFree(h_DBNr);
            }

            return Result;
        }

        /// <summary>
        /// This function is used to read the amount of block counts.
        /// </summary>
        /// <param name="ConnNr">Connection Nr returned by Connect.</param>
        /// <param name="BC">BlockCount Object</param>
        /// <param name="Timeout">set &lt;= 0 for sync oder &gt; 0 to async call / Milliseconds to run in async mode, call will return with error 0xc000001 if function not ready, function still running in background</param>
        /// <returns>If Timeout &lt;= 0, the result value contains the number of bytes, otherwise the result value contains a handle to the started operation. If the function fails, the return value is a negative number. In that case use GetLastError for details.</returns>
        public static int ReadAllBlockCount(int ConnNr, ref ALL_BLOCK_COUNT BC, int Timeout)
        {
            int Result = 0;

            // Same convert, marshal, and convert-back pattern as ReadS7LED, with the native block
            // owned by the job in the background case.
            ALL_BLOCK_COUNT_ USBC = Converter.ToUnManagedALLBLockCount(BC);

            IntPtr h_USBC = NativeMemoryFunctions.AllocHGlobal(Marshal.SizeOf(USBC));
            Marshal.StructureToPtr(USBC, h_USBC, true);

            IntPtr Key = MemoryManager.NextKey();
            Result = _Native.IAGL_ReadAllBlockCount(
                ConnNr,
                h_USBC,
                Timeout,
                Key
                );
            if (Timeout <= 0 && Result >= 0)
            {
                MemoryManager.AddJob(Key, FunctionType.ReadAllBlockCount, Result, ConnNr, h_USBC);
            }
            else
            {
                USBC = (ALL_BLOCK_COUNT_)Marshal.PtrToStructure(h_USBC, typeof(ALL_BLOCK_COUNT_));
                BC = Converter.ToManagedALLBLockCount(USBC);

                NativeMemoryFunctions.FreeHGlobal(h_USBC);
            }
            return Result;
        }
    }
}
