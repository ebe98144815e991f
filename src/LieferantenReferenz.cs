using System;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// The liefereranten referenz.
    /// </summary>
    public class LieferantenReferenz : AbbildungBasis, IAbbildung, IAbbildungBasis
    {
        #region Felder
        private string _Tabelle;
        private int _Anzahl;
        #endregion Felder

        #region Eigenschaften
        /// <summary>
        /// Gets or sets the tabelle.
        /// </summary>
        [DataMember]
        public string Tabelle
        {
            get
            {
                return _Tabelle;
            }

            set
            {
                // Assigns through CheckPropertyChanged with the property name "Tabelle".
                CheckPropertyChanged("Tabelle", ref _Tabelle, ref value);
            }
        }

        /// <summary>
        /// Gets or sets the anzahl.
        /// </summary>
        [DataMember]
        public int Anzahl
        {
            get
            {
                return _Anzahl;
            }

            set
            {
                // Assigns through CheckPropertyChanged with the property name "Anzahl".
                CheckPropertyChanged("Anzahl", ref _Anzahl, ref value);
            }
        }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            // For example, Tabelle "lief" with Anzahl 3 gives "lief : 3".
            return Tabelle + " : " + Anzahl;
        }

        /// <summary>
        /// Eine Lieferantenreferenz hat keine Schlüsselfelder.
        /// </summary>
        /// <returns>Wird nicht unterstützt.</returns>
        protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
        {
            // A reference has no key fields, so any code that asks for its ID will throw.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Eine Lieferantenreferenz hat kein Kennzeichen.
        /// </summary>
        public override IComparable Kennzeichen
        {
            // Throws on every read; do not use this type where a Kennzeichen is needed.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the schluessel.
        /// </summary>
        public override object Schluessel
        {
            // Throws on every read.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the bezeichnung.
        /// </summary>
        public override string Bezeichnung
        {
            // Throws on every read; ToString gives the readable form instead.
            get { throw new NotSupportedException(); }
        }
        /// <summary>
        /// Der Mandent, zu welchem der Beleg gehört.
        /// </summary>
        public byte Mandant { get; set; }
        #endregion
    }
}
