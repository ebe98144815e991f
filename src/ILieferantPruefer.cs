/*
 * Checks one Lieferant under the given ServerParameter and reports the outcome as a FehlerObjekt.
 */
namespace GlobaleDefinitionen
{
    public interface ILieferantPruefer
    {
        FehlerObjekt Pruefe(ServerParameter parameter, Lieferant lieferant);
    }
}
