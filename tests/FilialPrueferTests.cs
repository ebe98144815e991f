/*
 * Tests the branch checker, which combines field checks for branch data and addresses, the bank
 * checker, a license service and lookups for currencies, countries, languages and existing
 * branches. The constructor fills one stub with EUR, DE and an existing branch with key 1, number
 * 10 and location number 111, and that stub fills all four service slots. Each test starts from a
 * saved branch with key 2 and changes one value to trigger one rule.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GlobaleDefinitionen.Stubs;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class FilialPrueferTests
    {
        private static readonly ServerParameter _Parameter = new ServerParameter { Sprache = "DE" };

        /// <summary>
        /// xUnit creates the class anew for each test, so each test gets its own stub contents.
        /// </summary>
        private readonly ServerDienste _Dienste = new ServerDienste();

        public FilialPrueferTests()
        {
            _Dienste.Waehrungen.Add("EUR");
            _Dienste.Laender.Add("DE");
            _Dienste.Sprachen.Add("DE");
            _Dienste.Filialen.Add(new Fili { fili_key_fili = 1, fili_fili = 10, fili_ilnummer = "111" });
        }

        private FilialPruefer _Pruefer(IPruefung filiPruefer = null, IPruefung adrePruefer = null)
        {
            // The tests that expect no errors show that the field-check stubs built without a
            // message text report nothing.
            return new FilialPruefer(filiPruefer ?? new MeldendePruefung(), adrePruefer ?? new MeldendePruefung(), new BankPruefer(), new LizenzDienst(), _Dienste, _Dienste, _Dienste, _Dienste);
        }

        private static Filiale _Filiale(params Adre[] adressen)
        {
            var filiale = new Filiale
            {
                Filialdaten = new Fili { fili_key_fili = 2, fili_fili = 20, fili_ilnummer = "222", fili_leitwaer = "EUR", fili_land = "DE", fili_spr = "DE" },
                Adressen = new ObservableCollection<Adre>(adressen.Any() ? adressen : new[] { new Adre { adre_name1 = "Markt", adre_ansart = 1 } })
            };
            // Saved status matters because a branch marked new without a license fails, as the
            // license test below shows.
            filiale.SetzeElementStatusAuf(ElementStatus.Gespeichert);
            return filiale;
        }

        [Fact]
        public void UnbekannteWaehrungGibtEinenFehler()
        {
            var filiale = _Filiale();
            filiale.Filialdaten.fili_leitwaer = "USD";

            var fehler = _Pruefer().Pruefe(_Parameter, filiale);

            Assert.Equal(new[] { "Es ist keine gültige Währung zugeordnet." }, fehler.Anzeigetexte);
        }

        [Fact]
        public void GlnUndNummerEinerAnderenFilialeSindVergebenDieEigenenNicht()
        {
            var filiale = _Filiale();
            filiale.Filialdaten.fili_ilnummer = "111";
            filiale.Filialdaten.fili_fili = 10;
            // Both values belong to the stored branch with key 1, so the branch with key 2
            // collides on both, and the location-number message comes first.
            Assert.Equal(new[] { "Die GLN der Filiale ist schon vorhanden.", "Die Filialnummer wird bereits verwendet." }, _Pruefer().Pruefe(_Parameter, filiale).Fehlermeldungen);

            // With key 1 the matches are the branch itself and no longer count.
            filiale.Filialdaten.fili_key_fili = 1;
            Assert.False(_Pruefer().Pruefe(_Parameter, filiale).HatFehler());
        }

        [Fact]
        public void UnbekanntesLandUndUnbekannteSpracheGebenJeEinenFehler()
        {
            var filiale = _Filiale();
            filiale.Filialdaten.fili_land = "XX";
            filiale.Filialdaten.fili_spr = "XX";

            var fehler = _Pruefer().Pruefe(_Parameter, filiale);

            Assert.Equal(new[] { "Es ist kein gültiges Land zugeordnet.", "Es ist keine gültige Sprache zugeordnet." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void FehlendeDiensteZaehlenAlsVorhanden()
        {
            var filiale = _Filiale();
            filiale.Filialdaten.fili_leitwaer = "USD";
            filiale.Filialdaten.fili_ilnummer = "111";
            // With all lookup services null the unknown currency and the taken location number go
            // unreported, so a missing service counts as the value being present.
            var pruefer = new FilialPruefer(new MeldendePruefung(), new MeldendePruefung(), new BankPruefer(), new LizenzDienst(), null, null, null, null);

            Assert.False(pruefer.Pruefe(_Parameter, filiale).HatFehler());
        }

        [Fact]
        public void NeueFilialeOhneLizenzGibtLizenzierungsfehler()
        {
            var filiale = _Filiale();
            filiale.Status = ElementStatus.Neu;

            var fehler = _Pruefer().Pruefe(_Parameter, filiale);

            Assert.Equal(new[] { "Für diese Neuanlage ist keine Lizenz vorhanden." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void FehlerDerFeldpruefungenWerdenUebernommen()
        {
            var filiale = _Filiale();
            var filiPruefer = new MeldendePruefung("Fili");

            var fehler = _Pruefer(filiPruefer, new MeldendePruefung("Adre")).Pruefe(_Parameter, filiale);

            Assert.Equal(new[] { "Fili", "Adre" }, fehler.Fehlermeldungen);
            Assert.Same(filiale.Filialdaten, filiPruefer.Elemente.Single());
        }

        [Fact]
        public void FilialeOhneAdresse()
        {
            var filiale = _Filiale();
            filiale.Adressen.Clear();
            Assert.Equal(new[] { "Die Filiale hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, filiale).Fehlermeldungen);

            filiale.Adressen.Add(new Adre { adre_name1 = "Markt", Status = ElementStatus.Loeschen });
            // An address marked for deletion does not count as an address.
            Assert.Equal(new[] { "Die Filiale hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, filiale).Fehlermeldungen);
        }

        [Fact]
        public void AdressenOhneName1GebenEinenFehlerUndNullTexteWerdenLeer()
        {
            var adresse = new Adre { adre_ansart = 1 };
            // Both addresses lack name1, yet a single message is expected.
            var filiale = _Filiale(adresse, new Adre { adre_ansart = 2 });

            var fehler = _Pruefer().Pruefe(_Parameter, filiale);

            Assert.Equal(new[] { "Der Filialname ist nicht gefüllt." }, fehler.Fehlermeldungen);
            // The check writes empty strings into the address's null text fields.
            Assert.Equal(string.Empty, adresse.adre_name1);
            Assert.Equal(string.Empty, adresse.adre_firma);
        }

        [Fact]
        public void DoppelteAnschriftsartMeldetJedeAdresseAusserZuLoeschenden()
        {
            var filiale = _Filiale(new Adre { adre_name1 = "A", adre_ansart = 1 }, new Adre { adre_name1 = "B", adre_ansart = 1 });
            // Each of the two addresses with kind 1 is reported, so the message appears twice.
            Assert.Equal(2, _Pruefer().Pruefe(_Parameter, filiale).Fehlermeldungen.Count(m => m == "Die Anschriftsart 1 ist mehrfach vorhanden."));

            filiale.Adressen[1].Status = ElementStatus.Loeschen;
            // The address marked for deletion is skipped by both the duplicate check and the name
            // check.
            filiale.Adressen[1].adre_name1 = null;
            Assert.False(_Pruefer().Pruefe(_Parameter, filiale).HatFehler());
        }

        [Fact]
        public void DoppelteBankenGebenEineDeutscheMeldung()
        {
            var filiale = _Filiale();
            filiale.Banken = new ObservableCollection<Bank> { new Bank { bank_bank = 3 }, new Bank { bank_bank = 3 } };

            var fehler = _Pruefer().Pruefe(_Parameter, filiale);

            Assert.Equal(new[] { "Die Banknummer 3 ist mehrfach vorhanden." }, fehler.Fehlermeldungen);
            // One message but two display texts are expected, so the two lists need not stay the
            // same length.
            Assert.Equal(2, fehler.Anzeigetexte.Count);
        }

        [Fact]
        public void KeineFilialeGibtEinLeeresErgebnis()
        {
            // A null branch produces an empty result instead of an exception.
            Assert.False(_Pruefer().Pruefe(_Parameter, null).HatFehler());
        }
    }
}
