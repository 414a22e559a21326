/*
 * Connects a managed client to native code. It declares the native entry points it calls: CRT
 * start-up and exit helpers, C++ string and exception routines, and RakNet peer, bit stream,
 * network ID and string compressor functions. It also keeps a GCHandle-backed message cookie and a
 * counted lock used while the native module loads and unloads. Loading runs through
 * LoadNativeModule, which raises moduleCount before calling InitializeNativeModule and, on failure,
 * undoes that count through HandleUnloadException before rethrowing with the message last stored
 * in the cookie. Unload runs through OnAppDomainUnload, which acts once while appExitEnabled is
 * set. The MK_ helpers and tree helpers read native packets, addresses, clients, iterators and tree
 * nodes at fixed byte offsets, so each offset must match the layout of the memory passed in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Collections.Generic;
using System.Configuration;
using std;

internal partial class Module1 {
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for its whole lifetime, so
    /// native code may hold pointers to them. OnAppDomainUnload swaps this field from 0 to 1 with
    /// Interlocked.Exchange, so only the first caller runs the unload body until ResetExitGuard
    /// sets it back to 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int appExitGuard;

    /// <summary>
    /// Set back to Uninitialized by ResetUnloadProgress.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State unloadProgress;

    /// <summary>
    /// Cleared to false by ResetStartupPending.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool startupPending;

    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State loadProgress;

    /// <summary>
    /// Must be nonzero for OnAppDomainUnload to act at all; ResetExitEnabled sets it to 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int appExitEnabled;

    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State registrationProgress;

    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State exitProgress;

    /// <summary>
    /// Capacity of the app-domain exit list. _initatexit_app_domain sets it to 32 when it allocates
    /// the 128-byte list buffer.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Holds a pointer produced by _encode_pointer, not a raw address. _initatexit_app_domain gives
    /// this and __onexitend_app_domain the same value, which leaves the list with no entries.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value that GetHandleTarget turns back into a GCHandle. EnsureLockObject resets
    /// it to null whenever it creates a new lock object.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* gcHandleValue;

    /// <summary>
    /// Nesting count. EnsureLockObject adds one per call, and ReleaseLockDepth subtracts one and
    /// calls ReleaseLockObject on reaching 0. Example: two InitLockAndCheck calls give 2, and only
    /// the second ReleaseLockDepth calls ReleaseLockObject.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockDepth;

    /// <summary>
    /// Set by ClientBridge.MMK_EndGame and cleared by ConstructClient: while it is set, each loop
    /// step in ClientLoop tells the lobby server that its client leaves.
    /// </summary>
    internal static bool endgame;

    internal static int moduleCount;
    internal static bool co;
    internal static bool cq;
    internal static bool cu;
    internal static uint __exit_list_size_m;
    internal static unsafe delegate*<void>* __onexitbegin_m;
    internal static unsafe delegate*<void>* __onexitend_m;
    internal static uint _TheOrginalFPUMode;
    internal static uint __native_dllmain_reason;
    internal static uint __native_vcclrit_reason;
    internal static __enative_startup_state __native_startup_state;

    internal enum __enative_startup_state {
        __uninitialized
    }

    /// <summary>
    /// This declaration, __security_init_cookie and AllocateArray carry MethodImplOptions.Unmanaged
    /// with no DllImport, so that flag alone binds them to an unmanaged body. PreserveSig keeps the
    /// signature exactly as written.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Every DllImport entry here sets SetLastError, so the Win32 last-error value after each call
    /// can be read with Marshal.GetLastWin32Error. The ThisCall entries take the native object as
    /// their first pointer argument.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int code);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [DllImport("kernel32", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint dwMilliseconds);

    [DllImport("msvcmrt", EntryPoint = "ThrowModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string message, Exception innerException);

    [DllImport("msvcmrt", EntryPoint = "ThrowModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string message);

    [DllImport("msvcmrt", EntryPoint = "RaiseNativeFailure", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseNativeFailure();

    [DllImport("msvcmrt", EntryPoint = "ThrowNestedModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException);

    [DllImport("msvcmrt", EntryPoint = "RegisterModuleUninitializer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler handler);

    [DllImport("msvcrt", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("RakNet", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    [DllImport("msvcrt", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* pointer);

    [DllImport("msvcrt", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* pointer);

    [DllImport("msvcrt", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Takes the target object as its this pointer and returns a pointer of the same type. Callers
    /// pair each use with DestroyString on the same target.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "ConstructStringCopy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBlock* ConstructString(NativeBlock* target, NativeBlock* source);

    [DllImport("RakNet", EntryPoint = "DestroyString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyString(NativeBlock* target);

    [DllImport("RakNet", EntryPoint = "GetStringChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetStringChars(NativeBlock* target);

    [DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint size);

    [DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* pointer);

    [DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteArray(void* pointer);

    [DllImport("RakNet", EntryPoint = "ConstructExceptionCopy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* target, std.exception* source);

    [DllImport("RakNet", EntryPoint = "DestroyException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* target);

    [DllImport("msvcrt", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    [DllImport("RakNet", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBlock* ConstructString(NativeBlock* target);

    [DllImport("RakNet", EntryPoint = "ConstructStringFromChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBlock* ConstructString(NativeBlock* target, sbyte* text);

    [DllImport("RakNet", EntryPoint = "AssignStringCopy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBlock* AssignString(NativeBlock* target, NativeBlock* source);

    [DllImport("RakNet", EntryPoint = "AssignStringFromChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBlock* AssignString(NativeBlock* target, sbyte* text);

    [DllImport("msvcrt", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("msvcrt", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

    /// <summary>
    /// The bool parameters and results in these RakNet signatures are marshalled as one-byte U1
    /// values to match a native bool, rather than the four-byte default for bool.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "ConstructBitStreamFromData", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe RakNet.BitStream* ConstructBitStream(RakNet.BitStream* stream, byte* data, uint lengthInBytes, [MarshalAs(UnmanagedType.U1)] bool copyData);

    [DllImport("RakNet", EntryPoint = "ConstructBitStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe RakNet.BitStream* ConstructBitStream(RakNet.BitStream* stream);

    [DllImport("RakNet", EntryPoint = "DestroyBitStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBitStream(RakNet.BitStream* stream);

    [DllImport("RakNet", EntryPoint = "WriteBits", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void WriteBits(RakNet.BitStream* stream, byte* input, int numberOfBits, [MarshalAs(UnmanagedType.U1)] bool rightAlignedBits);

    /// <summary>
    /// Fills output with numberOfBits bits taken from stream and returns its result as a one-byte
    /// bool. WriteNetworkId returns this result from its final read.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "ReadBits", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ReadBits(RakNet.BitStream* stream, byte* output, int numberOfBits, [MarshalAs(UnmanagedType.U1)] bool alignBitsToRight);

    [DllImport("msvcrt", EntryPoint = "atof", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double atof(sbyte* text);

    [DllImport("msvcrt", EntryPoint = "puts", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int puts(sbyte* text);

    [DllImport("msvcrt", EntryPoint = "wcstombs", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint wcstombs(sbyte* destination, char* source, uint count);

    [DllImport("RakNet", EntryPoint = "AssignNetworkId", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NetworkID* AssignNetworkId(NetworkID* target, NetworkID* source);

    /// <summary>
    /// Decides how many bits WriteNetworkId reads: when true, it reads two extra fields before the
    /// 16-bit one.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "IsPeerToPeerMode", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IsPeerToPeerMode();

    [DllImport("RakNet", EntryPoint = "NetworkIdEquals", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool NetworkIdEquals(NetworkID* left, NetworkID* right);

    [DllImport("RakNet", EntryPoint = "NetworkIdNotEquals", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool NetworkIdNotEquals(NetworkID* left, NetworkID* right);

    [DllImport("RakNet", EntryPoint = "NetworkIdCompare", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool NetworkIdCompare(NetworkID* left, NetworkID* right);

    [DllImport("msvcrt", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    [DllImport("RakNet", EntryPoint = "GetStringCompressor", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe StringCompressor* GetStringCompressor();

    /// <summary>
    /// EncodeString and DecodeString both work through the compressor from GetStringCompressor.
    /// maxCharsToWrite bounds how many characters are handled, and the same languageId must be used
    /// on both sides for a string to decode.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "EncodeString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void EncodeString(StringCompressor* compressor, sbyte* input, int maxCharsToWrite, RakNet.BitStream* output, int languageId);

    [DllImport("RakNet", EntryPoint = "DecodeString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool DecodeString(StringCompressor* compressor, sbyte* output, int maxCharsToWrite, RakNet.BitStream* input, int languageId);

    [DllImport("msvcrt", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* exceptionObject, int result);

    [DllImport("msvcrt", EntryPoint = "cosh", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double cosh(double value);

    [DllImport("kernel32", EntryPoint = "GetStdHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetStdHandle(uint standardHandle);

    [DllImport("msvcrt", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buffer);

    [DllImport("RakNet", EntryPoint = "SystemAddressEquals", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool SystemAddressEquals(SystemAddress* left, SystemAddress* right);

    [DllImport("msvcrt", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("msvcrt", EntryPoint = "sinh", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sinh(double value);

    [DllImport("RakNet", EntryPoint = "ConstructSocketDescriptor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe SocketDescriptor* ConstructSocketDescriptor(SocketDescriptor* descriptor, ushort port, sbyte* hostAddress);

    [DllImport("msvcrt", EntryPoint = "atoi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atoi(sbyte* text);

    [DllImport("msvcrt", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    [DllImport("msvcrt", EntryPoint = "gets", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* gets(sbyte* buffer);

    /// <summary>
    /// This pair backs MK_GetRakPeerInterface and MK_DestroyRakPeerInterface.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "CreateRakPeer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe RakPeerInterface* CreateRakPeer();

    [DllImport("RakNet", EntryPoint = "DestroyRakPeer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyRakPeer(RakPeerInterface* peer);

    [DllImport("msvcrt", EntryPoint = "ceil", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double ceil(double value);

    /// <summary>
    /// _controlfp changes only the control-word bits set in mask and returns the resulting word. A
    /// zero mask only reads the word, which MK_DoubleSetFPUDoubleMode uses to capture the starting
    /// mode.
    /// </summary>
    [DllImport("msvcrt", EntryPoint = "_controlfp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _controlfp(uint newValue, uint mask);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateArray(uint size);

    [DllImport("RakNet", EntryPoint = "ConstructException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* target);

    [DllImport("RakNet", EntryPoint = "StringEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringEquals(NativeBlock* left, sbyte* right);

    [DllImport("RakNet", EntryPoint = "StatisticsToString", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StatisticsToString(RakNetStatistics* statistics, sbyte* buffer, int verbosityLevel);

    [DllImport("RakNet", EntryPoint = "ConstructNetworkIdManager", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NetworkIDManager* ConstructNetworkIdManager(NetworkIDManager* manager);

    [DllImport("RakNet", EntryPoint = "DestroyNetworkIdManager", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyNetworkIdManager(NetworkIDManager* manager);

    [DllImport("RakNet", EntryPoint = "SetIsNetworkIdAuthority", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetIsNetworkIdAuthority(NetworkIDManager* manager, [MarshalAs(UnmanagedType.U1)] bool isAuthority);

    /// <summary>
    /// Takes the NetworkID by value, unlike the pointer-based comparison entries above.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "GetObjectFromId", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetObjectFromId(NetworkIDManager* manager, NetworkID networkId);

    [DllImport("RakNet", EntryPoint = "ConstructNetworkIdObject", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NetworkIDObject* ConstructNetworkIdObject(NetworkIDObject* networkObject);

    [DllImport("RakNet", EntryPoint = "DestroyNetworkIdObject", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyNetworkIdObject(NetworkIDObject* networkObject);

    [DllImport("RakNet", EntryPoint = "SetNetworkIdManager", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetNetworkIdManager(NetworkIDObject* networkObject, NetworkIDManager* manager);

    [DllImport("RakNet", EntryPoint = "GetNetworkIdManager", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NetworkIDManager* GetNetworkIdManager(NetworkIDObject* networkObject);

    /// <summary>
    /// Fills the caller-supplied result and returns a NetworkID pointer, so result must point to
    /// writable NetworkID storage.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "GetNetworkId", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NetworkID* GetNetworkId(NetworkIDObject* networkObject, NetworkID* result);

    [DllImport("RakNet", EntryPoint = "SetNetworkId", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetNetworkId(NetworkIDObject* networkObject, NetworkID networkId);

    [DllImport("RakNet", EntryPoint = "SetParent", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetParent(NetworkIDObject* networkObject, void* parent);

    [DllImport("RakNet", EntryPoint = "GetParent", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetParent(NetworkIDObject* networkObject);

    [DllImport("RakNet", EntryPoint = "RequiresSetParent", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool RequiresSetParent(NetworkIDObject* networkObject);

    /// <summary>
    /// The peer's start-up, connection, receive, send and packet release, which ConstructClient,
    /// ClientLoop and MK_SentPMessage call. Send goes to the one address given, or to every
    /// connection but that one when broadcast is set.
    /// </summary>
    [DllImport("RakNet", EntryPoint = "Startup", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool Startup(RakPeerInterface* peer, ushort maxConnections, int threadSleepTimer, SocketDescriptor* socketDescriptors, uint socketDescriptorCount);

    [DllImport("RakNet", EntryPoint = "Connect", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool Connect(RakPeerInterface* peer, sbyte* host, ushort remotePort, sbyte* passwordData, int passwordDataLength);

    [DllImport("RakNet", EntryPoint = "Receive", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Packet* Receive(RakPeerInterface* peer);

    [DllImport("RakNet", EntryPoint = "Send", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool Send(RakPeerInterface* peer, RakNet.BitStream* bitStream, int priority, int reliability, sbyte orderingChannel, SystemAddress* systemAddress, [MarshalAs(UnmanagedType.U1)] bool broadcast);

    [DllImport("RakNet", EntryPoint = "DeallocatePacket", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeallocatePacket(RakPeerInterface* peer, Packet* packet);

    /// <summary>
    /// C and C++ runtime routines that only the start-up and unload glue and the tree iterator
    /// helpers call.
    /// </summary>
    [DllImport("msvcmrt", EntryPoint = "ha", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool ha();

    [DllImport("msvcmrt", EntryPoint = "hb", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool hb();

    [DllImport("msvcmrt", EntryPoint = "InitializeDefaultAppDomain", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void InitializeDefaultAppDomain();

    [DllImport("msvcmrt", EntryPoint = "InitializeNativeModule", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void InitializeNativeModule(CrtImplementationDetails.LanguageSupport* languageSupport);

    [DllImport("msvcmrt", EntryPoint = "UninitializeNativeModule", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void UninitializeNativeModule();

    [DllImport("msvcmrt", EntryPoint = "SetLockObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void SetLockObject(object lockObject);

    [DllImport("msvcmrt", EntryPoint = "GetLockObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern object GetLockObject();

    [DllImport("msvcmrt", EntryPoint = "ReleaseLockObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseLockObject();

    [DllImport("msvcmrt", EntryPoint = "_app_exit_callback", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _app_exit_callback();

    [DllImport("msvcmrt", EntryPoint = "_exit_callback", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _exit_callback();

    [DllImport("RakNet", EntryPoint = "ConstIteratorDecrement", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ConstIteratorDecrement(StdMapAy.const_iterator* iterator);

    [DllImport("RakNet", EntryPoint = "ConstIteratorIncrement", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ConstIteratorIncrement(StdMapAy.const_iterator* iterator);

    /// <summary>
    /// Returns true in three cases, checked in order: __native_dllmain_reason is uint.MaxValue;
    /// __native_vcclrit_reason is anything but uint.MaxValue; or the dllmain reason is neither 0
    /// nor 1. Example: dllmain reason 1 with vcclrit reason uint.MaxValue passes all three checks
    /// and gives false, while dllmain reason 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeShutdown() {
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue) {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Ignores cookie and always returns 0. The GC.KeepAlive call boxes int.MaxValue and affects no
    /// object the caller holds.
    /// </summary>
    internal static unsafe int ReleaseCookie(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when ha() holds while co is false. It is also true when hb() holds, cq is false and the
    /// native startup state is still __uninitialized; this second clause needs all three.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsNativeCleanup() {
        return (ha() && !co) || (hb() && !cq && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    /// <summary>
    /// Each Reset- method returns one static to its starting value: 0, false or Uninitialized.
    /// ResetExitGuard in particular lets OnAppDomainUnload act again.
    /// </summary>
    internal static void ResetExitEnabled() {
        appExitEnabled = 0;
    }

    internal static void ResetExitGuard() {
        appExitGuard = 0;
    }

    internal static void ResetStartupPending() {
        startupPending = false;
    }

    internal static void ResetRegistrationProgress() {
        registrationProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetLoadProgress() {
        loadProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetExitProgress() {
        exitProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetUnloadProgress() {
        unloadProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    /// <summary>
    /// Stores the failure text in the cookie's GCHandle before calling InitializeDefaultAppDomain,
    /// so a later GetGCHandleTarget on the same cookie reads this message. The cookie must already
    /// hold a handle from AllocGCHandle.
    /// </summary>
    internal static unsafe void ReportAppDomainInitFailure(CrtImplementationDetails.LanguageSupport* languageSupport) {
        SetGCHandleTarget((NativeCookie*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// The message is stored first, so if RegisterModuleUninitializer throws, GetGCHandleTarget
    /// reports this registration step. Afterwards OnAppDomainUnload is the handler attached for
    /// module unload.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* languageSupport) {
        SetGCHandleTarget((NativeCookie*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnAppDomainUnload));
    }

    /// <summary>
    /// Calls _app_exit_callback with no guard. Unlike OnAppDomainUnload, it checks neither
    /// appExitEnabled nor appExitGuard.
    /// </summary>
    internal static void InvokeAppExitCallback() {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears co and cq. cu decides whether _cexit also runs; if it does,
    /// the native startup state becomes __uninitialized and cu is cleared, so _cexit runs at most
    /// once per setting of cu. The cookie is ignored and the result is always 0.
    /// </summary>
    internal static unsafe int ExitCallbackHandler(void* cookie) {
        _exit_callback();
        co = false;
        if (cu) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            cu = false;
        }
        cq = false;
        return 0;
    }

    /// <summary>
    /// PrePrepareMethod and the reliability contract let this handler be prepared ahead of time and
    /// run inside a constrained region during unload. It acts only when appExitEnabled is nonzero
    /// and this call is the one that swaps appExitGuard from 0 to 1. A repeated or concurrent event
    /// sees 1 and returns at once.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload(object source, EventArgs arguments) {
        if (appExitEnabled != 0 && Interlocked.Exchange(ref appExitGuard, 1) == 0) {
            // moduleCount is decremented before the callback, and only the caller whose decrement
            // reached 0 calls UninitializeNativeModule. Example: moduleCount 2 becomes 1 and
            // UninitializeNativeModule is skipped; moduleCount 1 becomes 0 and it runs after the
            // callback.
            bool lastModule = Interlocked.Decrement(ref moduleCount) == 0;
            _app_exit_callback();
            if (lastModule) {
                UninitializeNativeModule();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void HandleUnloadException(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException) {
        try {
            bool lastModule = Interlocked.Decrement(ref moduleCount) == 0;
            InvokeAppExitCallback();
            if (lastModule) {
                UninitializeNativeModule();
            }
        } catch (Exception exception) {
            ThrowNestedModuleLoadException(innerException, exception);
        } catch {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void LoadNativeModule(CrtImplementationDetails.LanguageSupport* languageSupport) {
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            SetGCHandleTarget((NativeCookie*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref moduleCount);
                counted = true;
            }
            InitializeNativeModule(languageSupport);
        } catch (Exception exception) {
            if (counted) {
                HandleUnloadException(languageSupport, exception);
            }
            ThrowModuleLoadException(GetGCHandleTarget((NativeCookie*)languageSupport), exception);
        } catch {
            if (counted) {
                HandleUnloadException(languageSupport, null);
            }
            ThrowModuleLoadException(GetGCHandleTarget((NativeCookie*)languageSupport), null);
        }
    }

    /// <summary>
    /// Allocates the cookie's GCHandle inside the language-support block and returns the same
    /// pointer. Pair it with FreeNativeHandle.
    /// </summary>
    internal static unsafe CrtImplementationDetails.LanguageSupport* AllocateAndReturnHandle(CrtImplementationDetails.LanguageSupport* languageSupport) {
        AllocGCHandle((NativeCookie*)languageSupport);
        return languageSupport;
    }

    internal static unsafe void FreeNativeHandle(CrtImplementationDetails.LanguageSupport* languageSupport) {
        FreeGCHandle((NativeCookie*)languageSupport);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeCookie* AllocGCHandle(NativeCookie* cookie) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)cookie = handle.ToInt32();
        return cookie;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(NativeCookie* cookie) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)cookie);
        handle.Free();
        *(int*)cookie = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe NativeCookie* SetGCHandleTarget(NativeCookie* cookie, string text) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)cookie);
        handle.Target = text;
        return cookie;
    }

    /// <summary>
    /// Returns the stored text, or null when no target was set since AllocGCHandle. A target that
    /// is not a string would make the cast throw.
    /// </summary>
    internal static unsafe string GetGCHandleTarget(NativeCookie* cookie) {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)cookie);
        return (string)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ValueType GetHandleTarget() {
        if (gcHandleValue != null) {
            IntPtr handle = new IntPtr(gcHandleValue);
            return GCHandle.FromIntPtr(handle);
        }
        return null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject() {
        return GetLockObject() != null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void EnsureLockObject() {
        if (!HasLockObject()) {
            object lockObject = new object();
            gcHandleValue = null;
            SetLockObject(lockObject);
            lockDepth = 0;
        }
        lockDepth++;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        bool entered = false;
        if (HasLockObject()) {
            Monitor.Enter(GetLockObject());
            entered = true;
        }
        return entered;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock() {
        bool exited = false;
        if (HasLockObject()) {
            Monitor.Exit(GetLockObject());
            exited = true;
        }
        return exited;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitLockAndCheck() {
        EnsureLockObject();
        return HasLockObject();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseLockDepth() {
        lockDepth--;
        if (lockDepth == 0) {
            ReleaseLockObject();
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        int result = 0;
        if (InitLockAndCheck()) {
            IntPtr memory = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(memory.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            result = 1;
        }
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        if (InitLockAndCheck()) {
            IntPtr memory = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// The message string object begins 12 bytes into the logic_error; GetStringChars returns its
    /// character pointer.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* error) {
        return GetStringChars((NativeBlock*)((byte*)error + 12));
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    /// <summary>
    /// Does nothing with either pointer; no memory is freed here.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WriteNetworkId(RakNet.BitStream* stream, NetworkID* networkId) {
        if (IsPeerToPeerMode()) {
            ReadBits(stream, (byte*)networkId, 32, true);
            ReadBits(stream, (byte*)networkId + 4, 16, true);
        }
        return ReadBits(stream, (byte*)networkId + 8, 16, true);
    }

    internal static unsafe void ReleaseClient(client* thisclient) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyString(client* thisclient, sbyte* textCheck) {
        sbyte* end = textCheck;
        if (*textCheck != 0) {
            do {
                end++;
            } while (*end != 0);
        }
        return end - textCheck == 0;
    }

    /// <summary>
    /// Message identifiers, the first byte of each packet's data. RakNet raises the first when the
    /// server accepts the connection; the lobby server and this client exchange the others.
    /// </summary>
    internal const byte ID_CONNECTION_REQUEST_ACCEPTED = 2;
    internal const byte ID_LOBBY_PLAYERS = 100;
    internal const byte ID_LOBBY_PRIVATE_MESSAGE = 101;
    internal const byte ID_LOBBY_LEAVE = 102;

    /// <summary>
    /// The priority and reliability this client sends with.
    /// </summary>
    internal const int HIGH_PRIORITY = 1;
    internal const int RELIABLE_ORDERED = 3;

    /// <summary>
    /// Longest text, terminator included, that EncodeString and DecodeString handle.
    /// </summary>
    internal const int MaxTextLength = 512;

    /// <summary>
    /// Builds the client in the 160-byte block: the peer at offset 16, the server's address at 24
    /// once it accepts the connection, and at 32 a byte that is 1 while that connection is open.
    /// The lobby server's "host:port" comes from the lobbyServer application setting. A new client
    /// starts a new game, so endgame is cleared.
    /// </summary>
    internal static unsafe client* ConstructClient(client* thisclient) {
        endgame = false;
        RakPeerInterface* peer = MK_GetRakPeerInterface();
        *(RakPeerInterface**)((byte*)thisclient + 16) = peer;
        *(long*)((byte*)thisclient + 24) = 0;
        *((byte*)thisclient + 32) = 0;
        SocketDescriptor descriptor;
        ConstructSocketDescriptor(&descriptor, 0, null);
        Startup(peer, 1, 30, &descriptor, 1);
        string[] server = ConfigurationManager.AppSettings["lobbyServer"].Split(':');
        IntPtr host = Marshal.StringToHGlobalAnsi(server[0]);
        Connect(peer, (sbyte*)host, ushort.Parse(server[1]), null, 0);
        Marshal.FreeHGlobal(host);
        return thisclient;
    }

    internal static unsafe void DestroyClient(client* thisclient) {
        MK_DestroyRakPeerInterface(thisclient);
    }

    /// <summary>
    /// One loop step: handles every packet waiting, leaving in ClientBridge.messagearray the
    /// private messages of this step as sender and text pairs. Then, while endgame is set and the
    /// connection is open, tells the server that this client leaves and closes the connection.
    /// </summary>
    internal static unsafe void ClientLoop(client* thisclient) {
        RakPeerInterface* peer = *(RakPeerInterface**)((byte*)thisclient + 16);
        List<string> messages = new List<string>();
        for (Packet* packet = Receive(peer); packet != null; packet = Receive(peer)) {
            ReadPacket(thisclient, packet, messages);
            DeallocatePacket(peer, packet);
        }
        ClientBridge.messagearray = messages.ToArray();
        if (endgame && *((byte*)thisclient + 32) != 0) {
            RakNet.BitStream stream;
            ConstructBitStream(&stream);
            byte id = ID_LOBBY_LEAVE;
            WriteBits(&stream, &id, 8, true);
            SendToServer(thisclient, &stream);
            DestroyBitStream(&stream);
            *((byte*)thisclient + 32) = 0;
        }
    }

    /// <summary>
    /// The player list replaces ClientBridge.playerTable (player index to name), so a player who
    /// left is gone from it; a private message adds its sender's name and its text to messages.
    /// </summary>
    internal static unsafe void ReadPacket(client* thisclient, Packet* packet, List<string> messages) {
        RakNet.BitStream stream;
        ConstructBitStream(&stream, MK_PacketGetData(packet), (uint)((MK_PacketGetBitSize(packet) + 7) / 8), false);
        sbyte* text = stackalloc sbyte[MaxTextLength];
        byte id;
        ushort index;
        ReadBits(&stream, &id, 8, true);
        if (id == ID_CONNECTION_REQUEST_ACCEPTED) {
            *(SystemAddress*)((byte*)thisclient + 24) = *MK_PacketGetSystemAddress(packet);
            *((byte*)thisclient + 32) = 1;
        } else if (id == ID_LOBBY_PLAYERS) {
            ushort count;
            ReadBits(&stream, (byte*)&count, 16, true);
            ClientBridge.playerTable.Clear();
            for (int i = 0; i < count; i++) {
                ReadBits(&stream, (byte*)&index, 16, true);
                DecodeString(GetStringCompressor(), text, MaxTextLength, &stream, 0);
                ClientBridge.playerTable[(int)index] = new string(text);
            }
        } else if (id == ID_LOBBY_PRIVATE_MESSAGE) {
            ReadBits(&stream, (byte*)&index, 16, true);
            DecodeString(GetStringCompressor(), text, MaxTextLength, &stream, 0);
            messages.Add((string)ClientBridge.playerTable[(int)index]);
            messages.Add(new string(text));
        }
        DestroyBitStream(&stream);
    }

    /// <summary>
    /// Sends the text to the player with that index through the lobby server.
    /// </summary>
    internal static unsafe void MK_SentPMessage(client* thisclient, string message, int playerIndex) {
        RakNet.BitStream stream;
        ConstructBitStream(&stream);
        byte id = ID_LOBBY_PRIVATE_MESSAGE;
        ushort index = (ushort)playerIndex;
        WriteBits(&stream, &id, 8, true);
        WriteBits(&stream, (byte*)&index, 16, true);
        IntPtr text = Marshal.StringToHGlobalAnsi(message);
        EncodeString(GetStringCompressor(), (sbyte*)text, MaxTextLength, &stream, 0);
        Marshal.FreeHGlobal(text);
        SendToServer(thisclient, &stream);
        DestroyBitStream(&stream);
    }

    /// <summary>
    /// Sends the stream through the client's peer to the server's address that the client keeps.
    /// </summary>
    internal static unsafe void SendToServer(client* thisclient, RakNet.BitStream* stream) {
        RakPeerInterface* peer = *(RakPeerInterface**)((byte*)thisclient + 16);
        Send(peer, stream, HIGH_PRIORITY, RELIABLE_ORDERED, 0, (SystemAddress*)((byte*)thisclient + 24), false);
    }

    /// <summary>
    /// Forwards the client unchanged to ClientLoop.
    /// </summary>
    internal static unsafe void MK_Loop(client* thisclient) {
        ClientLoop(thisclient);
    }

    internal static unsafe client* MK_GetClientInterface() {
        client* memory = (client*)@new(160u);
        bool constructed = false;
        try {
            client* result = memory != null ? ConstructClient(memory) : null;
            constructed = true;
            return result;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
    }

    internal static unsafe void MK_PassData(client* thisclient) {
    }

    /// <summary>
    /// Saves the current control word once, reading it with a zero mask, then applies 589855 under
    /// mask 1048575. Later calls keep the first saved word, so MK_DoubleSetFPUSingleMode restores
    /// the state from before the first switch.
    /// </summary>
    internal static void MK_DoubleSetFPUDoubleMode() {
        if (_TheOrginalFPUMode == 0u) {
            _TheOrginalFPUMode = _controlfp(0u, 0u);
        }
        _controlfp(589855u, 1048575u);
    }

    /// <summary>
    /// Restores the saved word under the same mask; if nothing was saved yet (still 0), no change
    /// is made. The saved value is kept, so a later switch does not read the word again.
    /// </summary>
    internal static void MK_DoubleSetFPUSingleMode() {
        if (_TheOrginalFPUMode != 0u) {
            _controlfp(_TheOrginalFPUMode, 1048575u);
        }
    }

    /// <summary>
    /// Returns a new peer from CreateRakPeer; the caller owns it and must eventually hand it to
    /// DestroyRakPeer.
    /// </summary>
    internal static unsafe RakPeerInterface* MK_GetRakPeerInterface() {
        return CreateRakPeer();
    }

    /// <summary>
    /// The peer pointer sits 16 bytes into the client block. A null pointer is skipped, the field
    /// is not cleared, and the result is always 0.
    /// </summary>
    internal static unsafe int MK_DestroyRakPeerInterface(client* thisclient) {
        RakPeerInterface* peer = *(RakPeerInterface**)((byte*)thisclient + 16);
        if (peer != null) {
            DestroyRakPeer(peer);
        }
        return 0;
    }

    /// <summary>
    /// The packet helpers read fixed offsets: the data pointer at 20, the bit count at 16, the
    /// system address at 4 and a 16-bit index at 0.
    /// </summary>
    internal static unsafe byte* MK_PacketGetData(Packet* packet) {
        return *(byte**)((byte*)packet + 20);
    }

    /// <summary>
    /// The count is in bits, not bytes: a fully used 3-byte payload reads as 24.
    /// </summary>
    internal static unsafe int MK_PacketGetBitSize(Packet* packet) {
        return *(int*)((byte*)packet + 16);
    }

    /// <summary>
    /// Returns a pointer into the packet rather than a copy, so it is usable only while the packet
    /// exists.
    /// </summary>
    internal static unsafe SystemAddress* MK_PacketGetSystemAddress(Packet* packet) {
        return (SystemAddress*)((byte*)packet + 4);
    }

    /// <summary>
    /// The 16-bit value is widened to int, so the result is always between 0 and 65535.
    /// </summary>
    internal static unsafe int MK_PacketGetplayerIndex(Packet* packet) {
        return *(ushort*)packet;
    }

    /// <summary>
    /// Reads the same four bytes as MK_SystemAddressGetBinaryAddress does on the address at packet
    /// plus 4. A value with its top bit set comes back negative.
    /// </summary>
    internal static unsafe int MK_PacketGetBinaryAddress(Packet* packet) {
        return *(int*)((byte*)packet + 4);
    }

    /// <summary>
    /// Offset 8 in the packet is offset 4 in its embedded system address, so this matches
    /// MK_SystemAddressGetPort. The ushort widening keeps the result between 0 and 65535.
    /// </summary>
    internal static unsafe int MK_PacketGetPort(Packet* packet) {
        return *(ushort*)((byte*)packet + 8);
    }

    internal static unsafe int MK_SystemAddressGetBinaryAddress(SystemAddress* systemAddress) {
        return *(int*)systemAddress;
    }

    internal static unsafe int MK_SystemAddressGetPort(SystemAddress* systemAddress) {
        return *(ushort*)((byte*)systemAddress + 4);
    }

    /// <summary>
    /// Deletes the block whose pointer is the buffer's first word. The buffer itself is not freed
    /// and still holds the old pointer afterwards.
    /// </summary>
    internal static unsafe void ReleaseBhStorage(StdBufferH* buffer) {
        delete(*(void**)buffer);
    }

    internal static unsafe void ReleaseBiStorage(StdBufferI* buffer) {
        delete(*(void**)buffer);
    }

    /// <summary>
    /// The stored value is a ushort 12 bytes into a bj node.
    /// </summary>
    internal static unsafe ushort* GetNodeValuePtr(std.bj._Node* _Pnode) {
        return (ushort*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Copies the pointer at map offset 24, the one GetMapHeadLinkPtr and GetMapRootLinkPtr
    /// dereference, into the iterator's node slot at offset 4. It also copies the map's first word
    /// into the iterator's first word, which AreIteratorsEqual checks as the owner.
    /// </summary>
    internal static unsafe StdMapAy.iterator* BeginIterator(StdMapAy* map, StdMapAy.iterator* iterator) {
        *(int*)((byte*)iterator + 4) = *(int*)((byte*)map + 24);
        *(int*)iterator = *(int*)map;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessThanUshort(StdCompareB* comparer, ushort* _Left, ushort* _Right) {
        return *_Left < *_Right;
    }

    /// <summary>
    /// bk nodes keep a byte flag at offset 29, the byte FreeTreeK tests to stop its walk.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNilPtrK(std.bk._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 29);
    }

    /// <summary>
    /// Offset 0 of a bk node is the link FreeTreeK follows to the next node after freeing the
    /// subtree at offset 8.
    /// </summary>
    internal static unsafe std.bk._Node** GetNodeLeftLinkK(std.bk._Node* _Pnode) {
        return (std.bk._Node**)_Pnode;
    }

    internal static unsafe std.bk._Node** GetNodeRightLink(std.bk._Node* _Pnode) {
        return (std.bk._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Dereferences the pointer at map offset 24 and returns the address of the link 4 bytes into
    /// that node, so callers can update the link in place.
    /// </summary>
    internal static unsafe std.bk._Node** GetMapRootLinkPtr(StdMapAz* map) {
        return (std.bk._Node**)(*(byte**)((byte*)map + 24) + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreConstIteratorsEqual(StdMapAz.const_iterator* iterator, StdMapAz.const_iterator* _Right) {
        int container = *(int*)iterator;
        if (container == 0 || container != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqual(StdMapAy.const_iterator* iterator, StdMapAy.const_iterator* _Right) {
        int container = *(int*)iterator;
        if (container == 0 || container != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Returns the node pointer held at offset 4, the slot BeginIterator fills.
    /// </summary>
    internal static unsafe std.bj._Node* GetIteratorNode(StdMapAy.const_iterator* iterator) {
        return *(std.bj._Node**)((byte*)iterator + 4);
    }

    /// <summary>
    /// The byte at offset 29 is the flag FreeMapTree tests: nonzero ends the walk.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNilPtr(std.bj._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 29);
    }

    internal static unsafe std.bj._Node** GetNodeLeftLink(std.bj._Node* _Pnode) {
        return (std.bj._Node**)_Pnode;
    }

    /// <summary>
    /// A bj node has links at offsets 0, 4 and 8; FreeMapTree recurses through offset 8 and moves
    /// on through offset 0.
    /// </summary>
    internal static unsafe std.bj._Node** GetNodeParentLink(std.bj._Node* _Pnode) {
        return (std.bj._Node**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.bj._Node** GetNodeRightLinkJ(std.bj._Node* _Pnode) {
        return (std.bj._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Both this and GetMapRootLinkPtr go through the node pointer at map offset 24, using +8 here
    /// and +4 there. The returned addresses let callers replace those links.
    /// </summary>
    internal static unsafe std.bj._Node** GetMapHeadLinkPtr(StdMapAy* map) {
        return (std.bj._Node**)(*(byte**)((byte*)map + 24) + 8);
    }

    internal static unsafe std.bj._Node** GetMapRootLinkPtr(StdMapAy* map) {
        return (std.bj._Node**)(*(byte**)((byte*)map + 24) + 4);
    }

    /// <summary>
    /// Reinterprets the value as its leading ushort, which IsLessThanUshort compares.
    /// </summary>
    internal static unsafe ushort* GetValuePtr(StdValueL* _Val) {
        return (ushort*)_Val;
    }

    /// <summary>
    /// Deletes the single node; allocator and count are ignored.
    /// </summary>
    internal static unsafe void ReleaseMapNode(StdAllocO* allocator, std.bj._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the byte at offset 28 of a bk node.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorPtrK(std.bk._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 28);
    }

    internal static unsafe std.bk._Node** GetNodeParentLinkK(std.bk._Node* _Pnode) {
        return (std.bk._Node**)((byte*)_Pnode + 4);
    }

    internal static unsafe void ReleaseTreeNodeK(StdAllocP* allocator, std.bk._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Passes the iterator to ConstIteratorIncrement and returns the same pointer so calls can be
    /// chained; DecrementConstIterator does the same with ConstIteratorDecrement.
    /// </summary>
    internal static unsafe StdMapAy.const_iterator* IncrementConstIterator(StdMapAy.const_iterator* iterator) {
        ConstIteratorIncrement(iterator);
        return iterator;
    }

    internal static unsafe StdMapAy.const_iterator* DecrementConstIterator(StdMapAy.const_iterator* iterator) {
        ConstIteratorDecrement(iterator);
        return iterator;
    }

    /// <summary>
    /// Byte at offset 28 of a bj node, one below the flag at 29.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorPtrJ(std.bj._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 28);
    }

    /// <summary>
    /// Frees nodes from _Rootnode until it meets one whose byte at offset 29 is nonzero. For each
    /// node it recurses into the link at offset 8, reads the link at offset 0, deletes the node and
    /// moves to that link. The next link is read before delete, so no freed node is read. Example:
    /// two ordinary nodes ending at a flagged node are both deleted, and the flagged node is left
    /// alone.
    /// </summary>
    internal static unsafe void FreeMapTree(StdMapAy* map, std.bj._Node* _Rootnode) {
        std.bj._Node* node = _Rootnode;
        if (*((sbyte*)_Rootnode + 29) == 0) {
            do {
                FreeMapTree(map, *(std.bj._Node**)((byte*)node + 8));
                node = *(std.bj._Node**)node;
                delete(_Rootnode);
                _Rootnode = node;
            } while (*((sbyte*)node + 29) == 0);
        }
    }

    /// <summary>
    /// Same walk for bk nodes: recurse through offset 8, step through offset 0, delete, and stop at
    /// a nonzero byte at offset 29.
    /// </summary>
    internal static unsafe void FreeTreeK(StdMapAz* map, std.bk._Node* _Rootnode) {
        std.bk._Node* node = _Rootnode;
        if (*((sbyte*)_Rootnode + 29) == 0) {
            do {
                FreeTreeK(map, *(std.bk._Node**)((byte*)node + 8));
                node = *(std.bk._Node**)node;
                delete(_Rootnode);
                _Rootnode = node;
            } while (*((sbyte*)node + 29) == 0);
        }
    }

    /// <summary>
    /// Swaps two bytes through a temporary; equal pointers skip the writes and leave the byte
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right) {
        if (_Left != _Right) {
            sbyte temp = *_Left;
            *_Left = *_Right;
            *_Right = temp;
        }
    }
}
