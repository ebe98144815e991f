/*
 * Reports whether a decimal nummer exists; the entity service contracts inherit this operation.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface INummerErmittlerService
    {
        [OperationContract]
        bool IstNummerVorhanden(ServerParameter parameter, decimal nummer);
    }
}
