using System.Collections.Generic;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class BankPrueferTests
    {
        [Fact]
        public void DoppelteBankNummerGibtEinenFehlerMitDerNummer()
        {
            var bank = new Bank { bank_bank = 4711 };
            var liste = new List<Bank> { bank, new Bank { bank_bank = 4711 }, new Bank { bank_bank = 1 } };

            var fehler = new BankPruefer().Pruefe(new ServerParameter { Sprache = "EN" }, bank, liste);

            Assert.Equal(new[] { "Die Banknummer 4711 ist mehrfach vorhanden." }, fehler.Fehlermeldungen);
            Assert.Equal(fehler.Fehlermeldungen, fehler.Anzeigetexte);
        }
    }
}
