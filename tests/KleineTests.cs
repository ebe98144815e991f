/*
 * Checks two small types: a supplier reference prints its table and count but refuses every key
 * member, and a supplier selection counts as present once its short name is set.
 */
using System;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class KleineTests
    {
        [Fact]
        public void LieferantenReferenzZeigtTabelleUndAnzahlUndHatKeinenSchluessel()
        {
            var referenz = new LieferantenReferenz { Tabelle = "lief", Anzahl = 3 };

            Assert.Equal("lief : 3", referenz.ToString());
            Assert.Throws<NotSupportedException>(() => referenz.ID);
            Assert.Throws<NotSupportedException>(() => referenz.Kennzeichen);
            Assert.Throws<NotSupportedException>(() => referenz.Schluessel);
            Assert.Throws<NotSupportedException>(() => referenz.Bezeichnung);
        }

        [Fact]
        public void LieferantenauswahlIstVorhandenSobaldDerKurznameGesetztIst()
        {
            var auswahl = new WsLieferantenAuswahl();
            Assert.False(auswahl.Vorhanden);

            // An empty string is still a set value, so presence is expected to depend on the short
            // name being assigned, not on its content.
            auswahl.LiefKurz = string.Empty;
            Assert.True(auswahl.Vorhanden);
        }
    }
}
