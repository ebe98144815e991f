using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Option; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Opti : AbbildungBasis
    {
    }
}
