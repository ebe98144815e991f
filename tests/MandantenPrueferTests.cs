/*
 * Runs the tenant checker with a fresh stub per checker, serving all four lookup services and
 * seeded with EUR, DE and DE. A valid tenant has matching master data and one address named
 * "Zentrale" with type 1. Each test breaks one part and compares the ordered error messages. The
 * tenant checker takes its checks first and its services last, the reverse of the supplier
 * checker.
 */
using System.Collections.ObjectModel;
using GlobaleDefinitionen.Stubs;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class MandantenPrueferTests
    {
        private static readonly ServerParameter _Parameter = new ServerParameter { Sprache = "DE" };

        private static MandantenPruefer _Pruefer(IPruefung mansPruefer = null)
        {
            var dienste = new ServerDienste();
            dienste.Waehrungen.Add("EUR");
            dienste.Laender.Add("DE");
            dienste.Sprachen.Add("DE");
            // The master data check is injectable, the second check is a silent recorder, and the
            // bank check is real, so bank duplicates give real messages.
            return new MandantenPruefer(mansPruefer ?? new MeldendePruefung(), new MeldendePruefung(), new BankPruefer(), dienste, dienste, dienste, dienste);
        }

        private static Mandanten _Mandant()
        {
            return new Mandanten
            {
                MandantenStammdaten = new Mans { mans_hauswaer = "EUR", mans_land = "DE", mans_spr = "DE" },
                Adressen = { new Adre { adre_name1 = "Zentrale", adre_ansart = 1 } }
            };
        }

        [Fact]
        public void MandantOhneAdresse()
        {
            var mandant = _Mandant();
            mandant.Adressen.Clear();
            Assert.Equal(new[] { "Der Mandant hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, mandant).Fehlermeldungen);

            // A deleted address does not count, so the message stays the same as for an empty
            // list.
            mandant.Adressen.Add(new Adre { adre_name1 = "Zentrale", Status = ElementStatus.Geloescht });
            Assert.Equal(new[] { "Der Mandant hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, mandant).Fehlermeldungen);
        }

        [Fact]
        public void UnbekannteHauswaehrungLandUndSprache()
        {
            var mandant = _Mandant();
            mandant.MandantenStammdaten = new Mans { mans_hauswaer = "USD", mans_land = "XX", mans_spr = "XX" };

            var fehler = _Pruefer().Pruefe(_Parameter, mandant);

            // The currency message names the house currency. Its order of currency, country,
            // language is the same as for suppliers.
            Assert.Equal(new[] { "Es ist keine gültige Hauswährung zugeordnet.", "Es ist kein gültiges Land zugeordnet.", "Es ist keine gültige Sprache zugeordnet." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void FehlerDerStammdatenpruefungWerdenUebernommen()
        {
            var mandant = _Mandant();
            var mansPruefer = new MeldendePruefung("Mans");

            // The master data check's message is taken over unchanged, and the check received the
            // master data object exactly once.
            Assert.Equal(new[] { "Mans" }, _Pruefer(mansPruefer).Pruefe(_Parameter, mandant).Fehlermeldungen);
            Assert.Same(mandant.MandantenStammdaten, Assert.Single(mansPruefer.Elemente));
        }

        [Fact]
        public void AdressenBrauchenName1UndEindeutigeAnschriftsart()
        {
            var mandant = _Mandant();
            mandant.Adressen.Add(new Adre { adre_firma = "Firma", adre_ansart = 1 });

            var fehler = _Pruefer().Pruefe(_Parameter, mandant);

            // The added address has a company but no name1 and is still reported, so for tenants a
            // company does not replace the name. The shared type 1 is reported once per address.
            Assert.Equal(new[] { "Der Mandantenname ist nicht gefüllt.", "Die Anschriftsart 1 ist mehrfach vorhanden.", "Die Anschriftsart 1 ist mehrfach vorhanden." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void DoppelteBankenGebenEineDeutscheMeldung()
        {
            var mandant = _Mandant();
            mandant.Banken = new ObservableCollection<Bank> { new Bank { bank_bank = 2 }, new Bank { bank_bank = 2 } };

            // The real bank check reports a duplicated number once, not once per bank.
            Assert.Equal(new[] { "Die Banknummer 2 ist mehrfach vorhanden." }, _Pruefer().Pruefe(_Parameter, mandant).Fehlermeldungen);
        }
    }
}
