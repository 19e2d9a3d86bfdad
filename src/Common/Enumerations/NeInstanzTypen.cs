namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Rolle, in der ein Transferobjekt neben dem Haupt-TO eines Datensatzes steht.
    /// </summary>
    public enum NeInstanzTypen
    {
        Kundenadresse,
        Lieferadresse,
        Rechnungsadresse,
        VPE,
        Attributgruppe,
    }
}
