/*
 * Checks a Lieferant and collects every finding in one FehlerObjekt instead of stopping at the
 * first. Pruefe stores the parameters, the supplier and a fresh FehlerObjekt in fields, and builds
 * one resource manager for the request language and one for German. The checks then run in a fixed
 * order: lief_ilnummer lookup, currency, country, language, addresses, master data, bank accounts
 * and discounts. Each check appends to the shared _Fehler, so the order of the checks is the order
 * of the messages.
 */
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Pruefer für die Auswertung des Lieferant.
    /// </summary>
    public class LieferantPruefer : ILieferantPruefer
    {
        #region Felder

        /// <summary>
        /// Lookup services. When one is null, its existence check adds no error and the service is
        /// not asked.
        /// </summary>
        private readonly IWaerService _WaerService;

        private readonly ILandService _LandService;

        private readonly ISpraService _SpraService;

        private readonly ILiefService _LiefService;

        /// <summary>
        /// Record checkers are called without a null check: _LiefPruefer on every call,
        /// _AdrePruefer for each active address, and _BankPruefer and _RabfPruefer only when banks
        /// or discounts exist.
        /// </summary>
        private readonly IPruefung _LiefPruefer;

        private readonly IPruefung _AdrePruefer;

        private readonly IBankPruefer _BankPruefer;

        private readonly IPruefung _RabfPruefer;

        /// <summary>
        /// Per-call state. _Initialisiere overwrites these fields on each Pruefe call and every
        /// private check reads them, so they hold only the values of the call in progress.
        /// </summary>
        private ServerParameter _ServerParameter;

        private Lieferant _Lieferant;

        private FehlerObjekt _Fehler;

        /// <summary>
        /// The request-language manager fills Anzeigetext and the German manager fills
        /// Fehlermeldung, so each Fehler carries a localized display text and a German message.
        /// </summary>
        private ElvoNex.Resourcen.WinWaResourcenManager _ResourcenManager;

        private ElvoNex.Resourcen.WinWaResourcenManager _ResourcenManagerDe;
        #endregion

        #region Konstruktor

        /// <summary>
        /// Initializes a new instance of the <see cref="LieferantPruefer"/> class.
        /// </summary>
        /// <param name="waerService">
        /// Der Waehrungsservice.
        /// </param>
        /// <param name="landService">
        /// Der Laenderservice.
        /// </param>
        /// <param name="spraService">
        /// Der Service für Sprachen.
        /// </param>
        /// <param name="liefService">
        /// Der Lieferantenservice.
        /// </param>
        /// <param name="liefPruefer">
        /// Die Prüfung <see cref="IPruefung"/> für Lieferant
        /// </param>
        /// <param name="adrePruefer">
        /// Die Prüfung <see cref="IPruefung"/> für Adre-Abbildung.
        /// </param>
        /// <param name="bankPruefer">
        /// Die Prüfung <see cref="IBankPruefer"/> für Banken.
        /// </param>
        /// <param name="rabfPruefer">
        /// Die Prüfung <see cref="IPruefung"/> für Rabatte.
        /// </param>
        public LieferantPruefer(
            IWaerService waerService,
            ILandService landService,
            ISpraService spraService,
            ILiefService liefService,
            IPruefung liefPruefer,
            IPruefung adrePruefer,
            IBankPruefer bankPruefer,
            IPruefung rabfPruefer)
        {
            _WaerService = waerService;
            _LandService = landService;
            _SpraService = spraService;
            _LiefService = liefService;
            _LiefPruefer = liefPruefer;
            _AdrePruefer = adrePruefer;
            _BankPruefer = bankPruefer;
            _RabfPruefer = rabfPruefer;
        }
        #endregion

        #region Public Implementation - ILieferantPruefer

        /// <summary>
        /// Prüft den Lieferanten.
        /// </summary>
        /// <param name="parameter">
        /// Die Parameter.
        /// </param>
        /// <param name="lieferant">
        /// Der Lieferant
        /// </param>
        /// <returns>
        /// Das Fehlerobjekt.
        /// </returns>
        public FehlerObjekt Pruefe(ServerParameter parameter, Lieferant lieferant)
        {
            // A null supplier yields an empty FehlerObjekt, so the caller sees no errors.
            if (lieferant == null)
            {
                return new FehlerObjekt();
            }

            // Must run before _Pruefe, because every check reads the fields set here.
            this._Initialisiere(parameter, lieferant);

            return this._Pruefe();
        }
        #endregion

        #region Methoden
        private void _Initialisiere(ServerParameter parameter, Lieferant lieferant)
        {
            _ServerParameter = parameter;
            _Lieferant = lieferant;
            _Fehler = new FehlerObjekt();
            // parameter must be non-null here: its Sprache selects the display-text resources.
            _ResourcenManager = ElvoNex.Resourcen.WinWaResourcenManager.ErstelleResourcenManager(_ServerParameter.Sprache);
            _ResourcenManagerDe = ElvoNex.Resourcen.WinWaResourcenManager.ErstelleResourcenManager("DE");
        }

        /// <summary>
        /// No step returns early, so one call reports all findings; for example, a missing address
        /// does not stop the bank or discount checks.
        /// </summary>
        private FehlerObjekt _Pruefe()
        {
            _PruefeGln();

            _PruefeWaehrung();

            _PruefeLand();

            _PruefeSprache();

            _PruefeAdressen();

            _PruefeLieferant();

            _PruefeBanken();

            _PruefeRabatte();

            return _Fehler;
        }

        private void _PruefeRabatte()
        {
            // A null or empty discount list adds nothing.
            if (_KeineRabatteVorhanden())
            {
                return;
            }

            foreach (var rabatt in _Lieferant.Rabatte)
            {
                var fehler = _RabfPruefer.Pruefe(rabatt, string.Empty);
                if (fehler.HatFehler())
                {
                    _Fehler.AddRange(fehler);
                }
            }
        }

        private void _PruefeBanken()
        {
            if (_KeineBankverbindungenVorhanden())
            {
                return;
            }

            var fehler = new FehlerObjekt();
            // Banks are visited in bank_bank order, and each is checked against the complete
            // Banken list, so the same finding can be produced once per bank.
            foreach (var bank in _Lieferant.Banken.OrderBy(x => x.bank_bank))
            {
                fehler.AddRange(_BankPruefer.Pruefe(_ServerParameter, bank, _Lieferant.Banken));
            }

            if (fehler.HatFehler())
            {
                // Fehlermeldungen is replaced by its distinct entries, so an entry repeated for
                // several banks is kept once wherever the entries compare equal.
                fehler.Fehlermeldungen = fehler.Fehlermeldungen.Distinct().ToList();
                _Fehler.AddRange(fehler);
            }
        }

        private void _PruefeAdressen()
        {
            // A supplier without any address that is not deleted is an error, and the remaining
            // address checks are skipped.
            if (_KeineAdressenVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Lieferant_hat_keine_Adresse"));
                return;
            }

            // Deleted addresses are left out of all further address checks, including the
            // duplicate count.
            var aktiveAdressen = _Lieferant.Adressen.Where(ad => ad.Status != ElementStatus.Geloescht).ToList();
            // Adds one error at most, however many active addresses lack both name1 and firma; a
            // filled firma alone is enough to pass.
            if (aktiveAdressen.Any(adresse => string.IsNullOrEmpty(adresse.adre_name1) && string.IsNullOrEmpty(adresse.adre_firma)))
            {
                _Fehler.Add(_ErstelleFehler("Name_und_Firmenname_sind_nicht_gefuellt"));
            }

            //nach ansartschluessel sortiert
            foreach (var adresse in aktiveAdressen.OrderBy(x => x.adre_ansart))
            {
                adresse.SetzeNotNullFelderAufLeerstringWennSieNullSind();
                // Example: active ansart values 1, 1, 2 give two DoppelteAnsArt errors for ansart
                // 1, one from each of the two addresses, and none for 2. The sort keeps those
                // errors adjacent.
                _PruefeAufDoppeltVorhandenAnschriftenArt(adresse, aktiveAdressen);
                _Fehler.AddRange(_AdrePruefer.Pruefe(adresse, string.Empty));
            }
        }
        private bool _KeineRabatteVorhanden()
        {
            return _Lieferant.Rabatte == null || !_Lieferant.Rabatte.Any();
        }

        private bool _KeineBankverbindungenVorhanden()
        {
            return _Lieferant.Banken == null || !_Lieferant.Banken.Any();
        }

        private bool _KeineAdressenVorhanden()
        {
            // Also true when every address is marked Geloescht, which _PruefeAdressen then reports
            // like a missing list.
            return _Lieferant.Adressen == null || !_Lieferant.Adressen.Any(ad => ad.Status != ElementStatus.Geloescht);
        }

        private void _PruefeLieferant()
        {
            var lieferantFehler = _LiefPruefer.Pruefe(_Lieferant.Lieferantendaten, string.Empty);

            if (lieferantFehler.HatFehler())
            {
                _Fehler.AddRange(lieferantFehler);
            }
        }

        private void _PruefeGln()
        {
            if (_IstLieferantenGlnVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Lieferanten_Gln_sind_vorhanden"));
            }
        }

        private void _PruefeSprache()
        {
            if (!_IstSpracheVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Keine_Sprache_zugeordnet"));
            }
        }

        private void _PruefeLand()
        {
            if (!_IstLandVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Kein_Land_zugeordnet"));
            }
        }

        private void _PruefeWaehrung()
        {
            if (!_IstWaehrungVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Keine_Waehrung_zugeordnet"));
            }
        }

        private void _PruefeAufDoppeltVorhandenAnschriftenArt(Adre suchAdresse, IEnumerable<Adre> adressListe)
        {
            // The count includes suchAdresse itself, so a value above 1 means another active
            // address shares its ansart.
            if (adressListe.Count(ad => ad.adre_ansart == suchAdresse.adre_ansart) > 1)
            {
                _Fehler.Add(new Fehler { Anzeigetext = string.Format(_ResourcenManager["DoppelteAnsArt"], suchAdresse.adre_ansart), Fehlermeldung = string.Format(_ResourcenManagerDe["DoppelteAnsArt"], suchAdresse.adre_ansart) });
            }
        }
        private bool _IstLieferantenGlnVorhanden()
        {
            // Raises an error only when a service is present and IstGlnVorhanden returns true for
            // lief_ilnummer together with lief_key_lief.
            return _LiefService != null &&
                _LiefService.IstGlnVorhanden(_ServerParameter, _Lieferant.Lieferantendaten.lief_ilnummer, _Lieferant.Lieferantendaten.lief_key_lief);
        }

        /// <summary>
        /// Currency, country and language follow the same rule: a null service counts as found;
        /// otherwise the service decides for lief_waer, lief_land or lief_spr.
        /// </summary>
        private bool _IstLandVorhanden()
        {
            return _LandService == null || _LandService.IstLandVorhanden(_ServerParameter, _Lieferant.Lieferantendaten.lief_land);
        }

        private bool _IstWaehrungVorhanden()
        {
            return _WaerService == null || _WaerService.IstWaehrungVorhanden(_ServerParameter, _Lieferant.Lieferantendaten.lief_waer);
        }

        private bool _IstSpracheVorhanden()
        {
            return _SpraService == null || _SpraService.IstSpracheVorhanden(
                _ServerParameter,
                _Lieferant.Lieferantendaten.lief_spr);
        }
        private Fehler _ErstelleFehler(string resourceKey, string fehlerText = "")
        {
            // Anzeigetext always comes from the request language. Fehlermeldung takes the German
            // text for the same key unless fehlerText has non-whitespace content; every caller in
            // this class passes only the key.
            var anzeigeText = _ResourcenManager[resourceKey];

            return new Fehler
            {
                Anzeigetext = anzeigeText,
                Fehlermeldung = string.IsNullOrWhiteSpace(fehlerText) ? _ResourcenManagerDe[resourceKey] : fehlerText,
            };
        }
        #endregion
    }
}
