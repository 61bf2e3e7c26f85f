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
        /// FindFirstSymbol and FindNextSymbol take the address, buffer and length as native pointer-sized
        /// values. *result receives a separate outcome in addition to the returned status code.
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
        /// The caller supplies the buffer and must size it for the records the native side writes
        /// into it. The count comes back through the pointer argument.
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
        /// The name is passed as a pointer to 16-bit characters together with an explicit length,
        /// so it does not need to end in a NUL.
        /// </summary>
        unsafe int ReadPrjDBList( IntPtr handle
                                  , ushort* name
                                  , int length );
        /// <summary>
        /// On input, *length may carry the buffer capacity. On return, it holds the length the
        /// native side reports.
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
        /// FindFirstDbSymbol takes an extra mode argument compared with FindNextDbSymbol. Otherwise both
        /// report the found position through *position.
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
        /// Pairs with CloseAlarms and takes the same handle.
        /// </summary>
        int FindCloseDbSymbol( IntPtr handle );
        unsafe int GetDbSymbolCountFilter( IntPtr handle
                                 , int field
                                 , int* length
                                 , IntPtr buffer );
        /// <summary>
        /// The extended form adds key, options and target pointers to GetDbSymbolCountFilter. The length
        /// and buffer arguments keep the same roles.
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
        /// Both error getters write an integer into *error. Call them before FindCloseAlarmData, because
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
        /// The Ex forms of the option and limit calls pass an explicit byte length with the value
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
        /// The kind and index arguments select which statistic or counter is written into *value.
        /// The plain and Ex forms share the same signature.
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
        /// The date and time come back as two separate integers.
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
        /// GetAlarmText and GetAlarmInfo address memory by area, number and offset. The buffer passed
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
        /// GetAlarmAddText takes a query identifier. The same identifier is then passed to
        /// GetAlarmSCANOperand, GetAlarmSCANInterval and GetAlarmSCANAddValue to read its state back.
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
        /// Takes a pointer to a single parameter struct. GetAlarmSCANAddValueEx takes a pointer to count
        /// consecutive structs.
        /// </summary>
        unsafe int GetAlarmSCANOperandEx( IntPtr handle
                                , int index
                                , DATA_RW40_* parameter );
        unsafe int GetAlarmSCANAddValueEx( IntPtr handle
                                  , int index
                                  , int count
                                  , DATA_RW40_* parameters );
        /// <summary>
        /// Message length is passed as a pointer-sized value, and the timeout is an int.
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
        /// FindFirstTextlibText and FindNextTextlibText take the buffer capacity as size and report the byte count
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
        /// Unlike the other calls here, the range bounds come back through ref ints rather than raw
        /// pointers, so no unsafe context is needed.
        /// </summary>
        int GetValueFromText( IntPtr handle
                    , IntPtr range
                    , ref int start
                    , ref int end );
        /// <summary>
        /// The one float result comes back through a pointer. Writes and array reads use untyped
        /// pointers with a separate result pointer.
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
        /// Takes an extra flags argument, which CloseProject does not.
        /// </summary>
        int FindCloseDeclaration( IntPtr session
                          , int flags );
    }
}
