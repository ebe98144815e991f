/*
 * Holds a till's print settings, with only user id and PC name taking part in equality. Both
 * setters go through CheckPropertyChanged with the property's name, and Equals and GetHashCode use
 * the same two fields.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Druckeinstellungen einer Kasse
    /// </summary>
    [DataContract]
    public class Optik : AbbildungBasis, IEquatable<Optik>
    {
        #region Felder

        private short _opti_userid;
        private string _opti_pcname;

        #endregion

        [DataMember]
        public short opti_userid
        {
            get
            {
                return _opti_userid;
            }
            set
            {
                CheckPropertyChanged("opti_userid", ref _opti_userid, ref value);
            }
        }

        [DataMember]
        public string opti_pcname
        {
            get
            {
                return _opti_pcname;
            }
            set
            {
                CheckPropertyChanged("opti_pcname", ref _opti_pcname, ref value);
            }
        }

        public bool Equals(Optik other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // opti_pcname is compared ordinally and case-sensitively, so the same PC name written
            // in another case counts as different.
            return _opti_userid == other._opti_userid && string.Equals(_opti_pcname, other._opti_pcname);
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

            return Equals((Optik)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example: with opti_pcname null, the result is the user id's hash times 397,
                // XORed with 0, which leaves that product unchanged; unchecked lets the product
                // wrap.
                int hashCode = _opti_userid.GetHashCode();
                hashCode = hashCode * 397 ^ (_opti_pcname != null ? _opti_pcname.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
