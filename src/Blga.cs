using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Blga; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Blga : AbbildungBasis
    {
    }
}
