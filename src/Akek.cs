using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Einkaufskondition; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Akek : AbbildungBasis
    {
    }
}
