/*
 * Runs the staff checker with one stub seeded with language DE, user id 1, bonus P1 and branch key
 * 1. The default staff record references exactly these and has one address named "Meier" with type
 * 1, so it passes. Tests change single references and compare the ordered messages. They also
 * cover null input, unset values, missing services and address rules, where, unlike for suppliers,
 * a company does not stand in for the name.
 */
using GlobaleDefinitionen.Stubs;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class PersonalPrueferTests
    {
        private static readonly ServerParameter _Parameter = new ServerParameter { Sprache = "DE" };

        /// <summary>
        /// xUnit creates a new instance per test, so the seeded lists start fresh each time.
        /// </summary>
        private readonly ServerDienste _Dienste = new ServerDienste();

        public PersonalPrueferTests()
        {
            _Dienste.Sprachen.Add("DE");
            _Dienste.BenutzerIds.Add(1);
            _Dienste.Praemien.Add("P1");
            _Dienste.Filialen.Add(new Fili { fili_key_fili = 1 });
        }

        private PersonalPruefer _Pruefer(IPruefung persPruefer = null)
        {
            // All four service slots get the same stub. The staff data check can be injected, and
            // the second check is a silent recorder.
            return new PersonalPruefer(_Dienste, _Dienste, _Dienste, _Dienste, persPruefer ?? new MeldendePruefung(), new MeldendePruefung());
        }

        private static Personal _Personal()
        {
            return new Personal
            {
                Personaldaten = new Pers { pers_key_pers = 1, pers_userid = 1, pers_key_fili = 1, pers_praemie = "P1", pers_spr = "DE" },
                Adressen = { new Adre { adre_name1 = "Meier", adre_ansart = 1 } }
            };
        }

        [Fact]
        public void UnbekannterBenutzerGibtEinenFehler()
        {
            var personal = _Personal();
            // User id 7 is not among the seeded ids, so exactly one message is expected.
            personal.Personaldaten.pers_userid = 7;

            Assert.Equal(new[] { "Der Benutzer ist nicht vorhanden." }, _Pruefer().Pruefe(_Parameter, personal).Fehlermeldungen);
        }

        [Fact]
        public void OhnePersonalOderParameterEineMeldung()
        {
            // A null staff record is expected among the display texts, while null parameters are
            // expected among the error messages, so the two asserts read different lists.
            Assert.Equal(new[] { "Kein Personal!" }, _Pruefer().Pruefe(_Parameter, null).Anzeigetexte);
            Assert.Equal(new[] { "Keine Serverparameter!" }, _Pruefer().Pruefe(null, _Personal()).Fehlermeldungen);
        }

        [Fact]
        public void PraemieFilialeUndSpracheMuessenVorhandenSein()
        {
            var personal = _Personal();
            personal.Personaldaten.pers_praemie = "P9";
            personal.Personaldaten.pers_key_fili = 9;
            personal.Personaldaten.pers_spr = "XX";

            var fehler = _Pruefer().Pruefe(_Parameter, personal);

            // Expected order: bonus, branch, language.
            Assert.Equal(new[] { "Die Prämie ist nicht vorhanden.", "Die Filiale ist nicht vorhanden.", "Es ist keine gültige Sprache zugeordnet." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void UngesetzteWerteOderFehlendeDiensteWerdenNichtGeprueft()
        {
            var personal = _Personal();
            // Null ids and a blank bonus are expected to skip their lookups rather than report
            // missing entries.
            personal.Personaldaten.pers_userid = null;
            personal.Personaldaten.pers_key_fili = null;
            personal.Personaldaten.pers_praemie = " ";
            Assert.False(_Pruefer().Pruefe(_Parameter, personal).HatFehler());

            personal = _Personal();
            personal.Personaldaten.pers_userid = 7;
            personal.Personaldaten.pers_key_fili = 9;
            personal.Personaldaten.pers_praemie = "P9";
            personal.Personaldaten.pers_spr = "XX";
            // With all four services null, even unknown references are expected to pass, so each
            // lookup is skipped when its service is absent.
            var ohneDienste = new PersonalPruefer(null, null, null, null, new MeldendePruefung(), new MeldendePruefung());
            Assert.False(ohneDienste.Pruefe(_Parameter, personal).HatFehler());
        }

        [Fact]
        public void PersonalpruefungBekommtDieDatenOhneEigenschaftsnamen()
        {
            var personal = _Personal();
            var persPruefer = new MeldendePruefung("Pers");

            Assert.Equal(new[] { "Pers" }, _Pruefer(persPruefer).Pruefe(_Parameter, personal).Fehlermeldungen);
            Assert.Same(personal.Personaldaten, Assert.Single(persPruefer.Elemente));
            // The staff data check is expected to receive the data object and a null property
            // name.
            Assert.Null(persPruefer.PropertyNamen[0]);
        }

        [Fact]
        public void AdressenPruefung()
        {
            var personal = _Personal();
            personal.Adressen.Clear();
            Assert.Equal(new[] { "Das Personal hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, personal).Fehlermeldungen);
            personal.Adressen.Add(new Adre { adre_name1 = "Meier", Status = ElementStatus.Geloescht });
            Assert.Equal(new[] { "Das Personal hat keine Adresse." }, _Pruefer().Pruefe(_Parameter, personal).Fehlermeldungen);

            // Both deleted addresses are ignored. The company-only address still triggers the name
            // message, and the two live type 2 addresses are each reported as duplicates.
            personal.Adressen.Add(new Adre { adre_firma = "Firma", adre_ansart = 2 });
            personal.Adressen.Add(new Adre { adre_name1 = "A", adre_ansart = 2 });
            personal.Adressen.Add(new Adre { adre_ansart = 2, Status = ElementStatus.Geloescht });
            var fehler = _Pruefer().Pruefe(_Parameter, personal);
            Assert.Equal(new[] { "Der Name ist in der Adresse nicht gefüllt.", "Die Anschriftsart 2 ist mehrfach vorhanden.", "Die Anschriftsart 2 ist mehrfach vorhanden." }, fehler.Fehlermeldungen);
        }
    }
}
