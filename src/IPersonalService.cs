/*
 * WCF contract for Personal that joins the shared base contracts and adds a load by keyPers.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IPersonalService : IImplementation<Personal>, IStandartwerteService, IStService<Personal>, INummerErmittlerService
    {
        [OperationContract]
        Personal HolePersonalFuer(ServerParameter parameter, int keyPers);

    }
}
