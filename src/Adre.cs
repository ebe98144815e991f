/*
 * An address record with name, company and address type. Each setter passes through
 * CheckPropertyChanged, so a real change marks an unchanged or saved record as Geaendert and
 * raises PropertyChanged. Equality and the hash code cover all three fields.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Anschrift
    /// </summary>
    [DataContract]
    public class Adre : AbbildungBasis, IEquatable<Adre>
    {
        #region Felder

        private string _adre_name1;
        private string _adre_firma;
        private short _adre_ansart;

        #endregion

        [DataMember]
        public string adre_name1
        {
            get
            {
                return _adre_name1;
            }
            set
            {
                // An equal value returns early, with no status change and no notification.
                CheckPropertyChanged("adre_name1", ref _adre_name1, ref value);
            }
        }

        [DataMember]
        public string adre_firma
        {
            get
            {
                return _adre_firma;
            }
            set
            {
                CheckPropertyChanged("adre_firma", ref _adre_firma, ref value);
            }
        }

        [DataMember]
        public short adre_ansart
        {
            get
            {
                return _adre_ansart;
            }
            set
            {
                CheckPropertyChanged("adre_ansart", ref _adre_ansart, ref value);
            }
        }

        /// <summary>
        /// Setzt die Zeichenkettenspalten, die null sind, auf einen Leerstring.
        /// </summary>
        public void SetzeNotNullFelderAufLeerstringWennSieNullSind()
        {
            // The fields are written directly, so this normalisation neither marks the record as
            // changed nor raises PropertyChanged. Before it runs, a null name and an empty name
            // make two records unequal.
            _adre_name1 = _adre_name1 ?? string.Empty;
            _adre_firma = _adre_firma ?? string.Empty;
        }

        public bool Equals(Adre other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static string.Equals treats two nulls as equal, so unset names still compare
            // cleanly.
            return string.Equals(_adre_name1, other._adre_name1) && string.Equals(_adre_firma, other._adre_firma) && _adre_ansart == other._adre_ansart;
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

            // An exact type check makes a subclass instance never equal to a plain Adre.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Adre)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null string contributes 0. Each step multiplies by 397 and XORs the next
                // field, and unchecked lets the multiplication wrap instead of throwing.
                int hashCode = (_adre_name1 != null ? _adre_name1.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_adre_firma != null ? _adre_firma.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _adre_ansart.GetHashCode();
                return hashCode;
            }
        }
    }
}
