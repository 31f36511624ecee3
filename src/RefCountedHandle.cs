/*
 * Copies a four-byte handle from source into target, then passes that handle value minus 0x10 to
 * Module1.OdInterlockedIncrement.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct RefCountedHandle
{
    [SpecialName]
    public unsafe static void AddReference(RefCountedHandle* target, RefCountedHandle* source)
    {
        int handle = *(int*) source;
        *(int*) target = handle;
        Module1.OdInterlockedIncrement(handle - 0x10);
    }
}
