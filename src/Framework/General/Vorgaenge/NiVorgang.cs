/*
 * Read-only view of a job, as it is passed to settings and exceptions.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Interface;

namespace GalmeVio.Framework.General.Vorgaenge
{
    /// <summary>
    /// Ein Vorgang (Job) des Programms.
    /// </summary>
    public interface NiVorgang
    {
        /// <summary>
        /// Forms the first segment of every settings key in NcEinstellungen, so renaming a job
        /// hides its stored settings.
        /// </summary>
        string Name { get; }
        string Bezeichnung { get; }
        NeVorgangsArten VorgangsArt { get; }
        NiInterface ExportInterface { get; }
        NiInterface ImportInterface { get; }
        NiInterfaceItemGroup ExportInterfaceItemGroup { get; }
        NiInterfaceItemGroup ImportInterfaceItemGroup { get; }
        NiInterfaceItem ExportInterfaceItem { get; }
        NiInterfaceItem ImportInterfaceItem { get; }
    }
}
