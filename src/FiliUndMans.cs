using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Filialen mit ihren Mandanten.
    /// </summary>
    [DataContract]
    public class FiliUndMans
    {
    }
}
