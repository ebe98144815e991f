namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Pruefung fuer <see cref="Tbst"/>.
    /// </summary>
    public class TbstPruefung : PruefungBasis<Tbst>
    {
        #region Methoden

        /// <summary>
        /// Eine Prüfung eines Elementes.
        /// </summary>
        /// <param name="element">
        /// Das Element für welches die Prüfungen ausgeführt werden sollen.
        /// </param>
        /// <param name="propertyName">
        /// Der Eigenschaftsname, für welchen eine Prüfung ausgeführt werden soll. Null (nichts) wenn für das ganze Objekt geprüft 
        /// werden soll.
        /// </param>
        /// <returns>
        /// Das Fehlerobjekt der Prüfung.
        /// </returns>
        public override FehlerObjekt FuehrePruefungenDurch(Tbst element, string propertyName)
        {
            // Returns an empty error object for any element and property name.
            return new FehlerObjekt();
        }
        #endregion
    }
}
