using System.Runtime.Serialization;

namespace GlobaleDefinitionen.Abbildungen
{
    /// <summary>
    /// Die Vorgaben eines Kundenexports.
    /// </summary>
    [DataContract]
    public class ExportKundenParameter
    {
    }
}
