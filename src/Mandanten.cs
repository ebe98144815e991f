/*
 * Holds a client's master data for data-contract transfer: the Mans record, its addresses and bank
 * accounts, an image byte array and a sales-monitor flag. Change tracking runs through two
 * methods. SetzeElementStatusAuf pushes one ElementStatus down to the element, the Mans record and
 * every address and bank, and HatAenderungen reads those same statuses back. The element has no
 * key of its own, because its ID dictionary is empty and its identifier properties return empty
 * strings, so equality compares the members one by one instead.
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
    /// Datenstruktur Mandanten-Stammdaten
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07", IsReference = false), Serializable]
    public class Mandanten : AbbildungBasis, IStAbbildung, IEquatable<Lieferant>, IEquatable<Mandanten>
    {
        /// <summary>
        /// Backing lists stay null until a getter or setter runs; Equals and GetHashCode read these
        /// fields directly, so there a list never touched is null rather than empty.
        /// </summary>
        protected ObservableCollection<Adre> _Adressen;
        private ObservableCollection<Bank> _Banken;
        private byte _Mandant;
        private byte[] _BildArray;
        private bool _SalesMonitorMitKundendaten;

        /// <summary>
        /// Leaves exactly one blank address and then marks everything unchanged, so a freshly
        /// initialised element does not count as edited. MandantenStammdaten must already be set,
        /// since the status call writes to it.
        /// </summary>
        public void InitialisiereLeeresElement()
        {
            Adressen = new ObservableCollection<Adre> { new Adre() };
            SetzeElementStatusAuf(ElementStatus.Unveraendert);
        }

        /// <summary>
        /// Editing and deleting are allowed for every client record without any check.
        /// </summary>
        public bool KannBearbeitetWerden()
        {
            return true;
        }

        public bool KannGeloeschtWerden()
        {
            return true;
        }

        /// <summary>
        /// Reads MandantenStammdaten without a null check, so it throws if that record was never
        /// set. Addresses and banks are checked too, as SetzeElementStatusAuf sets them.
        /// </summary>
        public bool HatAenderungen()
        {
            // The checks stop at the first part that is not Unveraendert; the element counts as
            // unchanged only when every part passes.
            if (MandantenStammdaten.Status != ElementStatus.Unveraendert)
                return true;
            if (Status != ElementStatus.Unveraendert)
                return true;
            if (Adressen != null)
            {
                if (Adressen.Any(x => x.Status != ElementStatus.Unveraendert))
                    return true;
            }
            if (Banken.Any(x => x.Status != ElementStatus.Unveraendert))
                return true;

            return false;
        }

        /// <summary>
        /// HatAenderungen reads exactly the parts written here, so both must be extended together.
        /// MandantenStammdaten has to be non-null, because its status is set without a check.
        /// </summary>
        public void SetzeElementStatusAuf(ElementStatus status)
        {
            Status = status;
            MandantenStammdaten.Status = status;

            if (Adressen != null)
                foreach (var adresse in Adressen)
                    adresse.Status = status;
            if (Banken != null)
                foreach (var bank in Banken)
                    bank.Status = status;
        }

        [DataMember]
        public ObservableCollection<Adre> Adressen
        {
            // Created on first read, so callers never get null from the getter.
            get { return _Adressen ?? (_Adressen = new ObservableCollection<Adre>()); }
            set
            {
                CheckPropertyChanged("Adressen", ref _Adressen, ref value);
            }
        }

        /// <summary>
        /// Die Adressarten die im Kontext geladen wurden
        /// </summary>
        [IgnoreDataMember] 
        public ObservableCollection<Anar> GespeicherteAdressArten { get; set; }

        [DataMember]
        public ObservableCollection<Bank> Banken
        {
            get { return _Banken ?? (_Banken = new ObservableCollection<Bank>()); }
            set
            {
                // Unlike the CheckPropertyChanged setters, this one assigns directly and raises
                // the notification on every set, even when the same list is assigned again.
                _Banken = value;
                OnPropertyChanged(() => Banken);
            }
        }

        /// <summary>
        /// Not part of the data contract, so a deserialized copy has 0 here.
        /// </summary>
        [IgnoreDataMember]
        public byte Mandant
        {
            get { return _Mandant; }
            set { _Mandant = value; }
        }

        [DataMember]
        public byte[] BildArray
        {
            get { return _BildArray; }
            set
            {
                CheckPropertyChanged("BildArray", ref _BildArray, ref value);
            }
        }

        [DataMember]
        public bool SalesMonitorMitKundendaten
        {
            get { return _SalesMonitorMitKundendaten; }
            set
            {
                CheckPropertyChanged("SalesMonitorMitKundendaten", ref _SalesMonitorMitKundendaten, ref value);
            }
        }

        [DataMember]
        public Mans MandantenStammdaten { get; set; }

        protected override Dictionary<string, object> _ErmittleID()
        {
            return new Dictionary<string, object>();
        }

        public override IComparable Kennzeichen
        {
            get { return string.Empty; }
        }

        public override object Schluessel
        {
            get { return string.Empty; }
        }

        public override string Bezeichnung
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The interface requires comparison with a Lieferant, but every call throws
        /// NotSupportedException.
        /// </summary>
        public bool Equals(Lieferant other)
        {
            throw new NotSupportedException();
        }

        public bool Equals(Mandanten other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Every member has to match, and the && chain stops at the first mismatch. For the two
            // lists and BildArray, object.Equals falls back to the types' own Equals, which for
            // ObservableCollection and arrays compares references.
            return
                Equals(_Adressen, other._Adressen) && _Adressen.IstGleich(other._Adressen)
                && GespeicherteAdressArten.IstGleich(other.GespeicherteAdressArten)
                && Equals(_Banken, other._Banken) && _Banken.IstGleich(other._Banken) && _Mandant == other._Mandant
                && Equals(_BildArray, other._BildArray)
                && _SalesMonitorMitKundendaten.Equals(other._SalesMonitorMitKundendaten)
                && Equals(GespeicherteAdressArten, other.GespeicherteAdressArten)
                && Equals(MandantenStammdaten, other.MandantenStammdaten);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a subclass instance never equals a Mandanten,
            // even with identical members.
            if (obj.GetType() != GetType()) return false;
            return Equals((Mandanten)obj);
        }

        public override int GetHashCode()
        {
            // Folds each member in as hash*397 ^ memberHash, and unchecked lets overflow wrap
            // instead of throw. Example with all references null, _Mandant 3 and the flag true: 0,
            // then 0*397^0 = 0, then 0*397^3 = 3, then 3*397^0 = 1191, then 1191*397^1 = 472827^1
            // = 472826.
            unchecked
            {
                var hashCode = (_Adressen != null ? _Adressen.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_Banken != null ? _Banken.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _Mandant.GetHashCode();
                hashCode = (hashCode * 397) ^ (_BildArray != null ? _BildArray.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _SalesMonitorMitKundendaten.GetHashCode();
                hashCode = (hashCode * 397) ^
                           (GespeicherteAdressArten != null ? GespeicherteAdressArten.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^
                           (MandantenStammdaten != null ? MandantenStammdaten.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(Mandanten left, Mandanten right)
        {
            // Static object.Equals returns true for the same reference or two nulls and false if
            // only one is null; otherwise it calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(Mandanten left, Mandanten right)
        {
            return !Equals(left, right);
        }
    }
}
