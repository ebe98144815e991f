/*
 * Collects check errors in two parallel lists. Every Add appends to both, so index i of
 * Anzeigetexte belongs to index i of Fehlermeldungen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Sammelt die Fehler einer Pruefung: Anzeigetexte und deutsche Fehlermeldungen.
    /// </summary>
    [DataContract]
    public class FehlerObjekt
    {
        public FehlerObjekt()
        {
            // Both lists start empty so that Add and AddRange can append at once.
            Anzeigetexte = new List<string>();
            Fehlermeldungen = new List<string>();
        }

        /// <summary>
        /// Traegt die Meldung als Anzeigetext und als Fehlermeldung ein.
        /// </summary>
        public FehlerObjekt(string fehlermeldung) : this()
        {
            // A single message serves as both the display text and the error message.
            Add(fehlermeldung, fehlermeldung);
        }

        [DataMember]
        public List<string> Anzeigetexte { get; set; }

        [DataMember]
        public List<string> Fehlermeldungen { get; set; }

        public void Add(Fehler fehler)
        {
            Add(fehler.Anzeigetext, fehler.Fehlermeldung);
        }

        public void Add(string anzeigetext, string fehlermeldung)
        {
            Anzeigetexte.Add(anzeigetext);
            Fehlermeldungen.Add(fehlermeldung);
        }

        public void AddRange(FehlerObjekt fehler)
        {
            // Appending both lists keeps them aligned as long as the other object's lists are
            // aligned as well.
            Anzeigetexte.AddRange(fehler.Anzeigetexte);
            Fehlermeldungen.AddRange(fehler.Fehlermeldungen);
        }

        public bool HatFehler()
        {
            // Only Fehlermeldungen decide the result; Anzeigetexte are not consulted.
            return Fehlermeldungen.Any();
        }
    }
}
