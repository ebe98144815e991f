/*
 * Checks a Mandanten record and gathers all findings in one FehlerObjekt. Pruefe stores the
 * parameters, the record and a fresh FehlerObjekt in fields, and builds one resource manager for
 * the request language. The checks then run in order: currency, country and language lookups,
 * master data, addresses and bank accounts, each appending to the shared _Fehler. Both texts of
 * every error here come from the request-language resources.
 */
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Prüfer für Mandanten.
    /// </summary>
    public class MandantenPruefer : IMandantenPruefer
    {
        #region Felder

        /// <summary>
        /// Lookup services. A null one makes its existence check pass without an error.
        /// </summary>
        private readonly IWaerService _WaerService;

        private readonly ILandService _LandService;

        private readonly ISpraService _SpraService;

        /// <summary>
        /// Record checkers are called without a null check: _MansPruefer on every call,
        /// _AdrePruefer for each active address, and _BankPruefer only when banks exist.
        /// </summary>
        private readonly IPruefung _MansPruefer;

        private readonly IPruefung _AdrePruefer;

        private readonly IBankPruefer _BankPruefer;
        /// <summary>
        /// Per-call state, overwritten by _Initialisiere on each Pruefe call and read by all
        /// private checks.
        /// </summary>
        private ServerParameter _ServerParameter;

        private Mandanten _Mandant;

        private FehlerObjekt _Fehler;

        /// <summary>
        /// There is only one resource manager, so the display text and the message of each error
        /// are the same localized string.
        /// </summary>
        private ElvoNex.Resourcen.WinWaResourcenManager _ResourcenManager;
        #endregion

        #region Konstruktion

        /// <summary>
        /// Initializes a new instance of the <see cref="MandantenPruefer"/> class.
        /// </summary>
        /// <param name="mansPruefer">
        /// Der Mandantenprüfer
        /// </param>
        /// <param name="adrePruefer">
        /// Die Adressenprüfer.
        /// </param>
        /// <param name="bankPruefer">
        /// der Bankprüfer.
        /// </param>
        /// <param name="waerService">
        /// Der Waehrungsservice.
        /// </param>
        /// <param name="landService">
        /// Der Landservice.
        /// </param>
        /// <param name="spraService">
        /// Der Sprachservice.
        /// </param>
        /// <param name="mansService">
        /// Der MandantenService.
        /// </param>
        public MandantenPruefer(
            IPruefung mansPruefer,
            IPruefung adrePruefer,
            IBankPruefer bankPruefer,
            IWaerService waerService,
            ILandService landService,
            ISpraService spraService,
            IMansService mansService)
        {
            _MansPruefer = mansPruefer;
            _AdrePruefer = adrePruefer;
            _BankPruefer = bankPruefer;
            _WaerService = waerService;
            _LandService = landService;
            _SpraService = spraService;
        }

        #endregion

        #region Public Implementation - IMandantenPruefer

        /// <summary>
        /// Prüft den Mandanten.
        /// </summary>
        /// <param name="parameter">
        /// Die Parameter
        /// </param>
        /// <param name="mandant">
        /// Der Mandant-Kunde
        /// </param>
        /// <returns>
        /// Das Fehlerobjekt <see cref="FehlerObjekt"/>.
        /// </returns>
        public FehlerObjekt Pruefe(ServerParameter parameter, Mandanten mandant)
        {
            // A null mandant yields an empty FehlerObjekt, which means no errors.
            if (mandant == null)
            {
                return new FehlerObjekt();
            }

            _Initialisiere(parameter, mandant);

            return _Pruefe();
        }
        #endregion

        #region Methoden
        private void _Initialisiere(ServerParameter parameter, Mandanten mandant)
        {
            _ServerParameter = parameter;
            _Mandant = mandant;
            _Fehler = new FehlerObjekt();
            // parameter must be non-null, because its Sprache selects the resources.
            _ResourcenManager = ElvoNex.Resourcen.WinWaResourcenManager.ErstelleResourcenManager(_ServerParameter.Sprache);
        }

        /// <summary>
        /// No step returns early, so one call reports every finding. The lookup checks come first,
        /// so their messages lead the list.
        /// </summary>
        private FehlerObjekt _Pruefe()
        {
            _FuehreBackEndPruefungenDurch();

            _PruefeMandanten();

            _PruefeAdressen();

            _PruefeBanken();

            return _Fehler;
        }

        private void _PruefeMandanten()
        {
            // The result is merged without checking HatFehler first.
            _Fehler.AddRange(_MansPruefer.Pruefe(_Mandant.MandantenStammdaten, string.Empty));
        }

        private void _PruefeAdressen()
        {
            if (_KeineAdressenVorhanden())
            {
                // Both arguments are the same localized text. The method then returns, skipping
                // the name, duplicate and field checks.
                _Fehler.Add(_ResourcenManager["Mandant_hat_keine_Adresse"], _ResourcenManager["Mandant_hat_keine_Adresse"]);
                return;
            }

            var aktiveAdressen = _Mandant.Adressen.Where(ad => ad.Status != ElementStatus.Geloescht).ToList();
            // Only adre_name1 is required here; a firma does not replace it. At most one error is
            // added for any number of unnamed addresses.
            if (aktiveAdressen.Any(adresse => string.IsNullOrEmpty(adresse.adre_name1)))
            {
                _Fehler.Add(_ResourcenManager["Mandantenname_ist_nicht_gefuellt"], _ResourcenManager["Mandantenname_ist_nicht_gefuellt"]);
            }

            //nach ansartschluessel sortiert
            foreach (var adresse in aktiveAdressen.OrderBy(x => x.adre_ansart))
            {
                adresse.SetzeNotNullFelderAufLeerstringWennSieNullSind();
                // Example: active ansart values 3, 3, 3 give three DoppelteAnsArt errors for
                // ansart 3, one per address.
                _PruefeAufDoppeltVorhandenAnschriftenArt(adresse, aktiveAdressen);
                _Fehler.AddRange(_AdrePruefer.Pruefe(adresse, string.Empty));
            }
        }

        private bool _KeineAdressenVorhanden()
        {
            // A list in which every entry is Geloescht counts as empty.
            return _Mandant.Adressen == null || !_Mandant.Adressen.Any(ad => ad.Status != ElementStatus.Geloescht);
        }

        private void _PruefeAufDoppeltVorhandenAnschriftenArt(Adre suchAdresse, IEnumerable<Adre> adressListe)
        {
            if (adressListe.Count(ad => ad.adre_ansart == suchAdresse.adre_ansart) > 1)
            {
                _Fehler.Add(string.Format(_ResourcenManager["DoppelteAnsArt"], suchAdresse.adre_ansart), string.Format(_ResourcenManager["DoppelteAnsArt"], suchAdresse.adre_ansart));
            }
        }

        private void _PruefeBanken()
        {
            if (_KeineBankverbindungenVorhanden())
            {
                return;
            }

            var fehler = new FehlerObjekt();
            // Each bank is checked against the full Banken list, in bank_bank order.
            foreach (var bank in _Mandant.Banken.OrderBy(x => x.bank_bank))
            {
                fehler.AddRange(_BankPruefer.Pruefe(_ServerParameter, bank, _Mandant.Banken));
            }

            if (fehler.HatFehler())
            {
                // Duplicate entries are removed from Fehlermeldungen before merging, since
                // checking every bank against the same list can repeat them.
                fehler.Fehlermeldungen = fehler.Fehlermeldungen.Distinct().ToList();
                _Fehler.AddRange(fehler);
            }
        }

        private bool _KeineBankverbindungenVorhanden()
        {
            return _Mandant.Banken == null || !_Mandant.Banken.Any();
        }

        /// <summary>
        /// The lookup checks are grouped so that they run before any record check.
        /// </summary>
        private void _FuehreBackEndPruefungenDurch()
        {
            _PruefeWaehrung();

            _PruefeLand();

            _PruefeSprache();
        }

        private void _PruefeWaehrung()
        {
            if (!_IstWaehrungVorhanden())
            {
                _Fehler.Add(_ResourcenManager["Keine_Hauswaehrung_zugeordnet"], _ResourcenManager["Keine_Hauswaehrung_zugeordnet"]);
            }
        }
        private bool _IstWaehrungVorhanden()
        {
            // A null service counts as found; otherwise mans_hauswaer is looked up.
            return _WaerService == null || _WaerService.IstWaehrungVorhanden(
                _ServerParameter,
                _Mandant.MandantenStammdaten.mans_hauswaer);
        }

        private void _PruefeLand()
        {
            if (!_IstLandVorhanden())
            {
                _Fehler.Add(_ResourcenManager["Kein_Land_zugeordnet"], _ResourcenManager["Kein_Land_zugeordnet"]);
            }
        }

        /// <summary>
        /// Country and language follow the same pattern: a null service passes; otherwise mans_land
        /// or mans_spr is looked up.
        /// </summary>
        private bool _IstLandVorhanden()
        {
            return _LandService == null || _LandService.IstLandVorhanden(
                _ServerParameter,
                _Mandant.MandantenStammdaten.mans_land);
        }

        private void _PruefeSprache()
        {
            if (!_IstSpracheVorhanden())
            {
                _Fehler.Add(_ResourcenManager["Keine_Sprache_zugeordnet"], _ResourcenManager["Keine_Sprache_zugeordnet"]);
            }
        }

        private bool _IstSpracheVorhanden()
        {
            return _SpraService == null || _SpraService.IstSpracheVorhanden(
                _ServerParameter,
                _Mandant.MandantenStammdaten.mans_spr);
        }


        #endregion
    }
}
