/*
 * WCF contract for Tbst that adds a check whether a given Tbst is in use.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface ITbstService : IImplementation<Tbst>
    {
        [OperationContract]
        bool WirdDerTextbausteinVerwendet(ServerParameter serverParameter, Tbst textbaustein);
    }
}
