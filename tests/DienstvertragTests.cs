/*
 * Checks the operation names of each service contract through ContractDescription.GetContract,
 * which gathers an interface's operations, including those of interfaces it inherits. Each entry
 * pairs a contract type with the exact names it must expose.
 */
using System;
using System.Linq;
using System.ServiceModel.Description;
using ElvoNex.GlobaleDefinitionen;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class DienstvertragTests
    {
        /// <summary>
        /// These are operation names that several contracts expose besides their own, and they are
        /// joined onto those contracts' own names.
        /// </summary>
        private static readonly string[] _Standard = { "HoleStandardwerte", "Lade", "IstNummerVorhanden" };

        [Fact]
        public void JederDienstvertragHatSeineUndDieGeerbtenOperationen()
        {
            var vertraege = new (Type Typ, string[] Operationen)[]
            {
                (typeof(IDeanService), new[] { "HoleFilialenUndMandanten", "HoleDruckAnschriften" }),
                (typeof(IFilialeService), new[] { "HoleFilialeFuer", "ErmittleFilialVorkommen", "WurdenBondatenGeaendert", "HoleStandardwerte" }),
                (typeof(IKassenoptionenService), new[] { "HoleKassenoptionenFuer", "SpeichereBonGrafiken", "KopiereEinstellungen", "LoescheAlleEinstellungen", "LoescheBonGrafiken", "ErstelleVorschauFuerBonkopf", "ErstelleVorschauFuerBonfuss", "ErstelleVorschauFuerBonkopfLogo", "ErstelleVorschauFuerBonfussLogo", "PruefeDruckoptionen", "MarkiereEinstellungenFuerExport" }),
                (typeof(ILieferantService), _Standard.Concat(new[] { "HoleLieferantenFuer", "WirdDerLieferatenBenutzt" }).ToArray()),
                (typeof(ILieferantenAuswahlService), new[] { "HoleLieferantenFuer", "LieferantAnlegen" }),
                (typeof(IMandantenService), _Standard.Concat(new[] { "HoleMandanten", "WurdenBondatenGeaendert" }).ToArray()),
                (typeof(INummerErmittlerService), new[] { "IstNummerVorhanden" }),
                (typeof(IPersonalService), _Standard.Concat(new[] { "HolePersonalFuer" }).ToArray()),
                (typeof(IRabattKalkulationPositionService), new[] { "HoleRabattKalkulationPositionen", "SpeichereRabattKalkulationPositionen" }),
                (typeof(IStBenutzerService), _Standard.Concat(new[] { "HoleBenutzerFuer" }).ToArray()),
                (typeof(IStService<Personal>), new[] { "Lade" }),
                (typeof(IStandartwerteService), new[] { "HoleStandardwerte" }),
                (typeof(ITbstService), new[] { "WirdDerTextbausteinVerwendet" }),
                (typeof(IExportKundenService), new[] { "Exportiere", "ExportiereDatenFuer" })
            };

            foreach (var (typ, operationen) in vertraege)
            {
                var vertrag = ContractDescription.GetContract(typ);
                // Both sides are sorted, so declaration order does not matter. Comparing whole
                // sequences checks names and counts, so an extra, missing or differently spelt
                // operation fails the test.
                Assert.Equal(operationen.OrderBy(o => o), vertrag.Operations.Select(o => o.Name).OrderBy(o => o));
            }
        }
    }
}
