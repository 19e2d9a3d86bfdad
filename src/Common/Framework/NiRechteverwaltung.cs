namespace GalmeVio.Common.Framework
{
    /// <summary>
    /// Beantwortet, ob ein Recht erlaubt ist.
    /// </summary>
    public interface NiRechteverwaltung
    {
        GalmeVio.Common.Enumerations.NeRechteStatus PruefeRecht(string pRechtePfad, string pNameSteuerelement);
    }

    public delegate void NdKundeAbgerufen(GalmeVio.Common.NiKunde pKunde);
}
