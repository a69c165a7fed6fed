/*
 * Bit flags for bar points; Top, Center and Bottom combine, e.g. Top|Bottom = 5.
 */
using System;
namespace Invector {
    [Flags]
    public enum HitBarPoints

    {
        None = 0,
        Top = 1,
        Center = 2,
        Bottom = 4
    }
}
