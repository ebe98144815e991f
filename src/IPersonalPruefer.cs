/*
 * Checks one Personal entry under the given ServerParameter and reports the outcome as a
 * FehlerObjekt.
 */
namespace GlobaleDefinitionen
{
    public interface IPersonalPruefer
    {
        FehlerObjekt Pruefe(ServerParameter parameter, Personal personal);
    }
}
