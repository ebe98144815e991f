/*
 * Tests the bank checker, which takes the server parameters, one bank and the list that bank
 * belongs to, and returns an error object holding messages and display texts.
 */
using System.Collections.Generic;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class BankPrueferTests
    {
        private static readonly ServerParameter _Parameter = new ServerParameter { Sprache = "EN" };

        [Fact]
        public void DoppelteBankNummerGibtEinenFehlerMitDerNummer()
        {
            var bank = new Bank { bank_bank = 4711 };
            // The number 4711 occurs twice because the checked bank is itself in the list, while
            // the unique 1 adds no error.
            var liste = new List<Bank> { bank, new Bank { bank_bank = 4711 }, new Bank { bank_bank = 1 } };

            var fehler = new BankPruefer().Pruefe(_Parameter, bank, liste);

            // EN has no texts of its own, so the display text falls back to German.
            Assert.Equal(new[] { "Die Banknummer 4711 ist mehrfach vorhanden." }, fehler.Fehlermeldungen);
            Assert.Equal(fehler.Fehlermeldungen, fehler.Anzeigetexte);
        }

        [Fact]
        public void FeldpruefungWirdMitDerBankAufgerufenUndIhreFehlerUebernommen()
        {
            var feldpruefung = new MeldendePruefung("Feldfehler");
            var bank = new Bank { bank_bank = 1 };

            var fehler = new BankPruefer(feldpruefung).Pruefe(_Parameter, bank, new List<Bank> { bank, new Bank { bank_bank = 2 } });

            Assert.Equal(new[] { "Feldfehler" }, fehler.Fehlermeldungen);
            Assert.Same(bank, Assert.Single(feldpruefung.Elemente));
            // An empty property name is expected, so the field check is applied to the bank as a
            // whole rather than to one field.
            Assert.Equal(string.Empty, feldpruefung.PropertyNamen[0]);
        }

        [Fact]
        public void JederAufrufBeginntOhneDieFehlerDesVorigen()
        {
            var pruefer = new BankPruefer();
            var bank = new Bank { bank_bank = 5 };
            pruefer.Pruefe(_Parameter, bank, new List<Bank> { bank, new Bank { bank_bank = 5 } });

            // The earlier call found 5 twice, but this call must report nothing, so the checker
            // does not keep errors between calls.
            var fehler = pruefer.Pruefe(_Parameter, bank, new List<Bank> { bank });

            Assert.False(fehler.HatFehler());
        }
    }
}
