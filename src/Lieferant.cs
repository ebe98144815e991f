/*
 * Represents a supplier as a serialisable data contract: the supplier record, addresses,
 * Konditionen, EinkaufsKonditionen, banks, Rabatte and ListeFilialkundenNr. HatAenderungen checks
 * all of these for a status other than Gespeichert. SetzeElementStatusAuf sets that status on all
 * of them, except that entries of the two condition lists and of ListeFilialkundenNr that are
 * still Neu keep it. KannBearbeitetWerden and KannGeloeschtWerden decide from the supplier key and
 * status. Equality and hashing use only the record and the addresses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    [DataContract]
    public class Lieferant : AbbildungBasis, IStAbbildung, IEquatable<Lieferant>
    {
        protected Lief                    _Lieferantendaten;
        protected ObservableCollection<Adre> _Adressen;
        protected ObservableCollection<Akvk> _Konditionen;
        protected ObservableCollection<Akek> _EinkaufsKonditionen;
        private   ObservableCollection<Bank> _Banken;
        private   ObservableCollection<Rabf> _Rabatte;
        private IList<Lfkn> _ListeFilialkundenNr;

        /// <summary>
        /// Gives the supplier one empty address and then marks everything Gespeichert. On a fresh
        /// object, HatAenderungen therefore returns false until something is edited.
        /// </summary>
        public void InitialisiereLeeresElement()
        {
            Adressen = new ObservableCollection<Adre> {new Adre()};
            SetzeElementStatusAuf(ElementStatus.Gespeichert);
        }

        public bool KannBearbeitetWerden()
        {
            if (Lieferantendaten == null)
            {
                return false;
            }
            // && binds before ||, so the supplier is editable when the key is 0 and the status is
            // Neu, or when the key is above 0. A key of 0 with status Gespeichert gives false.
            return Lieferantendaten.lief_key_lief.Equals(0) && Status.Equals(ElementStatus.Neu) || Lieferantendaten.lief_key_lief > 0;
        }

        public bool KannGeloeschtWerden()
        {
            // Deletable only when the key is not 0 and the status is not Neu; key 7 with status
            // Neu gives false.
            return !Lieferantendaten.lief_key_lief.Equals(0) && !Status.Equals(ElementStatus.Neu);
        }

        /// <summary>
        /// Stops at the first part that is not Gespeichert. Rabatte and ListeFilialkundenNr are not
        /// created on demand and are skipped when null; the other parts are created by their
        /// getters.
        /// </summary>
        public bool HatAenderungen()
        {
            if (Status != ElementStatus.Gespeichert)
            {
                return true;
            }

            if (Lieferantendaten != null && Lieferantendaten.Status != ElementStatus.Gespeichert)
            {
                return true;
            }

            if (Adressen != null)
            {
                if (Adressen.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            if (Banken != null)
            {
                if (Banken.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            if (Rabatte != null)
            {
                if (Rabatte.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            if (Konditionen != null)
            {
                if (Konditionen.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            if (EinkaufsKonditionen != null)
            {
                if (EinkaufsKonditionen.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            if (ListeFilialkundenNr != null)
            {
                if (ListeFilialkundenNr.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }

            }
            return false;
        }

        public void SetzeElementStatusAuf(ElementStatus status)
        {
            Status = status;
            if (Lieferantendaten != null)
            {
                Lieferantendaten.Status = status;
            }

            if (Adressen != null)
            {
                foreach (Adre adresse in Adressen)
                {
                    adresse.Status = status;
                }
            }

            if (Banken != null)
            {
                foreach (Bank bank in Banken)
                {
                    bank.Status = status;
                }
            }

            if (Rabatte != null)
            {
                foreach (Rabf rabatt in Rabatte)
                {
                    rabatt.Status = status;
                }
            }

            // Entries still in status Neu keep it here and in the two loops below. After a reset
            // to Gespeichert, HatAenderungen therefore still returns true while such an entry
            // exists.
            if (Konditionen != null)
            {
                foreach (Akvk konditionen in Konditionen.Where(x => x.Status != ElementStatus.Neu))
                {
                    konditionen.Status = status;
                }
            }

            if (EinkaufsKonditionen != null)
            {
                foreach (Akek konditionen in EinkaufsKonditionen.Where(x => x.Status != ElementStatus.Neu))
                {
                    konditionen.Status = status;
                }
            }
            
            if (ListeFilialkundenNr != null)
            {
                foreach (Lfkn lfkn in ListeFilialkundenNr.Where(x => x.Status != ElementStatus.Neu))
                {
                    lfkn.Status = status;
                }
            }
        }

        [DataMember]
        public Lief Lieferantendaten
        {
            // Created on first read, as are Adressen, both condition lists and Banken; Rabatte and
            // ListeFilialkundenNr may return null.
            get => _Lieferantendaten ?? ( _Lieferantendaten = new Lief() );
            set => CheckPropertyChanged("Lieferantendaten", ref _Lieferantendaten, ref value);
        }

        [DataMember]
        public ObservableCollection<Adre> Adressen
        {
            get => _Adressen ?? ( _Adressen = new ObservableCollection<Adre>() );
            set => CheckPropertyChanged("Adressen", ref _Adressen, ref value);
        }

        [DataMember]
        public ObservableCollection<Akvk> Konditionen
        {
            get => _Konditionen ?? ( _Konditionen = new ObservableCollection<Akvk>() );
            set => CheckPropertyChanged("Konditionen", ref _Konditionen, ref value);
        }

        [DataMember]
        public int LaufendeNummerFuerEkKonditionen { get; set; }

        [DataMember]
        public ObservableCollection<Akek> EinkaufsKonditionen
        {
            get => _EinkaufsKonditionen ?? ( _EinkaufsKonditionen = new ObservableCollection<Akek>() );
            set => CheckPropertyChanged("EinkaufsKonditionen", ref _EinkaufsKonditionen, ref value);
        }

        [DataMember]
        public decimal? SummeDispos { get; set; }

        /// <summary>
        /// Not serialised, unlike the supplier's other lists.
        /// </summary>
        [IgnoreDataMember]
        public ObservableCollection<Anar> GespeicherteAdressArten { get; set; }
        
        [DataMember]
        public ObservableCollection<Bank> Banken
        {
            get => _Banken ?? ( _Banken = new ObservableCollection<Bank>() );
            set
            {
                _Banken = value;
                OnPropertyChanged(() => Banken);
            }
        }

        [DataMember]
        public ObservableCollection<Rabf> Rabatte
        {
            get => _Rabatte;
            set
            {
                _Rabatte = value;
                OnPropertyChanged(() => Rabatte);
            }
        }

        [DataMember]
        public IList<Lfkn> ListeFilialkundenNr
        {
            get => _ListeFilialkundenNr;
            set
            {
                _ListeFilialkundenNr = value;
                OnPropertyChanged(() => ListeFilialkundenNr);
            }
        }

        /// <summary>
        /// Not serialised on its own because the value lives in the supplier record; reading it
        /// creates that record if needed.
        /// </summary>
        [IgnoreDataMember]
        public byte Mandant
        {
            get => Lieferantendaten.Mandant;
            set => Lieferantendaten.Mandant = value;
        }

        protected override Dictionary<string, object> _ErmittleID()
        {
            // The ID consists of the supplier key alone.
            return ErzeugeID("Lieferantendaten.lief_key_lief", Lieferantendaten.lief_key_lief);
        }

        /// <summary>
        /// These read the field rather than the lazy property, so Lieferantendaten must have been
        /// set or read first.
        /// </summary>
        public override IComparable Kennzeichen => _Lieferantendaten.lief_lief;
        
        public override object Schluessel => _Lieferantendaten.lief_key_lief;
        
        public override string Bezeichnung => _Lieferantendaten.lief_kurz;

        #region Implementation of IEquatable<Lieferant>

        public bool Equals(Lieferant other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Only addresses and the supplier record count; conditions, banks, Rabatte and
            // customer numbers are ignored.
            return _VergleicheAdressen(other) && _VergleicheLieferanten(other);
        }

        private bool _VergleicheAdressen(Lieferant other)
        {
            // Mutual containment, so order and repeats do not matter: [A, A, B] equals [B, A]. A
            // null list matches only null, so a supplier whose addresses were never read differs
            // from one holding an empty list.
            return (_Adressen == null && other._Adressen == null)
                   || ( _Adressen != null && other._Adressen != null && _Adressen.All(other._Adressen.Contains) && other._Adressen.All(_Adressen.Contains));
        }

        private bool _VergleicheLieferanten(Lieferant other)
        {
            return Equals(_Lieferantendaten, other._Lieferantendaten);
        }

        #endregion

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match, so a subclass instance never equals a plain Lieferant.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Lieferant) obj);
        }

        /// <summary>
        /// Like Equals: the supplier record and the distinct addresses in any order.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // The record hash, multiplied by 397 and wrapping on overflow, is XORed with the
                // address hash.
                return ( ( _Lieferantendaten != null ? _Lieferantendaten.GetHashCode() : 0 ) * 397 ) ^ _Adressen.ErmittleHashCode();
            }
        }

        #endregion

        #region Operatorenüberladung für == und !=

        public static bool operator ==(Lieferant left, Lieferant right)
        {
            // object.Equals treats two nulls as equal and one null as unequal before it calls
            // Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(Lieferant left, Lieferant right)
        {
            return !Equals(left, right);
        }
        #endregion
    }
}
