/*
 * Branch queries that take the ServerParameter first and return only yes or no.
 */
namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Filialdienst des Applikationsservers.
    /// </summary>
    public interface IFiliService
    {
        bool IstGlnVorhanden(ServerParameter parameter, string gln, int keyFili);

        /// <summary>
        /// The branch number is a decimal, like fili_fili.
        /// </summary>
        bool WirdDieFilialNummerBereitsVerwendet(ServerParameter parameter, decimal fili, int keyFili);

        bool IstFiliVorhanden(ServerParameter parameter, int keyFili);
    }
}
