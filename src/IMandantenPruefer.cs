/*
 * Checks one Mandanten object under the given ServerParameter and reports the outcome as a
 * FehlerObjekt.
 */
namespace GlobaleDefinitionen
{
    public interface IMandantenPruefer
    {
        FehlerObjekt Pruefe(ServerParameter parameter, Mandanten mandant);
    }
}
