/*
 * A user record whose change state depends only on its own Status, while editing and deleting are
 * always permitted.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Benutzer; die Aenderungen haengen allein am eigenen Status.
    /// </summary>
    [DataContract]
    public class Benutzer : AbbildungBasis, IStAbbildung
    {
        public void InitialisiereLeeresElement()
        {
            // After initialising, HatAenderungen returns false.
            SetzeElementStatusAuf(ElementStatus.Unveraendert);
        }

        public bool KannBearbeitetWerden()
        {
            return true;
        }

        public bool HatAenderungen()
        {
            // Every status except Unveraendert counts as a change, including Gespeichert.
            return Status != ElementStatus.Unveraendert;
        }

        public void SetzeElementStatusAuf(ElementStatus status)
        {
            Status = status;
        }

        public bool KannGeloeschtWerden()
        {
            return true;
        }

        public bool Equals(Lieferant other)
        {
            // This throws for every argument, including null.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Marked IgnoreDataMember, so the client number is not serialized with the record.
        /// </summary>
        [IgnoreDataMember]
        public byte Mandant { get; set; }
    }
}
