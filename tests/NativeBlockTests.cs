/*
 * Builds a std.NativeBlock from "hello world" with Module1.ConstructString, then frees the ANSI
 * buffer and releases the source before reading the CopyFrom copy, so the copy's text is read
 * after both buffers it could share are gone.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class NativeBlockTests
{
    [Fact]
    public unsafe void NativeBlockCopyFromCopiesTheCharacters()
    {
        std.NativeBlock source, copy;
        IntPtr text = Marshal.StringToHGlobalAnsi("hello world");
        Module1.ConstructString(&source, (sbyte*)text);
        Marshal.FreeHGlobal(text);
        std.NativeBlock.CopyFrom(&copy, &source);
        std.NativeBlock.Release(&source);
        Assert.Equal("hello world", new string(Module1.GetStringChars(&copy)));
        std.NativeBlock.Release(&copy);
    }
}
