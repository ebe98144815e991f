/*
 * Runs the supplier checker against one stub that serves as every lookup service, seeded with
 * currency EUR, country DE, language DE and a stored supplier with key 1 and GLN 111. Each test
 * builds a valid supplier (key 2, GLN 222, one address with company and address type 1), breaks
 * one part, and compares the exact ordered list of error messages. Recording checks stand in for
 * the field checks. Tests can make them return a message and can inspect which objects they
 * received.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GlobaleDefinitionen.Stubs;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class LieferantPrueferTests
    {
        /// <summary>
        /// Only the language is set, and these parameters are shared by every test without being
        /// changed.
        /// </summary>
        private static readonly ServerParameter _Parameter = new ServerParameter { Sprache = "DE" };

        /// <summary>
        /// xUnit creates a new instance per test, so each test gets fresh stub lists seeded by the
        /// constructor.
        /// </summary>
        private readonly ServerDienste _Dienste = new ServerDienste();

        public LieferantPrueferTests()
        {
            _Dienste.Waehrungen.Add("EUR");
            _Dienste.Laender.Add("DE");
            _Dienste.Sprachen.Add("DE");
            _Dienste.Lieferanten.Add(new Lief { lief_key_lief = 1, lief_ilnummer = "111" });
        }

        /// <summary>
        /// The same stub fills all four service slots. The bank check is the real one, so duplicate
        /// bank numbers yield real messages, while the other checks default to silent recorders.
        /// </summary>
        private LieferantPruefer _Pruefer(IPruefung liefPruefer = null, IPruefung rabfPruefer = null)
        {
            return new LieferantPruefer(_Dienste, _Dienste, _Dienste, _Dienste, liefPruefer ?? new MeldendePruefung(), new MeldendePruefung(), new BankPruefer(), rabfPruefer ?? new MeldendePruefung());
        }

        /// <summary>
        /// With no addresses given, one address with company "Handel" and type 1 is used, so the
        /// default supplier passes every check.
        /// </summary>
        private static Lieferant _Lieferant(params Adre[] adressen)
        {
            return new Lieferant
            {
                Lieferantendaten = new Lief { lief_key_lief = 2, lief_ilnummer = "222", lief_waer = "EUR", lief_land = "DE", lief_spr = "DE" },
                Adressen = new ObservableCollection<Adre>(adressen.Any() ? adressen : new[] { new Adre { adre_firma = "Handel", adre_ansart = 1 } })
            };
        }

        [Fact]
        public void GlnEinesAnderenLieferantenIstVergeben()
        {
            var lieferant = _Lieferant();
            // GLN 111 belongs to the stored supplier with key 1, so supplier key 2 reusing it is
            // reported. Once the key is set to 1, the match is the supplier itself and no error is
            // expected.
            lieferant.Lieferantendaten.lief_ilnummer = "111";
            Assert.Equal(new[] { "Die GLN des Lieferanten ist schon vorhanden." }, _Pruefer().Pruefe(_Parameter, lieferant).Fehlermeldungen);

            lieferant.Lieferantendaten.lief_key_lief = 1;
            Assert.False(_Pruefer().Pruefe(_Parameter, lieferant).HatFehler());
        }

        [Fact]
        public void UnbekannteWaehrungLandUndSprache()
        {
            var lieferant = _Lieferant();
            lieferant.Lieferantendaten.lief_waer = "USD";
            lieferant.Lieferantendaten.lief_land = "XX";
            lieferant.Lieferantendaten.lief_spr = "XX";

            var fehler = _Pruefer().Pruefe(_Parameter, lieferant);

            // The messages are expected in the order currency, country, language.
            Assert.Equal(new[] { "Es ist keine gültige Währung zugeordnet.", "Es ist kein gültiges Land zugeordnet.", "Es ist keine gültige Sprache zugeordnet." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void LieferantOhneAdresse()
        {
            var lieferant = _Lieferant();
            // A null list and a list holding only deleted addresses are both expected to give the
            // same missing-address message.
            lieferant.Adressen = null;
            Assert.Equal(new[] { "Der Lieferant hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, lieferant).Fehlermeldungen);

            lieferant.Adressen = new ObservableCollection<Adre> { new Adre { adre_name1 = "Handel", Status = ElementStatus.Geloescht } };
            Assert.Equal(new[] { "Der Lieferant hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, lieferant).Fehlermeldungen);
        }

        [Fact]
        public void AdresseBrauchtName1OderFirma()
        {
            // Two addresses lack both name and company, yet the message is expected only once.
            var lieferant = _Lieferant(new Adre { adre_name1 = "Meier", adre_ansart = 1 }, new Adre { adre_ansart = 2 }, new Adre { adre_ansart = 3 });

            Assert.Equal(new[] { "Name und Firmenname sind nicht gefüllt." }, _Pruefer().Pruefe(_Parameter, lieferant).Fehlermeldungen);
        }

        [Fact]
        public void DoppelteAnschriftsartOhneGeloeschteAdressen()
        {
            var lieferant = _Lieferant(new Adre { adre_firma = "A", adre_ansart = 1 }, new Adre { adre_firma = "B", adre_ansart = 1 });
            // Two live addresses with type 1 give the message once per address. After one is
            // marked deleted, it no longer counts and no error remains.
            Assert.Equal(new[] { "Die Anschriftsart 1 ist mehrfach vorhanden.", "Die Anschriftsart 1 ist mehrfach vorhanden." }, _Pruefer().Pruefe(_Parameter, lieferant).Fehlermeldungen);

            lieferant.Adressen[0].Status = ElementStatus.Geloescht;
            Assert.False(_Pruefer().Pruefe(_Parameter, lieferant).HatFehler());
        }

        [Fact]
        public void FehlerDerLieferantenpruefungUndDoppelteBanken()
        {
            var lieferant = _Lieferant();
            lieferant.Banken = new ObservableCollection<Bank> { new Bank { bank_bank = 9 }, new Bank { bank_bank = 9 } };
            var liefPruefer = new MeldendePruefung("Lief");

            var fehler = _Pruefer(liefPruefer).Pruefe(_Parameter, lieferant);

            // The supplier check's message comes before the bank duplicate message, and the
            // recorder shows it received the supplier data object exactly once.
            Assert.Equal(new[] { "Lief", "Die Banknummer 9 ist mehrfach vorhanden." }, fehler.Fehlermeldungen);
            Assert.Same(lieferant.Lieferantendaten, liefPruefer.Elemente.Single());
        }

        [Fact]
        public void JederRabattWirdGeprueft()
        {
            var lieferant = _Lieferant();
            lieferant.Rabatte = new ObservableCollection<Rabf> { new Rabf(), new Rabf() };
            var rabfPruefer = new MeldendePruefung("Rabatt");

            var fehler = _Pruefer(rabfPruefer: rabfPruefer).Pruefe(_Parameter, lieferant);

            Assert.Equal(new[] { "Rabatt", "Rabatt" }, fehler.Fehlermeldungen);
            // Every discount is passed to the discount check in list order, giving one message per
            // discount.
            Assert.Equal(lieferant.Rabatte, rabfPruefer.Elemente.Cast<Rabf>());
        }

        [Fact]
        public void KeinLieferantGibtEinLeeresErgebnis()
        {
            // A null supplier is expected to give an error object with no errors rather than
            // throw.
            Assert.False(_Pruefer().Pruefe(_Parameter, null).HatFehler());
        }
    }
}
