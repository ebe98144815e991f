using GlobaleDefinitionen;

// ReSharper disable once CheckNamespace
namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die Feldpruefung einer Bank; keine Feldregel ist bekannt, daher bleibt das Ergebnis leer.
    /// </summary>
    public class BankPruefung : PruefungBasis<Bank>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Bank element, string propertyName)
        {
            var fehler = new FehlerObjekt();

            switch (propertyName)
            {
                case "FeldName":
                    break;
                default:
                    if (string.IsNullOrEmpty(propertyName))
                    {
                    }
                    break;
            }

            return fehler;
        }
    }
}
