/*
 * Represents a branch as a serialisable data contract made of a branch record, its addresses and
 * its banks, and tracks whether any of these holds unsaved edits. HatAenderungen and
 * SetzeElementStatusAuf walk the same three parts, so one reports exactly what the other resets.
 * Key, identity, display name and Mandant all read through the branch record. Equality and hashing
 * look only at that record and the address list.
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
    public class Filiale : AbbildungBasis, IAbbildung, IEquatable<Filiale>
    {
        protected Fili _Filialdaten;
        protected ObservableCollection<Adre> _Adressen;
        private ObservableCollection<Bank>   _Banken;

        /// <summary>
        /// Returns true at the first part whose status is not Gespeichert: the branch itself, its
        /// record, then any address, then any bank. Reading Filialdaten and Adressen here creates
        /// them if they were null, so only the bank check can actually be skipped.
        /// </summary>
        public  bool HatAenderungen()
        {
            if (Status != ElementStatus.Gespeichert)
            {
                return true;
            }
            
            if (Filialdaten != null && Filialdaten.Status != ElementStatus.Gespeichert)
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
                if(Banken.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Pushes one status onto the branch, its record and every address and bank. The record and
        /// the address list are created on first read if missing, while a null bank list stays
        /// null.
        /// </summary>
        public  void SetzeElementStatusAuf(ElementStatus status)
        {
            Status = status;
            if (Filialdaten != null)
            {
                Filialdaten.Status = status;
            }

            if (Adressen != null)
            {
                foreach(Adre adresse in Adressen)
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
        }

        [DataMember]
        public Fili Filialdaten
        {
            // Created on first read, so the property never returns null even though the field can
            // be null until then.
            get => _Filialdaten ?? ( _Filialdaten = new Fili());
            set => CheckPropertyChanged("Filialdaten", ref _Filialdaten, ref value);
        }
        
        [DataMember]
        public ObservableCollection<Adre> Adressen
        {
            get => _Adressen ?? ( _Adressen = new ObservableCollection<Adre>() );
            set => CheckPropertyChanged("Adressen", ref _Adressen, ref value);
        }

        [DataMember]
        public ObservableCollection<Bank> Banken
        {
            // Unlike the other two parts, this list is not created on demand and may return null.
            get => _Banken;
            set
            {
                _Banken = value;
                OnPropertyChanged(() => Banken);
            }
        }

        /// <summary>
        /// Left out of serialisation because the value lives in the branch record, which is
        /// serialised itself; reading it creates that record if needed.
        /// </summary>
        [IgnoreDataMember]
        public short? AnsartRetoure
        {
            get => Filialdaten.fili_ansart_retoure;
            set
            {
                Filialdaten.fili_ansart_retoure = value;
                OnPropertyChanged(() => AnsartRetoure);
            }
        }

        protected override Dictionary<string, object> _ErmittleID()
        {
            // The ID has a single part: the branch key, filed under its member path.
            return ErzeugeID("Filialdaten.fili_key_fili", Filialdaten.fili_key_fili);
        }

        /// <summary>
        /// These three read the field rather than the lazy property, so the branch record must have
        /// been set or read before.
        /// </summary>
        public override IComparable Kennzeichen => _Filialdaten.fili_fili;
        
        public override object Schluessel => _Filialdaten.fili_key_fili;
        
        public override string Bezeichnung => _Filialdaten.fili_kurz;

        [IgnoreDataMember]
        public byte Mandant
        {
            get => Filialdaten.Mandant;
            set => Filialdaten.Mandant = value;
        }
        
        #region Implementation of IEquatable<Filiale>
        
        public bool Equals(Filiale other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Banks take no part in equality; only the address lists and the branch records must
            // match.
            return _VergleicheAdressen(other) && _VergleicheFiliale(other);
        }

        private bool _VergleicheAdressen(Filiale other)
        {
            // Each list must contain every item of the other, so order and repeats are ignored:
            // [A, A, B] equals [B, A]. A null list matches only another null list, not an empty
            // one.
            return (_Adressen == null && other._Adressen == null)
                   || ( _Adressen != null && other._Adressen != null && _Adressen.All(other._Adressen.Contains) && other._Adressen.All(_Adressen.Contains));
        }

        private bool _VergleicheFiliale(Filiale other)
        {
            return Equals(_Filialdaten, other._Filialdaten);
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

            // Exact type match, so an instance of a derived class never equals a plain Filiale.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Filiale) obj);
        }

        /// <summary>
        /// Like Equals: the branch record and the distinct addresses in any order; banks are left
        /// out.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = (_Filialdaten != null ? _Filialdaten.GetHashCode() : 0);
                // Multiplying by 397 spreads the record hash before the XOR; unchecked lets the
                // product wrap on overflow instead of throwing.
                hashCode = ( hashCode * 397 ) ^ _Adressen.ErmittleHashCode();
                return hashCode;
            }
        }

        #endregion

        #region Operatorenüberladung für == und !=
        public static bool operator ==(Filiale left, Filiale right)
        {
            // object.Equals returns true for two nulls, false when only one is null, and otherwise
            // calls the Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(Filiale left, Filiale right)
        {
            return !Equals(left, right);
        }
        #endregion
    }
}
