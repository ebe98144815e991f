/*
 * Holds one Textbaustein record as eleven tbst_ properties, each set through CheckPropertyChanged
 * and carried by the data contract. Validation for data binding goes through IDataErrorInfo: Error
 * and the column indexer both pass one shared check object to ErmittleFehlermeldung.
 * AktualisiereZuletztgeaendert stamps editor and time only on changed records. The ID used by the
 * base class is built from tbst_key_tbst and tbst_kategorie.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Textbaustein
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07", IsReference = false), Serializable]
    public class Tbst : AbbildungBasis, IEquatable<Tbst>, IDataErrorInfo
    {
        #region Pruefung

        /// <summary>
        /// Static, so one TbstPruefung instance serves every Tbst; it is passed to
        /// ErmittleFehlermeldung together with the record being checked.
        /// </summary>
        private static readonly IPruefung _Pruefung = new TbstPruefung();

        #endregion

        #region Felder

        private int _tbst_key_tbst;
        private byte _tbst_mandant;
        private string _tbst_schluessel;
        private string _tbst_kuerzel;
        private string _tbst_bezeichnung;
        private bool _tbst_fest_textbaustein;
        private string _tbst_text;
        private short _tbst_editor;
        private DateTime _tbst_editdat;
        private string _tbst_kategorie;
        private bool _tbst_kennzeichen;

        #endregion

        #region IAbbildung Members

        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            // Kennzeichen, Schluessel and Bezeichnung are left out of the data contract and all
            // return empty strings; the record's ID comes from _ErmittleID instead.
            get { return string.Empty; }
        }

        [IgnoreDataMember]
        public override object Schluessel
        {
            get { return string.Empty; }
        }

        [IgnoreDataMember]
        public override string Bezeichnung
        {
            get { return string.Empty; }
        }

        #endregion

        public override string ToString()
        {
            // Example for key 7, fixed flag true, category A, tbst_schluessel K1 and text Hallo:
            // "Key: 7 Fest: True Kategorie: A Schluessel: K1 Text: Hallo". Null strings print as
            // nothing.
            return string.Format("Key: {0} Fest: {1} Kategorie: {2} Schluessel: {3} Text: {4}"
                , tbst_key_tbst
                , tbst_fest_textbaustein
                , tbst_kategorie
                , tbst_schluessel
                , tbst_text
                );
        }

        public override void AktualisiereZuletztgeaendert(ServerParameter serverParameter)
        {
            // Only records whose status is not Unveraendert get the current local time and the
            // editor from the server parameters, so untouched records keep their stamp.
            // serverParameter must be non-null for changed records.
            if (Status != ElementStatus.Unveraendert)
            {
                tbst_editdat = DateTime.Now;
                tbst_editor = serverParameter.Editor;
            }
        }
        public bool Equals(Tbst other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // All eleven fields must match, including tbst_editdat and tbst_editor, so stamping
            // one of two otherwise identical copies makes them unequal. Strings compare ordinally,
            // and two nulls count as equal.
            return _tbst_key_tbst == other._tbst_key_tbst && _tbst_mandant == other._tbst_mandant && string.Equals(_tbst_schluessel, other._tbst_schluessel) && string.Equals(_tbst_kuerzel, other._tbst_kuerzel) && string.Equals(_tbst_bezeichnung, other._tbst_bezeichnung) && _tbst_fest_textbaustein.Equals(other._tbst_fest_textbaustein) && _tbst_kennzeichen.Equals(other._tbst_kennzeichen) && string.Equals(_tbst_text, other._tbst_text) && _tbst_editor == other._tbst_editor && _tbst_editdat.Equals(other._tbst_editdat) && string.Equals(_tbst_kategorie, other._tbst_kategorie);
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

            // An exact type match is required, so subclasses never equal a Tbst.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Tbst)obj);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Seeded with the key itself; each further field is folded in as hash*397 ^
                // fieldHash, wrapping inside unchecked. Example for key 2 and client 1: 2*397 =
                // 794, then 794 ^ 1 = 795.
                int hashCode = _tbst_key_tbst;
                hashCode = hashCode * 397 ^ _tbst_mandant.GetHashCode();
                hashCode = hashCode * 397 ^ (_tbst_schluessel != null ? _tbst_schluessel.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_tbst_kuerzel != null ? _tbst_kuerzel.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ (_tbst_bezeichnung != null ? _tbst_bezeichnung.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _tbst_fest_textbaustein.GetHashCode();
                hashCode = hashCode * 397 ^ _tbst_kennzeichen.GetHashCode();
                hashCode = hashCode * 397 ^ (_tbst_text != null ? _tbst_text.GetHashCode() : 0);
                hashCode = hashCode * 397 ^ _tbst_editor.GetHashCode();
                hashCode = hashCode * 397 ^ _tbst_editdat.GetHashCode();
                hashCode = hashCode * 397 ^ (_tbst_kategorie != null ? _tbst_kategorie.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(Tbst left, Tbst right)
        {
            // Static object.Equals treats two nulls as equal and one null as unequal before
            // calling the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(Tbst left, Tbst right)
        {
            return !Equals(left, right);
        }

        protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
        {
            // The ID is two name/value pairs, key then category, so records that share a key but
            // not a category get different IDs.
            return ErzeugeID(new object[] {"tbst_key_tbst", tbst_key_tbst, "tbst_kategorie", tbst_kategorie});
        }
        /// <summary>
        /// Not a DataMember itself; it reads and writes tbst_mandant, which is serialized, so a set
        /// here also goes through that property's CheckPropertyChanged.
        /// </summary>
        public byte Mandant
        {
            get
            {
                return tbst_mandant;
            }
            set
            {
                tbst_mandant = value;
            }
        }
        [DataMember]
        public Int32 tbst_key_tbst
        {
            get
            {
                return _tbst_key_tbst;
            }
            set
            {
                CheckPropertyChanged("tbst_key_tbst", ref _tbst_key_tbst, ref value);
            }
        }
        [DataMember]
        public byte tbst_mandant
        {
            get
            {
                return _tbst_mandant;
            }
            set
            {
                CheckPropertyChanged("tbst_mandant", ref _tbst_mandant, ref value);
            }
        }
        [DataMember]
        [StringLaenge(30)]
        public string tbst_schluessel
        {
            get
            {
                return _tbst_schluessel;
            }
            set
            {
                CheckPropertyChanged("tbst_schluessel", ref _tbst_schluessel, ref value);
            }
        }
        [DataMember]
        [StringLaenge(30)]
        public string tbst_kuerzel
        {
            get
            {
                return _tbst_kuerzel;
            }
            set
            {
                CheckPropertyChanged("tbst_kuerzel", ref _tbst_kuerzel, ref value);
            }
        }
        [DataMember]
        [StringLaenge(50)]
        public string tbst_bezeichnung
        {
            get
            {
                return _tbst_bezeichnung;
            }
            set
            {
                CheckPropertyChanged("tbst_bezeichnung", ref _tbst_bezeichnung, ref value);
            }
        }
        [DataMember]
        public bool tbst_fest_textbaustein
        {
            get
            {
                return _tbst_fest_textbaustein;
            }
            set
            {
                CheckPropertyChanged("tbst_fest_textbaustein", ref _tbst_fest_textbaustein, ref value);
            }
        }
        [DataMember]
        public string tbst_text
        {
            get
            {
                return _tbst_text;
            }
            set
            {
                CheckPropertyChanged("tbst_text", ref _tbst_text, ref value);
            }
        }
        [DataMember]
        public short tbst_editor
        {
            get
            {
                return _tbst_editor;
            }
            set
            {
                CheckPropertyChanged("tbst_editor", ref _tbst_editor, ref value);
            }
        }
        [DataMember]
        public DateTime tbst_editdat
        {
            get
            {
                return _tbst_editdat;
            }
            set
            {
                CheckPropertyChanged("tbst_editdat", ref _tbst_editdat, ref value);
            }
        }
        [DataMember]
        [StringLaenge(15)]
        public string tbst_kategorie
        {
            get
            {
                return _tbst_kategorie;
            }
            set
            {
                CheckPropertyChanged("tbst_kategorie", ref _tbst_kategorie, ref value);
            }
        }
        [DataMember]
        public bool tbst_kennzeichen
        {
            get
            {
                return _tbst_kennzeichen;
            }
            set
            {
                CheckPropertyChanged("tbst_kennzeichen", ref _tbst_kennzeichen, ref value);
            }
        }

        public string Error
        {
            // IDataErrorInfo.Error is the message for the whole object. It is fetched with an
            // empty column name through the same helper the indexer uses.
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        public string this[string columnName]
        {
            // Data binding calls this once per property name. The name is handed on unchanged,
            // together with the shared check and this record.
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }
    }
}
