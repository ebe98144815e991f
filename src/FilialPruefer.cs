/*
 * Validates a branch (Filiale) before it is saved, gathering every problem into one FehlerObjekt
 * instead of stopping at the first. Pruefe stores the call's parameter, the branch and a fresh
 * error list in fields. It then runs, in order, the service lookups (GLN and branch number
 * uniqueness, currency, country, language), the licence check for new branches, and the injected
 * branch-data, address and bank validators. Display texts come from a resource manager for
 * ServerParameter.Sprache. Because the per-call state lives in fields, one instance must not run
 * two checks at the same time.
 */
using System.Collections.Generic;
using System.Linq;
using ElvoNex.Resourcen;
using GlobaleDefinitionen;

namespace GlobaleDefinitionen
{
    public class FilialPruefer : IFilialPruefer
    {
        private readonly IWaerService _WaerService;
        private readonly ILandService _LandService;
        private readonly ISpraService _SpraService;
        private readonly IFiliService _FiliService;
        private readonly IPruefung _FiliPruefer;
        private readonly IPruefung _AdrePruefer;
        private readonly IBankPruefer _BankPruefer;
        private readonly ILicensingProvider _LicensingProvider;

        private ServerParameter _ServerParameter;
        private Filiale _Filiale;
        private FehlerObjekt _Fehler;
        private WinWaResourcenManager _ResourcenManager;

        /// <summary>
        /// Services may be passed as null; the lookups built on them then report no error.
        /// </summary>
        public FilialPruefer(IPruefung filiPruefer, IPruefung adrePruefer, IBankPruefer bankPruefer, ILicensingProvider licensingProvider, IWaerService waerService, ILandService landService, ISpraService spraService, IFiliService filiService)
        {
            this._FiliPruefer = filiPruefer;
            this._AdrePruefer = adrePruefer;
            this._BankPruefer = bankPruefer;
            this._WaerService = waerService;
            this._LandService = landService;
            this._SpraService = spraService;
            this._FiliService = filiService;
            this._LicensingProvider = licensingProvider;
        }

        public FehlerObjekt Pruefe(ServerParameter parameter, Filiale filiale)
        {
            // A null branch yields an empty result without touching the fields or the resource
            // manager.
            if (filiale == null)
            {
                return new FehlerObjekt();
            }
            this._Initialisiere(parameter, filiale);
            return this._Pruefe();
        }

        private void _Initialisiere(ServerParameter parameter, Filiale filiale)
        {
            this._ServerParameter = parameter;
            this._Filiale = filiale;
            this._Fehler = new FehlerObjekt();
            this._ResourcenManager = WinWaResourcenManager.ErstelleResourcenManager(this._ServerParameter.Sprache);
        }

        private FehlerObjekt _Pruefe()
        {
            this._FuehreBackEndPruefungenDurch();
            this._PruefeLizenzen();
            this._PruefeFiliale();
            this._PruefeAdressen();
            this._PruefeBanken();
            return this._Fehler;
        }

        private void _PruefeLizenzen()
        {
            // Only branches with status Neu need a licence; existing ones pass without asking the
            // provider.
            if (this._Filiale.Status == ElementStatus.Neu && !_LicensingProvider.IstFilialNeuanlageLizenziert(_ServerParameter))
            {
                this._ErstelleFehler("Lizenzierungsfehler");
            }
        }

        private void _PruefeFiliale()
        {
            this._Fehler.AddRange(this._FiliPruefer.Pruefe(this._Filiale.Filialdaten, string.Empty));
        }

        private void _PruefeAdressen()
        {
            // Counts only addresses not marked Loeschen, so a branch whose addresses are all being
            // deleted is reported as having none.
            if (this._KeineAdressenVorhanden())
            {
                this._Fehler.Add(this._ResourcenManager["Filiale_hat_keine_Adresse"], this._ResourcenManager["Filiale_hat_keine_Adresse"]);
            }

            // Deleted addresses are left out of every later step, both the name check and the
            // per-address checks.
            var adressen = this._Filiale.Adressen.Where(ad => ad.Status != ElementStatus.Loeschen)
                .ToList();

            // One message covers all addresses with an empty adre_name1, however many there are.
            if (adressen.Any(adresse => string.IsNullOrEmpty(adresse.adre_name1)))
            {
                this._Fehler.Add(this._ResourcenManager["Filialname_ist_nicht_gefuellt"], this._ResourcenManager["Filialname_ist_nicht_gefuellt"]);
            }

            // Sorting by adre_ansart fixes the order in which per-address errors appear.
            foreach (var adresse in adressen.OrderBy(x => x.adre_ansart))
            {
                adresse.SetzeNotNullFelderAufLeerstringWennSieNullSind();
                // Each address is compared with the whole list, so a duplicated type is reported
                // once per address holding it: two addresses with adre_ansart 1 give the
                // DoppelteAnsArt message twice.
                this._PruefeAufDoppeltVorhandenAnschriftenArt(adresse, adressen);
                this._Fehler.AddRange(this._AdrePruefer.Pruefe(adresse, string.Empty));
            }
        }

        private bool _KeineAdressenVorhanden()
        {
            return this._Filiale.Adressen == null || !this._Filiale.Adressen.Any(ad => ad.Status != ElementStatus.Loeschen);
        }

