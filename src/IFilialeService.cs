using System.ServiceModel;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// IFilialeService
    /// </summary>
    [ServiceContract]
    public interface IFilialeService : IImplementation<Filiale>, IStandartwerteService

    {
        /// <summary>
        /// Holt die Filiale 
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="keyFili">Der Filialschluessel.</param>
        /// <returns>Die Filiale</returns>
        [OperationContract]
        Filiale HoleFilialeFuer(ServerParameter parameter, int keyFili);

        /// <summary>
        /// Returns where the branch is referenced, as an error object.
        /// </summary>
        [OperationContract]
        FehlerObjekt ErmittleFilialVorkommen(ServerParameter parameter, int keyFili);

        /// <summary>
        /// Reports whether the receipt data of the given branch was changed.
        /// </summary>
        [OperationContract]
        bool WurdenBondatenGeaendert(ServerParameter parameter, Filiale filiale);
    }
}
