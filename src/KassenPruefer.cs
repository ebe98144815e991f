/*
 * Validates the cash registers (Kass) of a list together with the FTP settings they need,
 * collecting errors into a FehlerObjekt. Pruefe stores the list, the FTP settings and the server
 * parameter in fields. For a non-empty list it then runs, in order, the FTP settings check, the
 * licence check for new registers, the per-register checks and the per-branch uniqueness check.
 * All error texts come from StaticsResourcen, with the same text used as Anzeigetext and
 * Fehlermeldung. Per-call state lives in fields, so calls on one instance must not overlap.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GlobaleDefinitionen;

using ElvoNex.Resourcen;

namespace GlobaleDefinitionen
{
    public class KassenPruefer : IKassenPruefer
    {
        private readonly IPruefung _KassPruefung;
        private readonly ILicensingProvider _LicensingProvider;

        private string _FtpServer;
        private string _FtpLogin;
        private string _FtpPassword;
        private ObservableCollection<Kass> _Kassen;
        private FehlerObjekt _Fehler;

        private ServerParameter _ServerParameter;

        public KassenPruefer(IPruefung kassPruefung, ILicensingProvider licensingProvider)
        {
            this._KassPruefung = kassPruefung;
            this._LicensingProvider = licensingProvider;
        }

        public FehlerObjekt Pruefe(ServerParameter serverParameter, ObservableCollection<Kass> liste, string ftpServer, string ftpLogin, string ftpPassword)
        {
            this._Initialisiere(serverParameter, liste, ftpServer, ftpLogin, ftpPassword);
            this._PruefeKassen();
            return this._Fehler;
        }

        private void _PruefeLizenz()
        {
            // Stops at the first new register the provider refuses, so at most one licence error
            // is added and later registers are not asked about; inactive registers are included.
            foreach (var kass in _Kassen)
            {
                if (!_DarfKasseHinzugefuegtWerden(kass))
                {
                    return;
                }
            }
        }

        private bool _DarfKasseHinzugefuegtWerden(Kass kasse)
        {
            if (kasse.Status != ElementStatus.Neu)
            {
                return true;
            }

            if (!_LicensingProvider.IstKasseNeuanlageLizenziert(_ServerParameter))
            {
                this._ErstelleFehler("Lizenzierungsfehler");
                return false;
            }

            return true;
        }

        private void _PruefeKassen()
        {
            // A null or empty list returns the fresh, empty error object.
            if (this._Kassen == null || !this._Kassen.Any())
            {
                return;
            }

            this._PruefAufFtpKassen();

            this._PruefeLizenz();

            this._PruefeDieKassen();

            this._PruefeDieKassenAufEindeutigkeit();
        }

        private void _PruefeDieKassenAufEindeutigkeit()
        {
            // Only branches that have at least one active register are checked.
            var keyFilialen = this._Kassen.Where(this._IstKasseAktive).Select(x => x.kass_key_fili).Distinct();
            foreach (int keyFili in keyFilialen)
            {
                this._PruefeKasseAufEindeutigkeit(keyFili);
            }
        }

        private bool _IstKasseAktive(Kass kasse)
        {
            // kass_aktiv is nullable; null counts as inactive.
            return kasse.kass_aktiv != null && kasse.kass_aktiv.Value;
        }

        private void _PruefeKasseAufEindeutigkeit(int keyFili)
        {
            // Within a branch every register is compared, active or not; sorting by number puts
            // equal numbers next to each other.
            var kassen = this._Kassen.Where(y => y.kass_key_fili == keyFili).OrderBy(x => x.kass_kasse);
            // -1 marks "no previous number"; kass_kasse is passed as a byte below, so a real
            // number never equals it.
            int kasse = -1;
            foreach (Kass kass in kassen)
            {
                if (kasse == -1)
                {
                    kasse = kass.kass_kasse;
                    continue;
                }
                // Each repeat after the first is reported: numbers 1, 3, 3, 3 give two errors, for
                // the second and third 3.
                if (kasse == kass.kass_kasse)
                {
                    this._ErstelleFehler("KasseInFilialeSchonVorhanden", kass.kass_kasse, kass.fili_fili);
                }
                kasse = kass.kass_kasse;
            }
        }

        private void _PruefeDieKassen()
        {
            foreach (Kass kass in this._Kassen)
            {
                this._PruefeEineKasse(kass);
            }
        }

        private void _PruefeEineKasse(Kass kass)
        {
            if (!this._IstKasseAktive(kass))
            {
                return;
            }

            // Registers with kass_typ 2 must belong to branch key 0.
            if (kass.kass_typ == 2 && kass.kass_key_fili != 0)
            {
                this._ErstelleFehler("InfoTerminalNurFiliale0", kass.kass_kasse, kass.fili_fili);
            }

            _MdeKassePruefen(kass);

            // The injected check runs for every active register, after the type checks, and its
            // errors are added only when it reports any.
            var fehler = this._KassPruefung.Pruefe(kass);
            if (fehler.HatFehler())
            {
                this._Fehler.AddRange(fehler);
            }
        }

        private void _MdeKassePruefen(Kass kass)
        {
            // Type 255 needs interface 6 and branch key 0; the two conditions are checked
            // separately and can both fire.
            if (kass.kass_schnittstelle != 6 && kass.kass_typ == 255)
            {
                this._ErstelleFehler("MdeKasseOhneSchnittStelletyp6", kass.kass_kasse, kass.kass_key_fili);
            }
            if (kass.kass_typ == 255 && kass.kass_key_fili != 0)
            {
                this._ErstelleFehler("MdeKasseNurFiliale0", kass.kass_kasse, kass.fili_fili);
            }
        }

        private void _PruefAufFtpKassen()
        {
            var ftpkassen = string.Empty;
            // An active register counts as FTP when its kass_adresse has at least three characters
            // and they read "FTP" in any letter case.
            foreach (Kass kass in this._Kassen.Where(x => this._IstKasseAktive(x) && !string.IsNullOrWhiteSpace(x.kass_adresse) && x.kass_adresse.Length > 2 && x.kass_adresse.Substring(0, 3).ToUpper() == "FTP"))
            {
                if (!string.IsNullOrWhiteSpace(ftpkassen))
                {
                    ftpkassen += ", ";
                }
                // Builds a comma-separated branch/register list: registers 3 and 5 of branches 1
                // and 2 give "1/3, 2/5".
                ftpkassen += $"{kass.fili_fili}/{kass.kass_kasse}";
            }

            this._PruefeFtp(ftpkassen);
        }

        private void _PruefeFtp(string ftpkassen)
        {
            // No FTP registers means the FTP settings are not required.
            if (string.IsNullOrWhiteSpace(ftpkassen))
            {
                return;
            }
            var ausgabe = $"{StaticsResourcen.Resourcen["Filiale"]}/{StaticsResourcen.Resourcen["Kasse"]}: {ftpkassen}";
            // Each blank setting gets its own error, and all of them name the same register list.
            if (string.IsNullOrWhiteSpace(this._FtpServer))
            {
                this._ErstelleFehler("KeinFtpServerFuerKassen", ausgabe);
            }
            if (string.IsNullOrWhiteSpace(this._FtpLogin))
            {
                this._ErstelleFehler("KeinFtpUserFuerKassen", ausgabe);
            }
            if (string.IsNullOrWhiteSpace(this._FtpPassword))
            {
                this._ErstelleFehler("KeinFtpPwFuerKassen", ausgabe);
            }
        }

        private void _Initialisiere(ServerParameter serverParameter, ObservableCollection<Kass> liste, string ftpServer, string ftpLogin, string ftpPassword)
        {
            this._ServerParameter = serverParameter;
            this._Kassen = liste;
            this._Fehler = new FehlerObjekt();
            this._FtpLogin = ftpLogin;
            this._FtpPassword = ftpPassword;
            this._FtpServer = ftpServer;
        }

        /// <summary>
        /// The text is resource "Kasse", the register number, resource "inklein", resource
        /// "Filiale", the branch value, a colon and the keyed resource text.
        /// </summary>
        private void _ErstelleFehler(string resourceKey, byte kasse, decimal? fili)
        {
            var fehlertext = $"{StaticsResourcen.Resourcen["Kasse"]} {kasse} {StaticsResourcen.Resourcen["inklein"]} {StaticsResourcen.Resourcen["Filiale"]} {fili}: {StaticsResourcen.Resourcen[resourceKey]}";
            this._Fehler.Add(new Fehler
            {
                Anzeigetext = fehlertext,
                Fehlermeldung = fehlertext
            });
        }
        /// <summary>
        /// The keyed resource must be a format string whose {0} takes the register list.
        /// </summary>
        private void _ErstelleFehler(string resourceKey, string kassen)
        {
            var fehlertext = string.Format(StaticsResourcen.Resourcen[resourceKey], kassen);
            this._Fehler.Add(new Fehler
            {
                Anzeigetext = fehlertext,
                Fehlermeldung = fehlertext
            });
        }

        private void _ErstelleFehler(string resourceKey)
        {
            var fehlertext = StaticsResourcen.Resourcen[resourceKey];
            this._Fehler.Add(new Fehler
            {
                Anzeigetext = fehlertext,
                Fehlermeldung = fehlertext
            });
        }
    }
}