        private void _PruefeAufDoppeltVorhandenAnschriftenArt(Adre suchAdresse, IEnumerable<Adre> adressListe)
        {
            if (adressListe.Count(ad => ad.adre_ansart == suchAdresse.adre_ansart) > 1)
            {
                this._Fehler.Add(string.Format(this._ResourcenManager["DoppelteAnsArt"], suchAdresse.adre_ansart), string.Format(this._ResourcenManager["DoppelteAnsArt"], suchAdresse.adre_ansart));
            }
        }

        private void _PruefeBanken()
        {
            // Banks are optional; no banks means no bank errors, unlike addresses.
            if (this._KeineBankverbindungenVorhanden())
            {
                return;
            }
            FehlerObjekt bankenFehler = new FehlerObjekt();
            // Every bank is checked against the complete Banken list, including itself, so each
            // member of a duplicate pair reports the same number.
            foreach (Bank bank in this._Filiale.Banken.OrderBy(x => x.bank_bank))
            {
                bankenFehler.AddRange(this._BankPruefer.Pruefe(this._ServerParameter, bank, this._Filiale.Banken));
            }
            // Without errors the bank results are discarded before any deduplication.
            if (!bankenFehler.HatFehler())
            {
                return;
            }
            // Distinct uses the default equality of the message entries, which lets the repeated
            // duplicate-number messages from the banks of one pair collapse when their entries
            // compare equal.
            bankenFehler.Fehlermeldungen = bankenFehler.Fehlermeldungen.Distinct().ToList();
            this._Fehler.AddRange(bankenFehler);
        }

        private bool _KeineBankverbindungenVorhanden()
        {
            return this._Filiale.Banken == null || !this._Filiale.Banken.Any();
        }

        private void _FuehreBackEndPruefungenDurch()
        {
            // The lookup checks run first, so their messages lead the result.
            this._PruefeGln();
            this._PruefeFilialNummerAufEindeutigkeit();
            this._PruefeWaehrung();
            this._PruefeLand();
            this._PruefeSprache();
        }

        private void _PruefeGln()
        {
            if (this._IstFilialGlnVorhanden())
            {
                this._Fehler.Add(this._ResourcenManager["Filial_Gln_ist_schon_vorhanden"], this._ResourcenManager["Filial_Gln_ist_schon_vorhanden"]);
            }
        }

        private bool _IstFilialGlnVorhanden()
        {
            // Returns false when no FiliService is injected, so the GLN check is skipped rather
            // than failed.
            return this._FiliService != null && this._FiliService.IstGlnVorhanden(this._ServerParameter, this._Filiale.Filialdaten.fili_ilnummer, this._Filiale.Filialdaten.fili_key_fili);
        }

        private void _PruefeFilialNummerAufEindeutigkeit()
        {
            if (this._WirdDieFilialNummerBereitsVerwendet())
            {
                this._Fehler.Add(this._ResourcenManager["Filial_Nummer_bereits_verwendet"], this._ResourcenManager["Filial_Nummer_bereits_verwendet"]);
            }
        }

        private bool _WirdDieFilialNummerBereitsVerwendet()
        {
            // Like the GLN lookup, a missing FiliService means the number is treated as unused.
            return this._FiliService != null && this._FiliService.WirdDieFilialNummerBereitsVerwendet(this._ServerParameter, this._Filiale.Filialdaten.fili_fili, this._Filiale.Filialdaten.fili_key_fili);
        }

        #region _PruefeWaehrung

        private void _PruefeWaehrung()
        {
            if (!this._IstWaehrungVorhanden())
            {
                this._Fehler.Add(this._ResourcenManager["Keine_Waehrung_zugeordnet"], this._ResourcenManager["Keine_Waehrung_zugeordnet"]);
            }
        }

        private bool _IstWaehrungVorhanden()
        {
            // The opposite default to the uniqueness lookups: with no WaerService the currency is
            // treated as present, so either way a missing service produces no error.
            return this._WaerService == null || this._WaerService.IstWaehrungVorhanden(this._ServerParameter, this._Filiale.Filialdaten.fili_leitwaer);
        }
        #endregion _PruefeWaehrung

        private void _PruefeLand()
        {
            if (!this._IstLandVorhanden())
            {
                this._Fehler.Add(this._ResourcenManager["Kein_Land_zugeordnet"], this._ResourcenManager["Kein_Land_zugeordnet"]);
            }
        }

        private bool _IstLandVorhanden()
        {
            // A null LandService counts as country present.
            return this._LandService == null || this._LandService.IstLandVorhanden(this._ServerParameter, this._Filiale.Filialdaten.fili_land);
        }

        private void _PruefeSprache()
        {
            if (!this._IstSpracheVorhanden())
            {
                this._Fehler.Add(this._ResourcenManager["Keine_Sprache_zugeordnet"], this._ResourcenManager["Keine_Sprache_zugeordnet"]);
            }
        }

        private bool _IstSpracheVorhanden()
        {
            // A null SpraService counts as language present.
            return this._SpraService == null || this._SpraService.IstSpracheVorhanden(this._ServerParameter, this._Filiale.Filialdaten.fili_spr);
        }

        private void _ErstelleFehler(string resourceKey)
        {
            // Uses the static resource table rather than the language-specific manager, and the
            // same text fills both fields.
            var fehlertext = StaticsResourcen.Resourcen[resourceKey];
            this._Fehler.Add(new Fehler
            {
                Anzeigetext = fehlertext,
                Fehlermeldung = fehlertext
            });
        }
    }
}
