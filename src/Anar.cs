using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Anschriftsart; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Anar : AbbildungBasis
    {
    }
}
