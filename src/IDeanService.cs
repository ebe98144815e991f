/*
 * Service contract extending IImplementation<Dean> with two operations taking ServerParameter:
 * FiliUndMans entries and a Dean.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IDeanService : IImplementation<Dean>
    {
        [OperationContract]
        IList<FiliUndMans> HoleFilialenUndMandanten(ServerParameter parameter);

        [OperationContract]
        Dean HoleDruckAnschriften(ServerParameter parameter);
    };
}
