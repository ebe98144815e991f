/*
 * Holds one till's record as a serializable data contract. Each property setter passes the
 * property's name, its backing field and the new value, both by reference, to CheckPropertyChanged
 * from AbbildungBasis, so all writes go through that one method. Equals and GetHashCode use the
 * same ten fields in the same order, so equal instances hash alike. Only the fields declared here
 * take part in equality; state held in AbbildungBasis does not.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Kasse
    /// </summary>
    [DataContract]
    public class Kass : AbbildungBasis, IEquatable<Kass>
    {
        #region Felder

        private byte _kass_kasse;
        private int _kass_key_fili;
        /// <summary>
        /// Nullable: Equals treats two nulls as equal and treats a null against any value as
        /// different.
        /// </summary>
        private decimal? _fili_fili;
        private string _kass_bez;
        private bool? _kass_aktiv;
        private byte _kass_typ;
        private byte _kass_schnittstelle;
        private string _kass_adresse;
        private bool _kass_export_einstellungen;
        private byte _Mandant;

        #endregion

        [DataMember]
        public byte kass_kasse
        {
            get
            {
                return _kass_kasse;
            }
            set
            {
                // CheckPropertyChanged receives this literal name, so the string must be renamed
                // together with the property. The field is passed by reference so the method can
                // store the new value itself.
                CheckPropertyChanged("kass_kasse", ref _kass_kasse, ref value);
            }
        }

        [DataMember]
        public int kass_key_fili
        {
            get
            {
                return _kass_key_fili;
            }
            set
            {
                CheckPropertyChanged("kass_key_fili", ref _kass_key_fili, ref value);
            }
        }

        [DataMember]
        public decimal? fili_fili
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
        public string kass_bez
        {
            get
            {
                return _kass_bez;
            }
            set
            {
                CheckPropertyChanged("kass_bez", ref _kass_bez, ref value);
            }
        }

        [DataMember]
        public bool? kass_aktiv
        {
            get
            {
                return _kass_aktiv;
            }
            set
            {
                CheckPropertyChanged("kass_aktiv", ref _kass_aktiv, ref value);
            }
        }

        [DataMember]
        public byte kass_typ
        {
            get
            {
                return _kass_typ;
            }
            set
            {
                CheckPropertyChanged("kass_typ", ref _kass_typ, ref value);
            }
        }

        [DataMember]
        public byte kass_schnittstelle
        {
            get
            {
                return _kass_schnittstelle;
            }
            set
            {
                CheckPropertyChanged("kass_schnittstelle", ref _kass_schnittstelle, ref value);
            }
        }

        [DataMember]
        public string kass_adresse
        {
            get
            {
                return _kass_adresse;
            }
            set
            {
                CheckPropertyChanged("kass_adresse", ref _kass_adresse, ref value);
            }
        }

        [DataMember]
        public bool kass_export_einstellungen
        {
            get
            {
                return _kass_export_einstellungen;
            }
            set
            {
                CheckPropertyChanged("kass_export_einstellungen", ref _kass_export_einstellungen, ref value);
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
        /// Returns false for null and true for the same instance, then compares field by field. A
        /// field added to the class must be added here and in GetHashCode, or equal instances could
        /// hash differently.
        /// </summary>
        public bool Equals(Kass other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Static string.Equals compares ordinally and case-sensitively and returns true for
            // two nulls. So an unset kass_bez matches another unset one but not an empty string,
            // and lifted == on the nullable fields follows the same null rule.
            return _kass_kasse == other._kass_kasse && _kass_key_fili == other._kass_key_fili && _fili_fili == other._fili_fili && string.Equals(_kass_bez, other._kass_bez) && _kass_aktiv == other._kass_aktiv && _kass_typ == other._kass_typ && _kass_schnittstelle == other._kass_schnittstelle && string.Equals(_kass_adresse, other._kass_adresse) && _kass_export_einstellungen == other._kass_export_einstellungen && _Mandant == other._Mandant;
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

            // This check needs the exact type rather than an is test. An instance of a subclass of
            // Kass never equals a plain Kass, which keeps a.Equals(b) and b.Equals(a) in
            // agreement.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Kass)obj);
        }

        public override int GetHashCode()
        {
            // Repeated multiplication by 397 soon leaves the int range. unchecked lets the value
            // wrap instead of throwing when the build checks for overflow.
            unchecked
            {
                int hashCode = _kass_kasse.GetHashCode();
                // Example: kass_kasse 1 and kass_key_fili 2 give a start of 1, then 1 * 397 = 397,
                // and 397 ^ 2 = 399 because 397 ends in binary 01.
                hashCode = hashCode * 397 ^ _kass_key_fili.GetHashCode();
                hashCode = hashCode * 397 ^ _fili_fili.GetHashCode();
                // A null string adds 0, which matches Equals treating two null strings as equal.
                hashCode = hashCode * 397 ^ (_kass_bez != null ? _kass_bez.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _kass_aktiv.GetHashCode();
                hashCode = hashCode * 397 ^ _kass_typ.GetHashCode();
                hashCode = hashCode * 397 ^ _kass_schnittstelle.GetHashCode();
                hashCode = hashCode * 397 ^ (_kass_adresse != null ? _kass_adresse.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _kass_export_einstellungen.GetHashCode();
                hashCode = hashCode * 397 ^ _Mandant.GetHashCode();
                return hashCode;
            }
        }
    }
}
