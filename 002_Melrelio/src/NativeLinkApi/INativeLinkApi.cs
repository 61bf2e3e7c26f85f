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
        /// Opens the given project and writes its handle into *handle. Later calls take that handle as
        /// their first argument.
        /// </summary>
        unsafe int OpenProject( IntPtr session
                                   , IntPtr* handle );
        int CloseProject( IntPtr session );
        int WriteCpuListToFile( byte[] config );
        unsafe int GetProgramCount( IntPtr session
                                   , int* status );
        int FindFirstProgram( IntPtr session
                       , IntPtr channel );
        int FindNextProgram( IntPtr session
                        , IntPtr channel );
        int FindCloseProgram( IntPtr channel );
        int SelectProgram( IntPtr session
                       , IntPtr channel );
        int SetLanguage( int timeout );
        unsafe int GetSymbolCount( IntPtr channel
                                  , int* state );
        /// <summary>
        /// FindFirstSymbol and FindNextSymbol take the operand, symbol and comment buffers as native pointer-sized
        /// values. *result receives the format in addition to the returned status code.
        /// </summary>
        unsafe int FindFirstSymbol( IntPtr handle
                            , IntPtr address
                            , IntPtr buffer
                            , IntPtr length
                            , int* result );
        unsafe int FindNextSymbol( IntPtr handle
                             , IntPtr address
                             , IntPtr buffer
                             , IntPtr length
                             , int* result );
        int FindCloseSymbol( IntPtr channel );
        /// <summary>
        /// The caller supplies the filter in buffer. The count comes back through the pointer argument.
        /// </summary>
        unsafe int GetSymbolCountFilter( IntPtr handle
                                  , int* count
                                  , IntPtr buffer );
        unsafe int FindFirstSymbolFilter( IntPtr handle
                                  , IntPtr start
                                  , IntPtr end
                                  , IntPtr buffer
                                  , int* count
                                  , IntPtr result );
        unsafe int ReadPrjDBCount( IntPtr handle
                                  , int* length );
        /// <summary>
        /// The DB list is passed as a pointer to 16-bit DB numbers together with an explicit count.
        /// </summary>
        unsafe int ReadPrjDBList( IntPtr handle
                                  , ushort* name
                                  , int length );
        /// <summary>
        /// On return, *length holds the DB count the native side reports.
        /// </summary>
        unsafe int ReadPrjDBCountFilter( IntPtr handle
                                 , int* length
                                 , IntPtr buffer );
        unsafe int ReadPrjDBListFilter( IntPtr handle
                                    , ushort* name
                                    , int length
                                    , IntPtr buffer );
        unsafe int GetDbSymbolCount( IntPtr handle
                               , int field
                               , int* info );
        /// <summary>
        /// FindFirstDbSymbol takes an extra DB number argument compared with FindNextDbSymbol. Otherwise both
        /// report the format through *position.
        /// </summary>
        unsafe int FindFirstDbSymbol( IntPtr handle
                             , int mode
                             , IntPtr key
                             , IntPtr buffer
                             , IntPtr result
                             , int* position );
        unsafe int FindNextDbSymbol( IntPtr handle
                               , IntPtr key
                               , IntPtr buffer
                               , IntPtr result
                               , int* position );
        /// <summary>
        /// Pairs with FindFirstDbSymbol and takes the same handle.
        /// </summary>
        int FindCloseDbSymbol( IntPtr handle );
        unsafe int GetDbSymbolCountFilter( IntPtr handle
                                 , int field
                                 , int* length
                                 , IntPtr buffer );
        /// <summary>
        /// FindFirstDbSymbolFilter adds operand, symbol and comment pointers to GetDbSymbolCountFilter. The DB
        /// number and filter arguments keep the same roles.
        /// </summary>
        unsafe int FindFirstDbSymbolFilter( IntPtr handle
                                   , int field
                                   , IntPtr key
                                   , IntPtr options
                                   , IntPtr target
                                   , int* length
                                   , IntPtr buffer );
        int FindFirstDbSymbolEx( IntPtr handle
                           , int field
                           , IntPtr buffer
                           , IntPtr length );
        int FindNextDbSymbolEx( IntPtr handle
                      , IntPtr record );
        int GetDbSymbolExComment( IntPtr handle
                        , IntPtr record );
        int GetSymbolFromText( IntPtr handle
                           , IntPtr source
                           , IntPtr target
                           , IntPtr start
                           , IntPtr end
                           , IntPtr result );
        int GetReadMixFromText( IntPtr handle
                           , IntPtr fileName
                           , IntPtr table
                           , IntPtr result );
        int GetReadMixFromTextEx( IntPtr handle
                            , IntPtr fileName
                            , IntPtr table
                            , IntPtr options
                            , IntPtr result );
        int GetSymbolFromTextEx( IntPtr handle
                     , IntPtr name
                     , IntPtr table );
        int GetSymbol( IntPtr handle
                       , IntPtr name
                       , IntPtr layout
                       , IntPtr options
                       , IntPtr table
                       , IntPtr result );
        int GetSymbolEx( IntPtr handle
                     , IntPtr name
                     , IntPtr result );
        int OpenAlarms( IntPtr table );
        int CloseAlarms( IntPtr handle );
        /// <summary>
        /// FindFirstAlarmData and FindNextAlarmData write an alarm number into *error. Call them before FindCloseAlarmData, because
        /// that call takes the same handle.
        /// </summary>
        unsafe int FindFirstAlarmData( IntPtr handle
                               , int* error );
        unsafe int FindNextAlarmData( IntPtr handle
                               , int* error );
        int FindCloseAlarmData( IntPtr handle );
        int GetAlarmData( IntPtr handle
                     , int option
                     , IntPtr value );
        /// <summary>
        /// The alarm name, type, base name and type name calls pass an explicit byte length with the value
        /// pointer. The buffer behind the pointer must be at least that long.
        /// </summary>
        int GetAlarmName( IntPtr handle
                       , int option
                       , IntPtr value
                       , int length );
        int GetAlarmType( IntPtr handle
                     , int option
                     , IntPtr value
                     , int length );
        int GetAlarmBaseName( IntPtr handle
                       , int option
                       , IntPtr value
                       , int length );
        int GetAlarmTypeName( IntPtr handle
                    , int limit
                    , IntPtr value
                    , int length );
        /// <summary>
        /// The value is written into caller-provided storage.
        /// </summary>
        unsafe int GetAlarmSignalCount( IntPtr handle
                           , int limit
                           , int* value );
        /// <summary>
        /// The kind and index arguments select the alarm and signal whose message class, priority,
        /// acknowledgement group or acknowledgement is written into *value. The four share the same signature.
        /// </summary>
        unsafe int GetAlarmMsgClass( IntPtr handle
                                , int kind
                                , int index
                                , int* value );
        unsafe int GetAlarmPriority( IntPtr handle
                                  , int kind
                                  , int index
                                  , int* value );
        unsafe int GetAlarmAckGroup( IntPtr handle
                              , int kind
                              , int index
                              , int* value );
        unsafe int GetAlarmAcknowledge( IntPtr handle
                                , int kind
                                , int index
                                , int* value );
        unsafe int GetAlarmProtocol( IntPtr handle
                             , int kind
                             , int* version );
        unsafe int GetAlarmDispGroup( IntPtr handle
                               , int kind
                               , int* info );
        /// <summary>
        /// The language and whether it is the default come back as two separate integers.
        /// </summary>
        unsafe int FindFirstAlarmTextLanguage( IntPtr handle
                              , int* date
                              , int* time );
        unsafe int FindNextAlarmTextLanguage( IntPtr handle
                                , int* date
                                , int* time );
        int FindCloseAlarmTextLanguage( IntPtr handle );
        int SetAlarmTextDefaultLanguage( IntPtr handle
                   , int mode );
        /// <summary>
        /// GetAlarmText and GetAlarmInfo select the text by alarm number, signal and language. The buffer passed
        /// in must hold at least length bytes.
        /// </summary>
        int GetAlarmText( IntPtr handle
                      , int area
                      , int number
                      , int offset
                      , IntPtr buffer
                      , int length );
        int GetAlarmInfo( IntPtr handle
                       , int area
                       , int number
                       , int offset
                       , IntPtr buffer
                       , int length );
        /// <summary>
        /// GetAlarmAddText takes an alarm number. The same number is passed to
        /// GetAlarmSCANOperand, GetAlarmSCANInterval and GetAlarmSCANAddValue to read that alarm's SCAN data.
        /// </summary>
        int GetAlarmAddText( IntPtr handle
                        , int query
                        , int area
                        , int number
                        , int offset
                        , IntPtr buffer
                        , int length );
        unsafe int GetAlarmSCANOperand( IntPtr handle
                                 , int query
                                 , int* status
                                 , int* count
                                 , int* error
                                 , int* length );
        unsafe int GetAlarmSCANInterval( IntPtr handle
                                  , int query
                                  , int* columns );
        unsafe int GetAlarmSCANAddValue( IntPtr handle
                                  , int query
                                  , int index
                                  , int* status
                                  , int* count
                                  , int* error
                                  , int* length );
        /// <summary>
        /// Takes a pointer to a single DATA_RW40_ struct. GetAlarmSCANAddValueEx also takes the index of
        /// the add value.
        /// </summary>
        unsafe int GetAlarmSCANOperandEx( IntPtr handle
                                , int index
                                , DATA_RW40_* parameter );
        unsafe int GetAlarmSCANAddValueEx( IntPtr handle
                                  , int index
                                  , int count
                                  , DATA_RW40_* parameters );
        /// <summary>
        /// The output buffer is passed as a pointer-sized value, and its length is an int.
        /// </summary>
        int FormatMessage( IntPtr handle
                       , IntPtr target
                       , IntPtr message
                       , IntPtr length
                       , int timeout );
        unsafe int FindFirstTextlib( IntPtr handle
                                 , IntPtr buffer
                                 , int* length );
        unsafe int FindNextTextlib( IntPtr handle
                                   , IntPtr buffer
                                   , int* length );
        int FindCloseTextlib( IntPtr handle );
        int SelectTextlib( IntPtr handle
                            , IntPtr callback );
        /// <summary>
        /// FindFirstTextlibText and FindNextTextlibText take the buffer capacity as size and report the text id
        /// through *length.
        /// </summary>
        unsafe int FindFirstTextlibText( IntPtr handle
                             , int* length
                             , IntPtr buffer
                             , int size);
        unsafe int FindNextTextlibText(IntPtr handle
                              , int* length
                              , IntPtr buffer
                              , int size);
        int FindCloseTextlibText(IntPtr handle);
        int GetTextlibText(IntPtr handle
                           , int tag
                           , IntPtr buffer
                           , int length);
        int GetTextFromValue(IntPtr handle
                            , int tag
                            , int length
                            , IntPtr buffer);
        int GetTextFromReal(IntPtr handle
                         , IntPtr process);
        /// <summary>
        /// Unlike the other calls here, the format and value format come back through ref ints rather than raw
        /// pointers, so no unsafe context is needed.
        /// </summary>
        int GetValueFromText( IntPtr handle
                    , IntPtr range
                    , ref int start
                    , ref int end );
        /// <summary>
        /// The one float result comes back through a pointer. The block count, block list and DB
        /// dependency calls that follow use untyped pointers.
        /// </summary>
        unsafe int GetRealFromText( IntPtr handle
                                , float* value );
        int ReadPrjBlkCountFilter( IntPtr handle
                         , int index
                         , IntPtr value
                         , IntPtr result );
        int ReadPrjBlkListFilter( IntPtr handle
                          , int index
                          , IntPtr values
                          , int count
                          , IntPtr result );
        int GetDbDependency( IntPtr handle
                           , int index
                           , IntPtr values
                           , IntPtr result );
        int GetDeclarationCountFilter( IntPtr handle
                            , int index
                            , int count
                            , IntPtr values
                            , IntPtr result );
        int FindFirstDeclarationFilter( IntPtr handle
                             , int index
                             , int count
                             , IntPtr values
                             , IntPtr scale
                             , IntPtr result );
        int FindNextDeclaration( IntPtr handle
                          , int alarm
                          , IntPtr state );
        int GetDeclarationInitialValue( IntPtr handle
                           , int alarm
                           , IntPtr state
                           , IntPtr result );
        /// <summary>
        /// Takes an extra find-handle argument, which the other FindClose calls do not.
        /// </summary>
        int FindCloseDeclaration( IntPtr session
                          , int flags );
    }
}
