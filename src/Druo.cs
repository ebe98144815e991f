/*
 * The print options of a till, holding two graphic name strings that are change-tracked through
 * CheckPropertyChanged. The loaded graphic bytes live in two properties without DataMember, so
 * they are neither serialized nor part of equality or the hash code.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Druckoptionen einer Kasse
    /// </summary>
    [DataContract]
    public class Druo : AbbildungBasis, IEquatable<Druo>
    {
        #region Felder

        private string _bkgrafik;
        private string _bsgrafik;

        #endregion

        [DataMember]
        public string bkgrafik
        {
            get
            {
                return _bkgrafik;
            }
            set
            {
                // Only a changed name marks the record Geaendert. Replacing the byte arrays never
                // changes the status.
                CheckPropertyChanged("bkgrafik", ref _bkgrafik, ref value);
            }
        }

        [DataMember]
        public string bsgrafik
        {
            get
            {
                return _bsgrafik;
            }
            set
            {
                CheckPropertyChanged("bsgrafik", ref _bsgrafik, ref value);
            }
        }

        /// <summary>
        /// Die geladene Kopfgrafik; nicht Teil des Datenvertrags.
        /// </summary>
        public byte[] BonKopfGrafik { get; set; }

        /// <summary>
        /// Die geladene Fussgrafik; nicht Teil des Datenvertrags.
        /// </summary>
        public byte[] BonFussGrafik { get; set; }

        public bool Equals(Druo other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two records with the same names but different loaded bytes count as equal.
            return string.Equals(_bkgrafik, other._bkgrafik) && string.Equals(_bsgrafik, other._bsgrafik);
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

            // An exact type check keeps subclasses unequal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Druo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null name contributes 0, and the second name is combined as hash times 397 XOR
                // its hash, wrapping under unchecked.
                int hashCode = (_bkgrafik != null ? _bkgrafik.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_bsgrafik != null ? _bsgrafik.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
