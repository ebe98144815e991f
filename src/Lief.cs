/*
 * Holds one supplier's record as a data contract whose setters all go through CheckPropertyChanged
 * from AbbildungBasis under the property's own name. Equality and hashing cover the same eight
 * fields in the same order: the two keys, the five strings and Mandant.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Lieferant
    /// </summary>
    [DataContract]
    public class Lief : AbbildungBasis, IEquatable<Lief>
    {
        #region Felder

        private int _lief_key_lief;
        /// <summary>
        /// Decimal equality compares values, so 1.0m and 1.00m count as equal in Equals, and their
        /// hashes are equal too.
        /// </summary>
        private decimal _lief_lief;
        private string _lief_kurz;
        private string _lief_ilnummer;
        private string _lief_waer;
        private string _lief_land;
        private string _lief_spr;
        private byte _Mandant;

        #endregion

        [DataMember]
        public int lief_key_lief
        {
            get
            {
                return _lief_key_lief;
            }
            set
            {
                // The string is the only link between this call and the property's name, so both
                // must be renamed together.
                CheckPropertyChanged("lief_key_lief", ref _lief_key_lief, ref value);
            }
        }

        [DataMember]
        public decimal lief_lief
        {
            get
            {
                return _lief_lief;
            }
            set
            {
                CheckPropertyChanged("lief_lief", ref _lief_lief, ref value);
            }
        }

        [DataMember]
        public string lief_kurz
        {
            get
            {
                return _lief_kurz;
            }
            set
            {
                CheckPropertyChanged("lief_kurz", ref _lief_kurz, ref value);
            }
        }

        [DataMember]
        public string lief_ilnummer
        {
            get
            {
                return _lief_ilnummer;
            }
            set
            {
                CheckPropertyChanged("lief_ilnummer", ref _lief_ilnummer, ref value);
            }
        }

        [DataMember]
        public string lief_waer
        {
            get
            {
                return _lief_waer;
            }
            set
            {
                CheckPropertyChanged("lief_waer", ref _lief_waer, ref value);
            }
        }

        [DataMember]
        public string lief_land
        {
            get
            {
                return _lief_land;
            }
            set
            {
                CheckPropertyChanged("lief_land", ref _lief_land, ref value);
            }
        }

        [DataMember]
        public string lief_spr
        {
            get
            {
                return _lief_spr;
            }
            set
            {
                CheckPropertyChanged("lief_spr", ref _lief_spr, ref value);
            }
        }

        [DataMember]
        public byte Mandant
        {
            get
            {
                return _Mandant;
            }
            set
            {
                CheckPropertyChanged("Mandant", ref _Mandant, ref value);
            }
        }

        /// <summary>
        /// Returns false for null and true for the same instance before comparing fields. Otherwise
        /// every field must match, and strings are compared ordinally, so "de" and "DE" in lief_spr
        /// differ.
        /// </summary>
        public bool Equals(Lief other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return _lief_key_lief == other._lief_key_lief && _lief_lief == other._lief_lief && string.Equals(_lief_kurz, other._lief_kurz) && string.Equals(_lief_ilnummer, other._lief_ilnummer) && string.Equals(_lief_waer, other._lief_waer) && string.Equals(_lief_land, other._lief_land) && string.Equals(_lief_spr, other._lief_spr) && _Mandant == other._Mandant;
        }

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

            // This check needs the exact runtime type, so an instance of a subclass of Lief never
            // equals a Lief, even when every field is the same.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Lief)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: lief_key_lief 3 starts the hash at 3, and the next step gives 3 * 397 =
                // 1191 before the XOR with the hash of lief_lief.
                int hashCode = _lief_key_lief.GetHashCode();
                hashCode = hashCode * 397 ^ _lief_lief.GetHashCode();
                // Each null string adds 0, which is consistent with Equals. The unchecked block
                // lets the growing products wrap.
                hashCode = hashCode * 397 ^ (_lief_kurz != null ? _lief_kurz.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_lief_ilnummer != null ? _lief_ilnummer.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_lief_waer != null ? _lief_waer.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_lief_land != null ? _lief_land.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_lief_spr != null ? _lief_spr.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _Mandant.GetHashCode();
                return hashCode;
            }
        }
    }
}
