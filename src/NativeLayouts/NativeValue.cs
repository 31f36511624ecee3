/*
 * Defines a four-byte native value type whose copy and release are delegated: CopyFrom hands both
 * pointers to Module1.Assign, and Release passes its pointer to Module1.Release.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct NativeValue
    {
        [SpecialName]
        public unsafe static void CopyFrom(NativeValue* target, NativeValue* source)
        {
            Module1.Assign(target, source);
        }

        [SpecialName]
        public unsafe static void Release(NativeValue* handle)
        {
            Module1.Release(handle);
        }
    }
}
