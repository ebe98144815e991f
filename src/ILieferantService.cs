/*
 * WCF contract for Lieferant that joins the shared base contracts and adds a load by keyLief and a
 * check whether the entry is in use.
 */
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface ILieferantService : IImplementation<Lieferant>, IStandartwerteService, IStService<Lieferant>, INummerErmittlerService
    {
        [OperationContract]
        Lieferant HoleLieferantenFuer(ServerParameter parameter, int keyLief);
        
        [OperationContract]
        FehlerObjekt WirdDerLieferatenBenutzt(ServerParameter parameter, int keyLief);
    }
}
