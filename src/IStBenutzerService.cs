/*
 * WCF contract for Benutzer that joins the shared base contracts and adds a load by a short
 * userId.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IStBenutzerService : IImplementation<Benutzer>, IStandartwerteService, IStService<Benutzer>, INummerErmittlerService
    {
        [OperationContract]
        Benutzer HoleBenutzerFuer(ServerParameter parameter, short userId);
    }
}
