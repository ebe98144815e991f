/*
 * WCF contract for Kassenoptionen that adds to IImplementation: loading options by keyFili and
 * keyKasse, storing and deleting bon graphics, copying and deleting settings, building bon header
 * and footer previews, and validating settings and marking them for export.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace GlobaleDefinitionen
{
    [ServiceContract]
    public interface IKassenoptionenService : IImplementation<Kassenoptionen>
    {        
        [OperationContract]
        Kassenoptionen HoleKassenoptionenFuer(ServerParameter parameter, int keyFili, int keyKasse);

        [OperationContract]
        FehlerObjekt SpeichereBonGrafiken(ServerParameter serverParameter, IList<Druo> liste);    
    
        [OperationContract]
        FehlerObjekt KopiereEinstellungen(ServerParameter serverParameter, 
            Kassenoptionen currentKasse, 
            IList<Kassenoptionen> kassen);

        [OperationContract]
        FehlerObjekt LoescheAlleEinstellungen(ServerParameter serverParameter, Kassenoptionen kasse);

        [OperationContract]
        FehlerObjekt LoescheBonGrafiken(ServerParameter serverParameter, Kassenoptionen kasse);

        /// <summary>
        /// Text previews come back as a list of strings built for the line width passed in
        /// zeilenBreite.
        /// </summary>
        [OperationContract]
        IList<string> ErstelleVorschauFuerBonkopf(ServerParameter serverParameter, Druo druckoptionen, int zeilenBreite);
        
        [OperationContract]
        IList<string> ErstelleVorschauFuerBonfuss(ServerParameter serverParameter, Druo druckoptionen, int zeilenBreite);
    
        /// <summary>
        /// The return type is object, so this contract does not fix the type of the logo preview
        /// and callers must cast the result.
        /// </summary>
        [OperationContract]
        object ErstelleVorschauFuerBonkopfLogo(ServerParameter serverParameter, Druo druckoptionen, int zeilenBreite);
        
        [OperationContract]
        object ErstelleVorschauFuerBonfussLogo(ServerParameter serverParameter, Druo druckoptionen, int zeilenBreite);

        /// <summary>
        /// Validation findings come back as a collection of strings, not as the FehlerObjekt the
        /// write operations here return.
        /// </summary>
        [OperationContract]
        ObservableCollection<string> PruefeDruckoptionen(ServerParameter parameter, Kassenoptionen kassenoptionen);

        [OperationContract]
        FehlerObjekt MarkiereEinstellungenFuerExport(ServerParameter serverParameter, IList<Kassenoptionen> kassenoptionen);
    }
}
