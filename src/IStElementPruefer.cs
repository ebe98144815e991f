/*
 * Generic checker for any IStAbbildung type that returns a FehlerObjekt.
 */
namespace GlobaleDefinitionen
{
    public interface IStElementPruefer<T> where T : IStAbbildung
    {
        FehlerObjekt Pruefe(ServerParameter parameter, T element);
    }
}
