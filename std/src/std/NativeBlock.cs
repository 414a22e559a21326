/*
 * Declares a 28-byte sequential value type that is reached only through raw pointers, with two
 * static methods that pass those pointers unchanged to Module1.ConstructString and
 * Module1.DestroyString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [UnsafeValueType]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    public struct NativeBlock
    {
        [SpecialName]
        public unsafe static void CopyFrom(NativeBlock* destination, NativeBlock* source)
        {
            Module1.ConstructString(destination, source);
        }

        [SpecialName]
        public unsafe static void Release(NativeBlock* block)
        {
            Module1.DestroyString(block);
        }
    }
}
