/*
 * WCF contract that reads and writes the whole RabattKalkulationPosition collection in one call.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IRabattKalkulationPositionService
    {
        [OperationContract]
        ObservableCollection<RabattKalkulationPosition> HoleRabattKalkulationPositionen(ServerParameter parameter);

        /// <summary>
        /// Returns void, so unlike other operations here no FehlerObjekt reports the outcome of the
        /// save.
        /// </summary>
        [OperationContract]
        void SpeichereRabattKalkulationPositionen(ServerParameter parameter, ObservableCollection<RabattKalkulationPosition> liste);
    }
}
