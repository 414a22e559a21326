/*
 * The native types that Module1, ClientBridge and std.NativeBlock reach only through pointers.
 * Each is declared the way std.NativeBlock is: an opaque sequential struct whose Size covers the
 * byte offsets the helpers read (pointers there are 8 bytes wide on a 64-bit process).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Sequential layout with no fields makes Size the whole struct: sizeof(client) is 160, and a local
/// or array element of it reserves 160 bytes that managed code can address but not name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 160)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct client
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct Packet
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct SystemAddress
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct NetworkID
{
}

/// <summary>
/// NetworkIDManager and the other Size 1 types give managed code no byte past the first, since 1 is
/// the least a struct can have; a local of such a type holds one byte, so only a pointer to the
/// native object can stand for it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct NetworkIDManager
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct NetworkIDObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct RakPeerInterface
{
}

[StructLayout(LayoutKind.Sequential, Size = 34)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct SocketDescriptor
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StringCompressor
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct RakNetStatistics
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdBufferH
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdBufferI
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdCompareB
{
}

[StructLayout(LayoutKind.Sequential, Size = 2)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdValueL
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdAllocO
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdAllocP
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct NativeCookie
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct _EXCEPTION_POINTERS
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct _s__ThrowInfo
{
}

/// <summary>
/// The nested iterator types are declarations, not fields, so they add nothing to StdMapAy's 32
/// bytes; each has its own Size, 8 for iterator and 12 for const_iterator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdMapAy
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct iterator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct const_iterator
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct StdMapAz
{
    /// <summary>
    /// StdMapAz.const_iterator is a different type from StdMapAy.const_iterator despite the shared
    /// name, and is 8 bytes where that one is 12, so a value of one can't stand for the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct const_iterator
    {
    }
}

namespace RakNet
{
    /// <summary>
    /// At 288 bytes this is the largest of these types, and a BitStream declared as a managed local
    /// reserves that much.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 288)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct BitStream
    {
    }
}

namespace std
{
    /// <summary>
    /// std.exception (12 bytes) and std.logic_error (40 bytes) are unrelated here, because C#
    /// structs can't inherit, so a logic_error pointer converts to an exception pointer only by an
    /// explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct exception
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct logic_error
    {
    }

    namespace bj
    {
        /// <summary>
        /// Two distinct 32-byte _Node types exist, one in std.bj and one in std.bk, so code that
        /// sees both namespaces must qualify the name to pick one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        [UnsafeValueType]
        [MiscellaneousBits(64)]
        [NativeCppClass]
        [DebugInfoInPDB]
        public struct _Node
        {
        }
    }

    namespace bk
    {
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        [UnsafeValueType]
        [MiscellaneousBits(64)]
        [NativeCppClass]
        [DebugInfoInPDB]
        public struct _Node
        {
        }
    }
}

namespace CrtImplementationDetails
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct LanguageSupport
    {
    }

    /// <summary>
    /// A plain class with no layout: as a reference type it has no native size, and unsafe code
    /// can't form a ThisModule* the way it can for each struct here.
    /// </summary>
    public class ThisModule
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct Progress
    {
        /// <summary>
        /// It is nested in Progress without adding to its 1 byte; Uninitialized is the only member
        /// and equals 0, so default(Progress.State) and a zeroed value are both Uninitialized.
        /// </summary>
        public enum State
        {
            Uninitialized
        }
    }
}
