/*
 * Serializable supplier selection entry that raises change notification on each data-contract
 * property and compares by value. The seven DataMember properties write their backing field and
 * then call OnPropertyChanged with a lambda naming the property; Vorhanden and Mandant are not
 * data members. Equals and GetHashCode both cover the seven backing fields plus Mandant, so they
 * stay consistent.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    [DataContract]
    public class WsLieferantenAuswahl : AbbildungBasis, IEquatable<WsLieferantenAuswahl>
    {
        private string _Gln;
        private string _Land;
        private string _LieferantenNr;
        private string _LiefKurz;
        private decimal _LiefLief;
        private string _Name;
        private int _WsKey;

        [DataMember]
        public string Gln
        {
            get => this._Gln;
            // The value is stored and the notification raised without comparing to the previous
            // value.
            set
            {
                this._Gln = value;
                this.OnPropertyChanged(() => this.Gln);
            }
        }

        [DataMember]
        public string Land
        {
            get => this._Land;
            set
            {
                this._Land = value;
                this.OnPropertyChanged(() => this.Land);
            }
        }

        [DataMember]
        public string LieferantenNr
        {
            get => this._LieferantenNr;
            set
            {
                this._LieferantenNr = value;
                this.OnPropertyChanged(() => this.LieferantenNr);
            }
        }

        [DataMember]
        public string LiefKurz
        {
            get => this._LiefKurz;
            set
            {
                this._LiefKurz = value;
                this.OnPropertyChanged(() => this.LiefKurz);
            }
        }

        [DataMember]
        public decimal LiefLief
        {
            get => this._LiefLief;
            set
            {
                this._LiefLief = value;
                this.OnPropertyChanged(() => this.LiefLief);
            }
        }

        [DataMember]
        public string Name
        {
            get => this._Name;
            set
            {
                this._Name = value;
                this.OnPropertyChanged(() => this.Name);
            }
        }

        [DataMember]
        public int WsKey
        {
            get => this._WsKey;
            set
            {
                this._WsKey = value;
                this.OnPropertyChanged(() => this.WsKey);
            }
        }

        /// <summary>
        /// Derived from LiefKurz: true once it is non-null, including the empty string; not
        /// serialized.
        /// </summary>
        [IgnoreDataMember]
        public bool Vorhanden => LiefKurz != null;

        public override string ToString()
        {
            // Only three of the fields appear in the text.
            return $"LieferantenNr = {LieferantenNr} LiefKurz = {LiefKurz} LiefLief = {LiefLief}";
        }

        /// <summary>
        /// Plain auto-property: it sends no notification and, lacking DataMember on a DataContract
        /// type, is not serialized, yet it takes part in equality.
        /// </summary>
        public byte Mandant { get; set; }

        public bool Equals(WsLieferantenAuswahl other)
        {
            if (ReferenceEquals(null, other)) return false;
            // string.Equals compares ordinally and treats two nulls as equal.
            return string.Equals(this._Gln, other._Gln) && string.Equals(this._Land, other._Land) && string.Equals(this._LieferantenNr, other._LieferantenNr) && string.Equals(this._LiefKurz, other._LiefKurz) && this._LiefLief == other._LiefLief && string.Equals(this._Name, other._Name) && this._WsKey == other._WsKey && this.Mandant == other.Mandant;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a derived type never equals a base
            // instance through this overload.
            if (obj.GetType() != GetType()) return false;
            return Equals((WsLieferantenAuswahl)obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-XOR chain wrap on overflow instead of throwing in a
            // checked build.
            unchecked
            {
                // Null strings contribute 0. All hashed fields have public setters, so changing
                // one changes the hash; an instance must not be modified while it is a key in a
                // hashed collection.
                var hashCode = this._Gln != null ? this._Gln.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (this._Land != null ? this._Land.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (this._LieferantenNr != null ? this._LieferantenNr.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (this._LiefKurz != null ? this._LiefKurz.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ this._LiefLief.GetHashCode();
                hashCode = (hashCode * 397) ^ (this._Name != null ? this._Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ this._WsKey;
                hashCode = (hashCode * 397) ^ this.Mandant.GetHashCode();
                return hashCode;
            }
        }
    }
}
