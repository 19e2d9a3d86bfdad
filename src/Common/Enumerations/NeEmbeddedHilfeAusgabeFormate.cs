/*
 * Embedded-help output formats; Hintergrund, value 0, is the sole member and so the default.
 */
namespace GalmeVio.Common.Enumerations
{
    public enum NeEmbeddedHilfeAusgabeFormate
    {
        Hintergrund,
    }
}
