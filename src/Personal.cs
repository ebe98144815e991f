/*
 * Wraps a Pers staff record and its addresses for data-contract transfer, and takes the key,
 * identifier and label straight from that record. SetzeElementStatusAuf pushes a status down to
 * the record and each address, and HatAenderungen reads those statuses back. Whether the element
 * may be edited or deleted follows from the staff key and the element status. Equality compares
 * the staff record plus the address set, regardless of order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Personal
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07", IsReference = false), Serializable]
    public class Personal : AbbildungBasis, IStAbbildung, IEquatable<Lieferant>, IEquatable<Personal>
    {
        protected Pers _Personaldaten;
        protected ObservableCollection<Adre> _Adressen;

        [DataMember]
        public Pers Personaldaten
        {
            // Creates an empty Pers on first read, so members using this property can rely on a
            // non-null record; Equals and GetHashCode read the field and can see null.
            get { return _Personaldaten ?? (_Personaldaten = new Pers()); }
            set
            {
                CheckPropertyChanged("Personaldaten", ref _Personaldaten, ref value);
            }
        }

        [DataMember]
        public ObservableCollection<Adre> Adressen
        {
            get { return _Adressen ?? (_Adressen = new ObservableCollection<Adre>()); }
            set
            {
                CheckPropertyChanged("Adressen", ref _Adressen, ref value);
            }
        }

        public void InitialisiereLeeresElement()
        {
            // Adds one blank address, then marks everything unchanged, so a newly initialised
            // element reports no edits.
            Adressen = new ObservableCollection<Adre>{new Adre()};
            SetzeElementStatusAuf(ElementStatus.Unveraendert);
        }

        public bool KannBearbeitetWerden()
        {
            if (Personaldaten != null)
                return Personaldaten.pers_key_pers.Equals(0) && Status.Equals(ElementStatus.Neu) || Personaldaten.pers_key_pers > 0;
            return false;
        }

        public bool HatAenderungen()
        {
            if (Status != ElementStatus.Unveraendert)
                return true;
            if (Personaldaten != null && Personaldaten.Status != ElementStatus.Unveraendert)
                return true;
            if (Adressen != null)
            {
                if (Adressen.Any(x => x.Status != ElementStatus.Unveraendert))
                    return true;
            }

            return false;
        }

        public void SetzeElementStatusAuf(ElementStatus status)
        {
            Status = status;
            if (Personaldaten != null)
                Personaldaten.Status = status;
            if (Adressen != null)
                foreach (var adresse in Adressen)
                    adresse.Status = status;

        }

        public bool KannGeloeschtWerden()
        {
            // Only a record that has a key and is not new can be deleted. Key 15 with Unveraendert
            // gives true; key 0 or status Neu gives false.
            return !Personaldaten.pers_key_pers.Equals(0) && Status != ElementStatus.Neu;
        }

        protected override Dictionary<string, object> _ErmittleID()
        {
            // The ID is built from the name of the staff key followed by its value.
            return ErzeugeID(new object[] { "Personaldaten.pers_key_pers", Personaldaten.pers_key_pers });
        }

        public override IComparable Kennzeichen
        {
            get { return Personaldaten.pers_pers; }
        }

        public override object Schluessel
        {
            get { return Personaldaten.pers_key_pers; }
        }

        public override string Bezeichnung
        {
            get { return Personaldaten.pers_kurz; }
        }

        [IgnoreDataMember]
        public byte Mandant
        {
            // The client number lives on the staff record; going through Personaldaten creates an
            // empty Pers if none was set.
            get { return Personaldaten.Mandant; }
            set { Personaldaten.Mandant = value; }
        }

        #region Implementation of IEquatable<Lieferant>

        public bool Equals(Lieferant other)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Equals

        public bool Equals(Personal other)
        {
            if (ReferenceEquals(null, other))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Both the addresses and the staff record have to match.
            return _VergleicheAdressen(other) && _VergleichePersonal(other);

        }

        private bool _VergleicheAdressen(Personal other)
        {

            // Reads the field, not the property, so a list never created (null) differs from an
            // empty one.
            if (_Adressen == null && other._Adressen == null)
                return true;

            if (_Adressen != null && other._Adressen != null)
            {
                // Each address must be found in the other list and the other way round, so order
                // and repeats are ignored: [A, A, B] equals [B, A]. Contains relies on Adre's
                // Equals.
                return _Adressen.All(other._Adressen.Contains) && other._Adressen.All(_Adressen.Contains);
            }

            return false;
        }

        private bool _VergleichePersonal(Personal other)
        {
            return Equals(_Personaldaten, other._Personaldaten);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Personal)obj);
        }

        /// <summary>
        /// Like Equals: the staff record and the distinct addresses in any order.
        /// </summary>
        public override int GetHashCode()
        {

            unchecked
            {
                // unchecked lets the multiplication by 397 wrap on overflow.
                return (((_Personaldaten != null) ? _Personaldaten.GetHashCode() : 0) * 397) ^ _Adressen.ErmittleHashCode();
            }
        }

        public static bool operator ==(Personal left, Personal right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Personal left, Personal right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
