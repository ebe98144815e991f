using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Filialkundennummer beim Lieferanten; von ihren Spalten wird keine verwendet.
    /// </summary>
    [DataContract]
    public class Lfkn : AbbildungBasis
    {
    }
}
