using System.Collections.ObjectModel;
using System.Linq;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Holds the text blocks that a document's placeholders are resolved against. TextbausteinListe
    /// must be set before any lookup, resolve or set call.
    /// </summary>
    public abstract class BelegTextHelperBasis<T1> : IBelegTextHelperBasis<T1> where T1 : class, IAbbildung
    {
        #region Fields
        private ObservableCollection<Tbst> _TextbausteinListe;
        #endregion

        protected readonly string _DefaultAdressformat = "<span style=\"font-family: 'Arial';font-size: 13.3333333333333px;\">" + "[KundenAnschrift]" + "</span>";

        public abstract void BelegTexteAufloesen(T1 beleg);

        /// <summary>
        /// Gets or sets the textbaustein liste.
        /// </summary>
        /// <value>The textbaustein liste.</value>
        public ObservableCollection<Tbst> TextbausteinListe { get => _TextbausteinListe; set => _TextbausteinListe = value; }

        /// <summary>
        /// Liefert den Textbaustein aus der <see cref="ObservableCollection"/> TextbausteinListe welcher den angegebenen key enhält.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>returns the TExtbaustein</returns>
        public string LiefereText(string key)
        {
            // When keys repeat, the first match wins. An unknown key gives an empty string.
            Tbst aktuellerTextbaustein = _TextbausteinListe.FirstOrDefault(b => b.tbst_schluessel == key);
            if (aktuellerTextbaustein != null)
            {
                return aktuellerTextbaustein.tbst_text;
            }

            return string.Empty;
        }

        public string TextAufloesen(string text)
        {
            // Null and empty input both give an empty string.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // Five passes resolve placeholders nested inside block texts. For example, "[A]"
            // becoming "x [B]" is finished in a later pass. Deeper nesting stays unresolved.
            for (int i = 0; i < 5; i++)
            {
                // Only blocks whose short code occurs in the current text are replaced, in list
                // order.
                text = _TextbausteinListe.Where(tbst => text.Contains(tbst.tbst_kuerzel)).Aggregate(text, (current, textbaustein) => current.Replace(textbaustein.tbst_kuerzel, textbaustein.tbst_text));
            }

            return text;
        }

        public abstract void StandartTextFelderFuellen(T1 beleg);

        /// <summary>
        /// Setzt den Text des Textbausteins aus der TextbausteinListe, welcher den angegebenen key enthält.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="text">Der neue Text.</param>
        protected void _SetzeText(string key, string text)
        {
            Tbst textBaustein = this._TextbausteinListe.FirstOrDefault(b => b.tbst_schluessel == key);
            if (textBaustein == null)
            {
                // Unlike LiefereText, a missing key is an error here, because the text could not
                // be stored anywhere.
                throw new System.Exception($"Standard-TextBaustein {key} konnten nicht aufgelöst werden. Datenbank und Beleg prüfen! ");
            }

            textBaustein.tbst_text = text;
        }

        /// <summary>
        /// Liefert das Datum als kurzen Datumsstring.
        /// </summary>
        /// <param name="wert">
        /// The wert.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        protected string _LiefereStringVon(System.DateTime? wert)
        {
            if (wert != null)
            {
                // The short date format follows the current thread culture.
                return ((System.DateTime)wert).ToShortDateString();
            }

            return string.Empty;
        }
    }
}
