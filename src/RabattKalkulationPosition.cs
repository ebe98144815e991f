using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Eine Position der Rabattkalkulation.
    /// </summary>
    [DataContract]
    public class RabattKalkulationPosition
    {
    }
}
