using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Batb; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Batb : AbbildungBasis
    {
    }
}
