using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct NativeValue
    {
        [SpecialName]
        public unsafe static void CopyFrom(NativeValue* __this, NativeValue* A_1)
        {
            Module1.ami(__this, A_1);
        }

        [SpecialName]
        public unsafe static void Release(NativeValue* __this)
        {
            Module1.amj(__this);
        }
    }
}
