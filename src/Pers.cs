/*
 * Holds one staff member's record as a data contract, and all eight properties are set through
 * CheckPropertyChanged from AbbildungBasis under their own names. Equals and GetHashCode cover the
 * same eight fields in the same order, so a field added here belongs in both. pers_userid and
 * pers_key_fili are nullable and may stay unset.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Personal
    /// </summary>
    [DataContract]
    public class Pers : AbbildungBasis, IEquatable<Pers>
    {
        #region Felder

        private int _pers_key_pers;
        private decimal _pers_pers;
        private string _pers_kurz;
        /// <summary>
        /// Null and 0 are unequal in Equals, though both hash to 0.
        /// </summary>
        private short? _pers_userid;
        private int? _pers_key_fili;
        private string _pers_praemie;
        private string _pers_spr;
        private byte _Mandant;

        #endregion

        [DataMember]
        public int pers_key_pers
        {
            get
            {
                return _pers_key_pers;
            }
            set
            {
                // The literal name must match the property so that CheckPropertyChanged receives
                // the right name after a rename.
                CheckPropertyChanged("pers_key_pers", ref _pers_key_pers, ref value);
            }
        }

        [DataMember]
        public decimal pers_pers
        {
            get
            {
                return _pers_pers;
            }
            set
            {
                CheckPropertyChanged("pers_pers", ref _pers_pers, ref value);
            }
        }

        [DataMember]
        public string pers_kurz
        {
            get
            {
                return _pers_kurz;
            }
            set
            {
                CheckPropertyChanged("pers_kurz", ref _pers_kurz, ref value);
            }
        }

        [DataMember]
        public short? pers_userid
        {
            get
            {
                return _pers_userid;
            }
            set
            {
                CheckPropertyChanged("pers_userid", ref _pers_userid, ref value);
            }
        }

        [DataMember]
        public int? pers_key_fili
        {
            get
            {
                return _pers_key_fili;
            }
            set
            {
                CheckPropertyChanged("pers_key_fili", ref _pers_key_fili, ref value);
            }
        }

        [DataMember]
        public string pers_praemie
        {
            get
            {
                return _pers_praemie;
            }
            set
            {
                CheckPropertyChanged("pers_praemie", ref _pers_praemie, ref value);
            }
        }

        [DataMember]
        public string pers_spr
        {
            get
            {
                return _pers_spr;
            }
            set
            {
                CheckPropertyChanged("pers_spr", ref _pers_spr, ref value);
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

        public bool Equals(Pers other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Lifted == on the nullable fields is true when both are null and false when only one
            // is. Strings compare ordinally, so a pers_spr of "de" and one of "DE" differ.
            return _pers_key_pers == other._pers_key_pers && _pers_pers == other._pers_pers && string.Equals(_pers_kurz, other._pers_kurz) && _pers_userid == other._pers_userid && _pers_key_fili == other._pers_key_fili && string.Equals(_pers_praemie, other._pers_praemie) && string.Equals(_pers_spr, other._pers_spr) && _Mandant == other._Mandant;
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

            // This check needs the exact runtime type, so an instance of a subclass is never equal
            // to a Pers.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Pers)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: pers_key_pers 5 starts the hash at 5, then 5 * 397 = 1985 before the
                // XOR with the hash of pers_pers; unchecked lets later products wrap past the int
                // range.
                int hashCode = _pers_key_pers.GetHashCode();
                hashCode = hashCode * 397 ^ _pers_pers.GetHashCode();
                hashCode = hashCode * 397 ^ (_pers_kurz != null ? _pers_kurz.GetHashCode() : 0);
                // An unset pers_userid hashes to 0, the same as a stored 0, which is allowed
                // because unequal instances may share a hash.
                hashCode = hashCode * 397 ^ _pers_userid.GetHashCode();
                hashCode = hashCode * 397 ^ _pers_key_fili.GetHashCode();
                hashCode = hashCode * 397 ^ (_pers_praemie != null ? _pers_praemie.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_pers_spr != null ? _pers_spr.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _Mandant.GetHashCode();
                return hashCode;
            }
        }
    }
}
