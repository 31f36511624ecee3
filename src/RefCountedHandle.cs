using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct RefCountedHandle
{
    [SpecialName]
    public unsafe static void AddReference(RefCountedHandle* __this, RefCountedHandle* A_1)
    {
        int num1 = *(int*) A_1;
        *(int*) __this = num1;
        Module1.OdInterlockedIncrement(num1 - 0x10);
    }
}
