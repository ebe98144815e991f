using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Druckanschriften; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Dean : AbbildungBasis
    {
    }
}
