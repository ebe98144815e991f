/*
 * Contract for checking a Filiale against server parameters, returning a FehlerObjekt.
 */
namespace GlobaleDefinitionen
{
    public interface IFilialPruefer
    {
        FehlerObjekt Pruefe(ServerParameter parameter, Filiale filiale);
    }
}
