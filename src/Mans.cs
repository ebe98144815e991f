/*
 * Holds a tenant's master data: home currency, country and language, each set through
 * CheckPropertyChanged under the property's name. Equality and hashing use exactly these three
 * strings. There is no key or Mandant field here, so any two Mans instances with the same three
 * values are equal.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Mandanten-Stammdaten
    /// </summary>
    [DataContract]
    public class Mans : AbbildungBasis, IEquatable<Mans>
    {
        #region Felder

        private string _mans_hauswaer;
        private string _mans_land;
        private string _mans_spr;

        #endregion

        [DataMember]
        public string mans_hauswaer
        {
            get
            {
                return _mans_hauswaer;
            }
            set
            {
                CheckPropertyChanged("mans_hauswaer", ref _mans_hauswaer, ref value);
            }
        }

        [DataMember]
        public string mans_land
        {
            get
            {
                return _mans_land;
            }
            set
            {
                CheckPropertyChanged("mans_land", ref _mans_land, ref value);
            }
        }

        [DataMember]
        public string mans_spr
        {
            get
            {
                return _mans_spr;
            }
            set
            {
                CheckPropertyChanged("mans_spr", ref _mans_spr, ref value);
            }
        }

        public bool Equals(Mans other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The comparison is ordinal and case-sensitive, and two nulls match, so two freshly
            // created Mans instances are equal.
            return string.Equals(_mans_hauswaer, other._mans_hauswaer) && string.Equals(_mans_land, other._mans_land) && string.Equals(_mans_spr, other._mans_spr);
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

            // The exact type check keeps instances of subclasses unequal to a plain Mans.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Mans)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // With all three strings null, each step computes 0 * 397 ^ 0 = 0, so an empty
                // Mans hashes to 0.
                int hashCode = (_mans_hauswaer != null ? _mans_hauswaer.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_mans_land != null ? _mans_land.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_mans_spr != null ? _mans_spr.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
