/*
 * Per-field check for Dean that reports nothing: FuehrePruefungenDurch returns a fresh, empty
 * FehlerObjekt for any property name.
 */
using GlobaleDefinitionen;

// ReSharper disable once CheckNamespace
namespace GlobaleDefinitionen
{
    public class DeanPruefung : PruefungBasis<Dean>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Dean element, string propertyName)
        {
            var fehler = new FehlerObjekt();

            // Neither the "FeldName" case nor the null-or-empty branch adds an error.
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
