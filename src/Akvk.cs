using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Verkaufskondition; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Akvk : AbbildungBasis
    {
    }
}
