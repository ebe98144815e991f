namespace GlobaleDefinitionen
{
    /// <summary>
    /// Basis der Pruefungen eines Elementtyps: reicht das Element als T weiter.
    /// </summary>
    public abstract class PruefungBasis<T> : IPruefung
    {
        public FehlerObjekt Pruefe(object element, string propertyName = null)
        {
            return FuehrePruefungenDurch((T)element, propertyName);
        }

        public abstract FehlerObjekt FuehrePruefungenDurch(T element, string propertyName);
    }
}
