/*
 * Generic WCF operation that loads an IStAbbildung type by its int schluessel.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IStService<T> where T : IStAbbildung
    {
        [OperationContract]
        T Lade(ServerParameter parameter, int schluessel);
    }
}
