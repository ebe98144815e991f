/*
 * WCF contract for Mandanten that joins the shared base contracts; HoleMandanten needs no key, and
 * WurdenBondatenGeaendert answers whether bon data changed.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IMandantenService : IImplementation<Mandanten>, IStandartwerteService, IStService<Mandanten>, INummerErmittlerService
    {
        [OperationContract]
        Mandanten HoleMandanten(ServerParameter parameter);

        [OperationContract]
        bool WurdenBondatenGeaendert(ServerParameter parameter, Mandanten mandant);
    }
}
