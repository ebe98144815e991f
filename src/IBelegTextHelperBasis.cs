using System.Collections.ObjectModel;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// The contract for resolving text blocks in a document type that is IAbbildung.
    /// </summary>
    public interface IBelegTextHelperBasis<T1> where T1 : class, IAbbildung
    {
        #region Properties
        /// <summary>
        /// Gets or sets the textbaustein liste.
        /// </summary>
        /// <value>The textbaustein liste.</value>
        ObservableCollection<Tbst> TextbausteinListe { get; set; }
        #endregion
        #region Methoden

        void BelegTexteAufloesen(T1 beleg);

        void StandartTextFelderFuellen(T1 beleg);

        string TextAufloesen(string text);

        /// <summary>
        /// Liefert den Textbaustein aus der <see cref="ObservableCollection"/> TextbausteinListe welcher den angegebenen key enhält.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>returns the TExtbaustein</returns>
        string LiefereText(string key);
        #endregion
    }
}
