namespace ElvoNex.GlobaleDefinitionen
{
    using global::GlobaleDefinitionen;
    using global::GlobaleDefinitionen.Abbildungen;
    using System.ServiceModel;

    /// <summary>
    /// Der SErvice für den Booking-Export von Kunden.
    /// </summary>
    [ServiceContract]
    public interface IExportKundenService
    {
        /// <summary>
        /// Startet den Export nach Vorgabe
        /// </summary>
        /// <param name="serverParameter">
        /// Die Verbindung
        /// </param>
        /// <param name="parameter">
        /// Die Parameter.
        /// </param>
        /// <returns>
        /// Fehlerobjekt <see cref="FehlerObjekt"/>.
        /// </returns>
        [OperationContract]
        FehlerObjekt Exportiere(ServerParameter serverParameter, ExportKundenParameter parameter);

        /// <summary>
        /// Exports the data for a single customer, identified by its customer key.
        /// </summary>
        [OperationContract]
        FehlerObjekt ExportiereDatenFuer(ServerParameter serverParameter, int keyKund);
    }
}
