/*
 * A branch record with nine fields, each exposed as a DataMember property whose setter passes
 * through CheckPropertyChanged. An unchanged or saved branch therefore becomes Geaendert on the
 * first real change and reports the property name. Equals compares all nine fields, and
 * GetHashCode combines them in the same order, so both change whenever any field is edited.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Filiale
    /// </summary>
    [DataContract]
    public class Fili : AbbildungBasis, IEquatable<Fili>
    {
        #region Felder

        /// <summary>
        /// The record key, an int, is separate from the branch number fili_fili, which is a
        /// decimal.
        /// </summary>
        private int _fili_key_fili;
        private decimal _fili_fili;
        private string _fili_kurz;
        private string _fili_ilnummer;
        private string _fili_leitwaer;
        private string _fili_land;
        private string _fili_spr;
        /// <summary>
        /// Nullable, where null means no return address type is set.
        /// </summary>
        private short? _fili_ansart_retoure;
        /// <summary>
        /// The client number is stored and tracked like the other columns.
        /// </summary>
        private byte _Mandant;

        #endregion

        [DataMember]
        public int fili_key_fili
        {
            get
            {
                return _fili_key_fili;
            }
            set
            {
                CheckPropertyChanged("fili_key_fili", ref _fili_key_fili, ref value);
            }
        }

        [DataMember]
        public decimal fili_fili
        {
            get
            {
                return _fili_fili;
            }
            set
            {
                CheckPropertyChanged("fili_fili", ref _fili_fili, ref value);
            }
        }

        [DataMember]
        public string fili_kurz
        {
            get
            {
                return _fili_kurz;
            }
            set
            {
                CheckPropertyChanged("fili_kurz", ref _fili_kurz, ref value);
            }
        }

        [DataMember]
        public string fili_ilnummer
        {
            get
            {
                return _fili_ilnummer;
            }
            set
            {
                CheckPropertyChanged("fili_ilnummer", ref _fili_ilnummer, ref value);
            }
        }

        [DataMember]
        public string fili_leitwaer
        {
            get
            {
                return _fili_leitwaer;
            }
            set
            {
                CheckPropertyChanged("fili_leitwaer", ref _fili_leitwaer, ref value);
            }
        }

        [DataMember]
        public string fili_land
        {
            get
            {
                return _fili_land;
            }
            set
            {
                CheckPropertyChanged("fili_land", ref _fili_land, ref value);
            }
        }

        [DataMember]
        public string fili_spr
        {
            get
            {
                return _fili_spr;
            }
            set
            {
                CheckPropertyChanged("fili_spr", ref _fili_spr, ref value);
            }
        }

        [DataMember]
        public short? fili_ansart_retoure
        {
            get
            {
                return _fili_ansart_retoure;
            }
            set
            {
                // Null over null counts as equal and changes nothing, while null against a value
                // counts as a change.
                CheckPropertyChanged("fili_ansart_retoure", ref _fili_ansart_retoure, ref value);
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
                // The change is reported under the name "Mandant", matching the property rather
                // than a column prefix.
                CheckPropertyChanged("Mandant", ref _Mandant, ref value);
            }
        }

        public bool Equals(Fili other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Any differing field makes two branches unequal. For the nullable field, null equals
            // only null.
            return _fili_key_fili == other._fili_key_fili && _fili_fili == other._fili_fili && string.Equals(_fili_kurz, other._fili_kurz) && string.Equals(_fili_ilnummer, other._fili_ilnummer) && string.Equals(_fili_leitwaer, other._fili_leitwaer) && string.Equals(_fili_land, other._fili_land) && string.Equals(_fili_spr, other._fili_spr) && _fili_ansart_retoure == other._fili_ansart_retoure && _Mandant == other._Mandant;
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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Objects of a derived type fail the exact type check above and never reach this cast.
            return Equals((Fili)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // An int's hash is its own value, so key 2 starts at 2. The next step gives 2 *
                // 397 = 794 XOR the hash of fili_fili.
                int hashCode = _fili_key_fili.GetHashCode();
                hashCode = hashCode * 397 ^ _fili_fili.GetHashCode();
                hashCode = hashCode * 397 ^ (_fili_kurz != null ? _fili_kurz.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_fili_ilnummer != null ? _fili_ilnummer.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_fili_leitwaer != null ? _fili_leitwaer.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_fili_land != null ? _fili_land.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_fili_spr != null ? _fili_spr.GetHashCode() : 0);
                // A null fili_ansart_retoure contributes 0 through Nullable.GetHashCode.
                hashCode = hashCode * 397 ^ _fili_ansart_retoure.GetHashCode();
                // A byte hashes to its own value, so Mandant 3 XORs in 3. Editing any field after
                // the branch is placed in a hash set or used as a dictionary key changes its hash.
                hashCode = hashCode * 397 ^ _Mandant.GetHashCode();
                return hashCode;
            }
        }
    }
}
