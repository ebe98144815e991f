using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Bekd; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Bekd : AbbildungBasis
    {
    }
}
