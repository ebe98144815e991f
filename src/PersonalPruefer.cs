/*
 * Checks a Personal record and collects all findings in one FehlerObjekt. Pruefe rejects a null
 * record or null parameters with a fixed message. Otherwise it stores the inputs and a fresh
 * FehlerObjekt in fields and builds resource managers for the request language and for German. The
 * checks then run in order: master data, addresses, Praemie, Filiale, language and user, each
 * appending to the shared _Fehler. Praemie, Filiale and user references are checked only when set
 * and when the matching service is present.
 */
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Prüfung für Personal.
    /// </summary>
    public class PersonalPruefer : IPersonalPruefer
    {
        #region Felder

        /// <summary>
        /// Lookup services. When one is null, its existence check adds no error.
        /// </summary>
        private readonly ISpraService _SpraService;

        private readonly IBenuService _BenuService;

        private readonly IPraeService _PraeService;

        private readonly IFiliService _FiliService;

        /// <summary>
        /// Record checkers are called without a null check: _PersPruefer on every call and
        /// _AdrePruefer for each active address.
        /// </summary>
        private readonly IPruefung _PersPruefer;

        private readonly IPruefung _AdrePruefer;

        /// <summary>
        /// Per-call state, overwritten by _Initialisiere on each call and read by all private
        /// checks.
        /// </summary>
        private ServerParameter _ServerParameter;

        private Personal _Personal;

        private FehlerObjekt _Fehler;

        /// <summary>
        /// The request-language manager fills Anzeigetext and the German manager fills
        /// Fehlermeldung.
        /// </summary>
        private ElvoNex.Resourcen.WinWaResourcenManager _ResourcenManager;

        private ElvoNex.Resourcen.WinWaResourcenManager _ResourcenManagerDe;
        #endregion

        #region Konstruktion 

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonalPruefer"/> class.
        /// </summary>
        /// <param name="filiService">
        /// Der Filialservice.
        /// </param>
        /// <param name="praeService">
        /// Der Praemienservice.
        /// </param>
        /// <param name="spraService">
        /// Der Sprachservice.
        /// </param>
        /// <param name="benuService">
        /// Der Benutzerservice.
        /// </param>
        /// <param name="persPruefer">
        /// Der Personalprüfer.
        /// </param>
        /// <param name="adrePruefer">
        /// Der Adressenprüfer.
        /// </param>
        public PersonalPruefer(
            IFiliService filiService,
            IPraeService praeService,
            ISpraService spraService,
            IBenuService benuService,
            IPruefung persPruefer,
            IPruefung adrePruefer)
        {
            _FiliService = filiService;
            _PraeService = praeService;
            _BenuService = benuService;
            _SpraService = spraService;
            _PersPruefer = persPruefer;
            _AdrePruefer = adrePruefer;
        }
        #endregion

        #region Public Implementation - IPersonalPruefer

        /// <summary>
        /// Prüft das Personal.
        /// </summary>
        /// <param name="serverparameter">
        /// Die Serverparameter
        /// </param>
        /// <param name="personal">
        /// Das Personal
        /// </param>
        /// <returns>
        /// Das Fehlerobjekt.
        /// </returns>
        public FehlerObjekt Pruefe(ServerParameter serverparameter, Personal personal)
        {
            if (personal == null)
            {
                // Unlike LieferantPruefer and MandantenPruefer, a null record here is reported as
                // an error with a fixed text rather than as an empty result.
                return new FehlerObjekt("Kein Personal!");
            }

            // This check runs before _Initialisiere, which reads serverparameter.Sprache.
            if (serverparameter == null)
            {
                return new FehlerObjekt("Keine Serverparameter!");
            }

            _Initialisiere(serverparameter, personal);

            _Pruefe();

            return _Fehler;
        }
        #endregion

        #region Methoden

        private void _Initialisiere(ServerParameter serverparameter, Personal personal)
        {
            _ServerParameter = serverparameter;
            _Personal = personal;
            _Fehler = new FehlerObjekt();
            _ResourcenManager = ElvoNex.Resourcen.WinWaResourcenManager.ErstelleResourcenManager(_ServerParameter.Sprache);
            _ResourcenManagerDe = ElvoNex.Resourcen.WinWaResourcenManager.ErstelleResourcenManager("DE");
        }
        /// <summary>
        /// No step returns early, so all findings are reported. Only the address check skips its
        /// own remaining steps when no active address exists.
        /// </summary>
        private void _Pruefe()
        {
            _PruefePersonal();

            _PruefeAdressen();

            _PruefePraemien();

            _PruefeFilialen();

            _PruefeSprache();

            _PruefeBenutzer();
        }

        private void _PruefeBenutzer()
        {
            if (_IstBenutzerNichtVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Benutzer_ist_nicht_vorhanden"));
            }
        }

        private bool _IstBenutzerNichtVorhanden()
        {
            // pers_userid is nullable, and a missing id or a null service means no error.
            // Otherwise the id is cast to int and the service decides.
            if (_Personal.Personaldaten.pers_userid != null && _BenuService != null)
            {
                return
                   !_BenuService.IstBenutzerVorhanden(_ServerParameter, (int)_Personal.Personaldaten.pers_userid);
            }

            return false;
        }

        private void _PruefeFilialen()
        {
            if (_IstFilialeNichtVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Filiale_ist_nicht_vorhanden"));
            }
        }

        private bool _IstFilialeNichtVorhanden()
        {
            // pers_key_fili follows the same rule: only a set key with a service present can
            // produce an error.
            return _Personal.Personaldaten.pers_key_fili != null && _FiliService != null &&
                   !_FiliService.IstFiliVorhanden(_ServerParameter, (int)_Personal.Personaldaten.pers_key_fili);
        }

        private void _PruefePraemien()
        {
            if (_IstHinterlegtePraemieNichtVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Praemie_ist_nicht_vorhanden"));
            }
        }

        private bool _IstHinterlegtePraemieNichtVorhanden()
        {
            // A Praemie is checked only when pers_praemie has non-whitespace text; for example, "
            // " counts as not set.
            return _PraemienHinterlegt() && _PraeService != null &&
                !_PraeService.IstPraemieVorhanden(_ServerParameter, _Personal.Personaldaten.pers_praemie);
        }

        private bool _PraemienHinterlegt()
        {
            // A null Personaldaten counts as no Praemie stored.
            return _Personal.Personaldaten != null && !string.IsNullOrWhiteSpace(_Personal.Personaldaten.pers_praemie);
        }

        private void _PruefePersonal()
        {
            // Only a result that reports errors is merged.
            var persFehler = _PersPruefer.Pruefe(_Personal.Personaldaten);

            if (persFehler.HatFehler())
            {
                _Fehler.AddRange(persFehler);
            }
        }

        private void _PruefeAdressen()
        {
            if (_KeineAdressenVorhanden())
            {
                // This is also raised when every address is Geloescht, and the remaining address
                // checks are then skipped.
                _Fehler.Add(_ErstelleFehler("Personal_hat_keine_Adresse"));
                return;
            }

            var aktiveAdressen = _Personal.Adressen.Where(ad => ad.Status != ElementStatus.Geloescht).ToList();
            // Requires adre_name1 on every active address; at most one error is added.
            if (aktiveAdressen.Any(adresse => string.IsNullOrEmpty(adresse.adre_name1)))
            {
                _Fehler.Add(_ErstelleFehler("Name_ist_in_Adresse_nicht_gefuellt"));
            }

            //nach ansartschluessel sortiert
            foreach (var adresse in aktiveAdressen.OrderBy(x => x.adre_ansart))
            {
                adresse.SetzeNotNullFelderAufLeerstringWennSieNullSind();
                // Example: ansart values 1, 2, 2 give two DoppelteAnsArt errors for ansart 2, one
                // per address, listed together because of the sort.
                _PruefeAufDoppeltVorhandenAnschriftenArt(adresse, aktiveAdressen);
                _Fehler.AddRange(_AdrePruefer.Pruefe(adresse, string.Empty));
            }
        }

        private bool _KeineAdressenVorhanden()
        {
            return _Personal.Adressen == null || !_Personal.Adressen.Any(ad => ad.Status != ElementStatus.Geloescht);
        }

        private void _PruefeSprache()
        {
            if (!_IstSpracheVorhanden())
            {
                _Fehler.Add(_ErstelleFehler("Keine_Sprache_zugeordnet"));
            }
        }

        private void _PruefeAufDoppeltVorhandenAnschriftenArt(Adre suchAdresse, IEnumerable<Adre> adressListe)
        {
            // The count includes suchAdresse, so a value above 1 means at least one other active
            // address shares its ansart.
            if (adressListe.Count(ad => ad.adre_ansart == suchAdresse.adre_ansart) > 1)
            {
                _Fehler.Add(new Fehler { Anzeigetext = string.Format(_ResourcenManager["DoppelteAnsArt"], suchAdresse.adre_ansart), Fehlermeldung = string.Format(_ResourcenManagerDe["DoppelteAnsArt"], suchAdresse.adre_ansart) });
            }
        }

        private bool _IstSpracheVorhanden()
        {
            // A null service counts as found; otherwise pers_spr is looked up.
            return _SpraService == null || _SpraService.IstSpracheVorhanden(
                _ServerParameter,
                _Personal.Personaldaten.pers_spr);
        }
        private Fehler _ErstelleFehler(string resourceKey, string fehlerText = "")
        {
            // Fehlermeldung falls back to the German text for the key unless fehlerText has
            // non-whitespace content; every call in this class passes only the key.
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
