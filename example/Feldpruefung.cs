namespace GlobaleDefinitionen.Beispiel
{
    /// <summary>
    /// Die Feldpruefung, die ein Aufrufer in die Pruefer gibt; dieses Beispiel kennt keine
    /// Feldregel.
    /// </summary>
    public class Feldpruefung : PruefungBasis<AbbildungBasis>
    {
        public override FehlerObjekt FuehrePruefungenDurch(AbbildungBasis element, string propertyName)
        {
            return new FehlerObjekt();
        }
    }
}
