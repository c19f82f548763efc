// Stands in for the DotNetBar control library. Written for uTube Grab Manager only, it implements
// just the types and members the program's forms and designer code use.
// The enums hold only the values the program uses.
using System;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor
    {
        Orange,
        OrangeWithBackground,
        Office2007WithBackground
    }

    public enum eDockSide
    {
        Document
    }

    public enum eDotNetBarStyle
    {
        Office2003
    }

    public enum eTabLayoutType
    {
        FixedWithNavigationBox
    }

    public enum eBorderType
    {
        SingleLine
    }

    [Flags]
    public enum eBorderSide
    {
        Left = 1,
        Right = 2,
        Bottom = 4
    }

    public enum eProgressItemType
    {
        Standard,
        Marquee
    }
}
