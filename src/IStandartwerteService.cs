/*
 * Shared WCF operation that fetches Standardwerte; the entity service contracts inherit it.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IStandartwerteService
    {
        [OperationContract]
        Standardwerte HoleStandardwerte(ServerParameter parameter);
    }
}
