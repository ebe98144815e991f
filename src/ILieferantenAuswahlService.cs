/*
 * WCF contract for WsLieferantenAuswahl that finds entries by gln and lieferantennr and creates
 * Lieferant entries from a list of int keys.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface ILieferantenAuswahlService : IImplementation<WsLieferantenAuswahl>
    {
        [OperationContract]
        ObservableCollection<WsLieferantenAuswahl> HoleLieferantenFuer(ServerParameter parameter,
                                                                  string gln,
                                                                  string lieferantennr);

        /// <summary>
        /// Takes all keys in one call and reports the outcome of the whole list as a single
        /// FehlerObjekt.
        /// </summary>
        [OperationContract]
        FehlerObjekt LieferantAnlegen(ServerParameter serverParameter, List<int> lieferantenKeys);
    }
}
