using System;
using Melrelio.AGLink.AGL4;

namespace NativeLinkApi
{
    /// <summary>
    /// Internal entry points of the native communication API. Each method returns an int status
    /// code from the native side. Pointer parameters are locations the native side writes results
    /// into, so they must point to memory that stays valid, and stays pinned when it is managed,
    /// for the length of the call.
    /// </summary>
    internal interface INativeLinkApi
    {
        /// <summary>
        /// Writes the handle for the given session into *handle. Later calls take that handle as
        /// their first argument.
        /// </summary>
        unsafe int GetSessionHandle( IntPtr session
                                   , IntPtr* handle );
        int CloseSession( IntPtr session );
        int SetConfigBytes( byte[] config );
        unsafe int GetSessionStatus( IntPtr session
                                   , int* status );
        int OpenChannel( IntPtr session
                       , IntPtr channel );
        int CloseChannel( IntPtr session
                        , IntPtr channel );
        int ResetChannel( IntPtr channel );
        int BindChannel( IntPtr session
                       , IntPtr channel );
        int SetTimeout( int timeout );
        unsafe int GetChannelState( IntPtr channel
                                  , int* state );
        /// <summary>
        /// ReadBlock and WriteBlock take the address, buffer and length as native pointer-sized
        /// values. *result receives a separate outcome in addition to the returned status code.
        /// </summary>
        unsafe int ReadBlock( IntPtr handle
                            , IntPtr address
                            , IntPtr buffer
                            , IntPtr length
                            , int* result );
        unsafe int WriteBlock( IntPtr handle
                             , IntPtr address
                             , IntPtr buffer
                             , IntPtr length
                             , int* result );
        int FlushChannel( IntPtr channel );
        /// <summary>
        /// The caller supplies the buffer and must size it for the records the native side writes
        /// into it. The count comes back through the pointer argument.
        /// </summary>
        unsafe int ReadRecordCount( IntPtr handle
                                  , int* count
                                  , IntPtr buffer );
        unsafe int ReadRecordRange( IntPtr handle
                                  , IntPtr start
                                  , IntPtr end
                                  , IntPtr buffer
                                  , int* count
                                  , IntPtr result );
        unsafe int GetRecordLength( IntPtr handle
                                  , int* length );
        /// <summary>
        /// The name is passed as a pointer to 16-bit characters together with an explicit length,
        /// so it does not need to end in a NUL.
        /// </summary>
        unsafe int WriteNameRecord( IntPtr handle
                                  , ushort* name
                                  , int length );
        /// <summary>
        /// On input, *length may carry the buffer capacity. On return, it holds the length the
        /// native side reports.
        /// </summary>
        unsafe int ReadNameRecord( IntPtr handle
                                 , int* length
                                 , IntPtr buffer );
        unsafe int WriteNameRecordEx( IntPtr handle
                                    , ushort* name
                                    , int length
                                    , IntPtr buffer );
        unsafe int GetFieldInfo( IntPtr handle
                               , int field
                               , int* info );
        /// <summary>
        /// SeekRecord takes an extra mode argument compared with SearchRecord. Otherwise both
        /// report the found position through *position.
        /// </summary>
        unsafe int SeekRecord( IntPtr handle
                             , int mode
                             , IntPtr key
                             , IntPtr buffer
                             , IntPtr result
                             , int* position );
        unsafe int SearchRecord( IntPtr handle
                               , IntPtr key
                               , IntPtr buffer
                               , IntPtr result
                               , int* position );
        /// <summary>
        /// Pairs with BeginTransaction and takes the same handle.
        /// </summary>
        int CommitTransaction( IntPtr handle );
        unsafe int ReadFieldValue( IntPtr handle
                                 , int field
                                 , int* length
                                 , IntPtr buffer );
        /// <summary>
        /// The extended form adds key, options and target pointers to ReadFieldValue. The length
        /// and buffer arguments keep the same roles.
        /// </summary>
        unsafe int ReadFieldValueEx( IntPtr handle
                                   , int field
                                   , IntPtr key
                                   , IntPtr options
                                   , IntPtr target
                                   , int* length
                                   , IntPtr buffer );
        int WriteFieldValue( IntPtr handle
                           , int field
                           , IntPtr buffer
                           , IntPtr length );
        int LockRecord( IntPtr handle
                      , IntPtr record );
        int UnlockRecord( IntPtr handle
                        , IntPtr record );
        int CopyRecordRange( IntPtr handle
                           , IntPtr source
                           , IntPtr target
                           , IntPtr start
                           , IntPtr end
                           , IntPtr result );
        int ReadSymbolTable( IntPtr handle
                           , IntPtr fileName
                           , IntPtr table
                           , IntPtr result );
        int WriteSymbolTable( IntPtr handle
                            , IntPtr fileName
                            , IntPtr table
                            , IntPtr options
                            , IntPtr result );
        int OpenTable( IntPtr handle
                     , IntPtr name
                     , IntPtr table );
        int CreateTable( IntPtr handle
                       , IntPtr name
                       , IntPtr layout
                       , IntPtr options
                       , IntPtr table
                       , IntPtr result );
        int DropTable( IntPtr handle
                     , IntPtr name
                     , IntPtr result );
        int CloseTable( IntPtr table );
        int BeginTransaction( IntPtr handle );
        /// <summary>
        /// Both error getters write an integer into *error. Call them before ClearErrors, because
        /// that call takes the same handle.
        /// </summary>
        unsafe int GetLastError( IntPtr handle
                               , int* error );
        unsafe int GetErrorText( IntPtr handle
                               , int* error );
        int ClearErrors( IntPtr handle );
        int SetOption( IntPtr handle
                     , int option
                     , IntPtr value );
        /// <summary>
        /// The Ex forms of the option and limit calls pass an explicit byte length with the value
        /// pointer. The buffer behind the pointer must be at least that long.
        /// </summary>
        int SetOptionEx( IntPtr handle
                       , int option
                       , IntPtr value
                       , int length );
        int GetOption( IntPtr handle
                     , int option
                     , IntPtr value
                     , int length );
        int GetOptionEx( IntPtr handle
                       , int option
                       , IntPtr value
                       , int length );
        int SetLimit( IntPtr handle
                    , int limit
                    , IntPtr value
                    , int length );
        /// <summary>
        /// The value is written into caller-provided storage.
        /// </summary>
        unsafe int GetLimit( IntPtr handle
                           , int limit
                           , int* value );
        /// <summary>
        /// The kind and index arguments select which statistic or counter is written into *value.
        /// The plain and Ex forms share the same signature.
        /// </summary>
        unsafe int GetStatistics( IntPtr handle
                                , int kind
                                , int index
                                , int* value );
        unsafe int GetStatisticsEx( IntPtr handle
                                  , int kind
                                  , int index
                                  , int* value );
        unsafe int GetCounters( IntPtr handle
                              , int kind
                              , int index
                              , int* value );
        unsafe int GetCountersEx( IntPtr handle
                                , int kind
                                , int index
                                , int* value );
        unsafe int GetVersion( IntPtr handle
                             , int kind
                             , int* version );
        unsafe int GetBuildInfo( IntPtr handle
                               , int kind
                               , int* info );
        /// <summary>
        /// The date and time come back as two separate integers.
        /// </summary>
        unsafe int GetDateTime( IntPtr handle
                              , int* date
                              , int* time );
        unsafe int GetDateTimeEx( IntPtr handle
                                , int* date
                                , int* time );
        int ReleaseHandle( IntPtr handle );
        int SetMode( IntPtr handle
                   , int mode );
        /// <summary>
        /// ReadBuffer and WriteBuffer address memory by area, number and offset. The buffer passed
        /// in must hold at least length bytes.
        /// </summary>
        int ReadBuffer( IntPtr handle
                      , int area
                      , int number
                      , int offset
                      , IntPtr buffer
                      , int length );
        int WriteBuffer( IntPtr handle
                       , int area
                       , int number
                       , int offset
                       , IntPtr buffer
                       , int length );
        /// <summary>
        /// ExecuteQuery takes a query identifier. The same identifier is then passed to
        /// GetQueryStatus, GetQueryColumns and GetQueryDetails to read its state back.
        /// </summary>
        int ExecuteQuery( IntPtr handle
                        , int query
                        , int area
                        , int number
                        , int offset
                        , IntPtr buffer
                        , int length );
        unsafe int GetQueryStatus( IntPtr handle
                                 , int query
                                 , int* status
                                 , int* count
                                 , int* error
                                 , int* length );
        unsafe int GetQueryColumns( IntPtr handle
                                  , int query
                                  , int* columns );
        unsafe int GetQueryDetails( IntPtr handle
                                  , int query
                                  , int index
                                  , int* status
                                  , int* count
                                  , int* error
                                  , int* length );
        /// <summary>
        /// Takes a pointer to a single parameter struct. BindParameterEx takes a pointer to count
        /// consecutive structs.
        /// </summary>
        unsafe int BindParameter( IntPtr handle
                                , int index
                                , DATA_RW40_* parameter );
        unsafe int BindParameterEx( IntPtr handle
                                  , int index
                                  , int count
                                  , DATA_RW40_* parameters );
        /// <summary>
        /// Message length is passed as a pointer-sized value, and the timeout is an int.
        /// </summary>
        int SendMessage( IntPtr handle
                       , IntPtr target
                       , IntPtr message
                       , IntPtr length
                       , int timeout );
        unsafe int ReceiveMessage( IntPtr handle
                                 , IntPtr buffer
                                 , int* length );
        unsafe int ReceiveMessageEx( IntPtr handle
                                   , IntPtr buffer
                                   , int* length );
        int PollEvents( IntPtr handle );
        int RegisterCallback( IntPtr handle
                            , IntPtr callback );
        /// <summary>
        /// ReadStream and WriteStream take the buffer capacity as size and report the byte count
        /// through *length.
        /// </summary>
        unsafe int ReadStream( IntPtr handle
                             , int* length
                             , IntPtr buffer
                             , int size);
        unsafe int WriteStream(IntPtr handle
                              , int* length
                              , IntPtr buffer
                              , int size);
        int CancelOperation(IntPtr handle);
        int ReadTaggedValue(IntPtr handle
                           , int tag
                           , IntPtr buffer
                           , int length);
        int WriteTaggedValue(IntPtr handle
                            , int tag
                            , int length
                            , IntPtr buffer);
        int AttachProcess(IntPtr handle
                         , IntPtr process);
        /// <summary>
        /// Unlike the other calls here, the range bounds come back through ref ints rather than raw
        /// pointers, so no unsafe context is needed.
        /// </summary>
        int GetRange( IntPtr handle
                    , IntPtr range
                    , ref int start
                    , ref int end );
        /// <summary>
        /// The one float result comes back through a pointer. Writes and array reads use untyped
        /// pointers with a separate result pointer.
        /// </summary>
        unsafe int GetFloatValue( IntPtr handle
                                , float* value );
        int SetFloatValue( IntPtr handle
                         , int index
                         , IntPtr value
                         , IntPtr result );
        int ReadFloatArray( IntPtr handle
                          , int index
                          , IntPtr values
                          , int count
                          , IntPtr result );
        int WriteFloatArray( IntPtr handle
                           , int index
                           , IntPtr values
                           , IntPtr result );
        int ReadScaledValues( IntPtr handle
                            , int index
                            , int count
                            , IntPtr values
                            , IntPtr result );
        int WriteScaledValues( IntPtr handle
                             , int index
                             , int count
                             , IntPtr values
                             , IntPtr scale
                             , IntPtr result );
        int ReadAlarmState( IntPtr handle
                          , int alarm
                          , IntPtr state );
        int WriteAlarmState( IntPtr handle
                           , int alarm
                           , IntPtr state
                           , IntPtr result );
        /// <summary>
        /// Takes an extra flags argument, which CloseSession does not.
        /// </summary>
        int DisposeSession( IntPtr session
                          , int flags );
    }
}
