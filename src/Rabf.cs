using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Rabatt; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Rabf : AbbildungBasis
    {
    }
}
