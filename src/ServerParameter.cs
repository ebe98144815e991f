using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Verbindungsangaben eines Aufrufs: die Sprache des Benutzers (z.B. "DE") und der
    /// Bearbeiter.
    /// </summary>
    [DataContract]
    public class ServerParameter
    {
        [DataMember]
        public string Sprache { get; set; }

        [DataMember]
        public short Editor { get; set; }
    }
}
