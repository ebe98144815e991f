/*
 * Tests value equality of the data types through Equals, the == and != operators and GetHashCode.
 * The cases show which members count. Branches and suppliers compare their data and their address
 * values regardless of order or repeats, and ignore banks. Register options ignore selection and
 * error messages.
 */
using System;
using System.Collections.ObjectModel;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class GleichheitTests
    {
        private static ObservableCollection<Adre> _Adressen(params string[] namen)
        {
            var adressen = new ObservableCollection<Adre>();
            foreach (var name in namen)
            {
                adressen.Add(new Adre { adre_name1 = name, adre_ansart = 1 });
            }

            return adressen;
        }

        private static Filiale _Filiale(string kurz, params string[] namen)
        {
            return new Filiale { Filialdaten = new Fili { fili_key_fili = 1, fili_kurz = kurz }, Adressen = _Adressen(namen) };
        }

        [Fact]
        public void FilialenMitGleichenWertenSindGleich()
        {
            var filiale = _Filiale("Markt", "A", "B");
            // The same names in another order, with A repeated, still compare equal, and the extra
            // bank does not count either.
            var kopie = _Filiale("Markt", "B", "A", "A");
            kopie.Banken = new ObservableCollection<Bank> { new Bank { bank_bank = 1 } };

            Assert.True(filiale.Equals(kopie) && filiale == kopie && filiale.Equals((object)kopie));
            Assert.Equal(filiale.GetHashCode(), kopie.GetHashCode());
            // A missing address B or a different short name makes the branches unequal.
            Assert.True(filiale != _Filiale("Markt", "A"));
            Assert.True(filiale != _Filiale("Laden", "A", "B"));
            // Equals with null returns false rather than throwing.
            Assert.False(filiale.Equals(null));
        }

        [Fact]
        public void KassenoptionenVergleichenKasseUndDruckdaten()
        {
            // Each call builds a separate instance, so equality must come from values, not
            // references.
            Func<string, Kassenoptionen> optionen = pc => new Kassenoptionen
            {
                Kassendaten = new Kass { kass_kasse = 1, kass_bez = "Kasse" },
                Druckoptionen = new ObservableCollection<Druo> { new Druo { bkgrafik = "kopf.bmp" } },
                Druckeinstellungen = new ObservableCollection<Optik> { new Optik { opti_pcname = pc } }
            };
            var kopie = optionen("PC1");
            // Selection and error messages differ on the copy without changing the result, so they
            // are not compared.
            kopie.IstAusgewaehlt = true;
            kopie.Fehlermeldungen = new ObservableCollection<string> { "Fehler" };

            Assert.True(optionen("PC1") == kopie);
            // The PC name in the print settings does count.
            Assert.True(optionen("PC1") != optionen("PC2"));
        }

        [Fact]
        public void LieferantenVergleichenDatenUndAdressen()
        {
            Func<string, Lieferant> lieferant = name => new Lieferant { Lieferantendaten = new Lief { lief_key_lief = 1, lief_kurz = "Handel" }, Adressen = _Adressen(name) };
            var kopie = lieferant("A");
            // A bank added on one side leaves both equality and the hash code unchanged.
            kopie.Banken.Add(new Bank());

            Assert.True(lieferant("A") == kopie);
            Assert.Equal(lieferant("A").GetHashCode(), kopie.GetHashCode());
            Assert.True(lieferant("A") != lieferant("B"));
        }

        [Fact]
        public void MandantenPersonalUndTextbausteineMitGleichenWertenSindGleich()
        {
            Func<string, Mandanten> mandant = land => new Mandanten { MandantenStammdaten = new Mans { mans_land = land } };
            Assert.True(mandant("DE") == mandant("DE"));
            Assert.True(mandant("DE") != mandant("AT"));

            Func<string, Personal> personal = kurz => new Personal { Personaldaten = new Pers { pers_key_pers = 1, pers_kurz = kurz }, Adressen = _Adressen("Meier") };
            Assert.True(personal("PM") == personal("PM"));
            Assert.Equal(personal("PM").GetHashCode(), personal("PM").GetHashCode());
            Assert.True(personal("PM") != personal("PK"));

            Func<DateTime, Tbst> tbst = datum => new Tbst { tbst_key_tbst = 1, tbst_text = "Text", tbst_editdat = datum };
            Assert.True(tbst(new DateTime(2026, 1, 1)) == tbst(new DateTime(2026, 1, 1)));
            // A one-second difference in the edit date breaks equality, so the full time is
            // compared.
            Assert.True(tbst(new DateTime(2026, 1, 1)) != tbst(new DateTime(2026, 1, 1, 0, 0, 1)));
        }

        [Fact]
        public void LieferantenauswahlZaehltAuchDenMandanten()
        {
            Func<byte, WsLieferantenAuswahl> auswahl = mandant => new WsLieferantenAuswahl { Gln = "111", LiefKurz = "Handel", LiefLief = 3, Mandant = mandant };

            // Mandant takes part in equality, so clients 1 and 2 give unequal selections.
            Assert.True(auswahl(1).Equals(auswahl(1)));
            Assert.Equal(auswahl(1).GetHashCode(), auswahl(1).GetHashCode());
            Assert.False(auswahl(1).Equals((object)auswahl(2)));
        }
    }
}
