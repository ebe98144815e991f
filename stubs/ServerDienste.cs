// Stand-in for the application server's lookup services (currency, country, language, branch,
// supplier, user, bonus and tenant), which the real server answers from its database. This one
// answers from in-memory lists that its caller fills.
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Stubs
{
    /// <summary>
    /// Die Nachschlagedienste des Applikationsservers ueber Listen im Speicher.
    /// </summary>
    public class ServerDienste : IWaerService, ILandService, ISpraService, IFiliService, ILiefService, IBenuService, IPraeService, IMansService
    {
        public List<string> Waehrungen { get; } = new List<string>();

        public List<string> Laender { get; } = new List<string>();

        public List<string> Sprachen { get; } = new List<string>();

        public List<string> Praemien { get; } = new List<string>();

        public List<int> BenutzerIds { get; } = new List<int>();

        public List<Fili> Filialen { get; } = new List<Fili>();

        public List<Lief> Lieferanten { get; } = new List<Lief>();

        public bool IstWaehrungVorhanden(ServerParameter parameter, string waehrung)
        {
            return Waehrungen.Contains(waehrung);
        }

        public bool IstLandVorhanden(ServerParameter parameter, string land)
        {
            return Laender.Contains(land);
        }

        public bool IstSpracheVorhanden(ServerParameter parameter, string sprache)
        {
            return Sprachen.Contains(sprache);
        }

        /// <summary>
        /// Vergeben ist die GLN, wenn eine andere Filiale (ein anderer Schluessel) sie hat.
        /// </summary>
        bool IFiliService.IstGlnVorhanden(ServerParameter parameter, string gln, int keyFili)
        {
            return Filialen.Any(f => f.fili_ilnummer == gln && f.fili_key_fili != keyFili);
        }

        public bool WirdDieFilialNummerBereitsVerwendet(ServerParameter parameter, decimal fili, int keyFili)
        {
            return Filialen.Any(f => f.fili_fili == fili && f.fili_key_fili != keyFili);
        }

        public bool IstFiliVorhanden(ServerParameter parameter, int keyFili)
        {
            return Filialen.Any(f => f.fili_key_fili == keyFili);
        }

        bool ILiefService.IstGlnVorhanden(ServerParameter parameter, string gln, int keyLief)
        {
            return Lieferanten.Any(l => l.lief_ilnummer == gln && l.lief_key_lief != keyLief);
        }

        public bool IstBenutzerVorhanden(ServerParameter parameter, int userId)
        {
            return BenutzerIds.Contains(userId);
        }

        public bool IstPraemieVorhanden(ServerParameter parameter, string praemie)
        {
            return Praemien.Contains(praemie);
        }
    }
}
