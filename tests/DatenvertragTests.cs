/*
 * Sends data objects through DataContractSerializer in memory and checks what survives on the
 * copy. It compares the copy's equality, element status, change flags and single values. Several
 * tests show members that come back empty or zero, such as loaded images, the saved address kinds
 * and the client number on some types.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class DatenvertragTests
    {
        /// <summary>
        /// Writes the object, rewinds the stream and reads it back with the same serializer.
        /// Without resetting Position the read would start at the end of the written data.
        /// </summary>
        private static T _RundReise<T>(T wert)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var strom = new MemoryStream())
            {
                serializer.WriteObject(strom, wert);
                strom.Position = 0;
                return (T)serializer.ReadObject(strom);
            }
        }

        [Fact]
        public void FilialeBehaeltDatenAdressenBankenUndStatus()
        {
            var filiale = new Filiale
            {
                Filialdaten = new Fili { fili_key_fili = 3, fili_kurz = "Markt", fili_ansart_retoure = 2, Mandant = 1 },
                Adressen = { new Adre { adre_name1 = "Markt", adre_ansart = 1 } },
                Banken = new ObservableCollection<Bank> { new Bank { bank_bank = 5 } }
            };
            // Status is first set to saved on the whole tree, then one address is switched to new,
            // so the copy must keep status per element.
            filiale.SetzeElementStatusAuf(ElementStatus.Gespeichert);
            filiale.Adressen[0].Status = ElementStatus.Neu;

            var kopie = _RundReise(filiale);

            Assert.Equal(filiale, kopie);
            // The copy's AnsartRetoure is expected to be 2, the value set in fili_ansart_retoure.
            Assert.Equal((short)2, kopie.AnsartRetoure);
            Assert.Equal(5, kopie.Banken[0].bank_bank);
            // The expected order is the branch, its data, the address marked new and the bank.
            Assert.Equal(new[] { ElementStatus.Gespeichert, ElementStatus.Gespeichert, ElementStatus.Neu, ElementStatus.Gespeichert }, new[] { kopie.Status, kopie.Filialdaten.Status, kopie.Adressen[0].Status, kopie.Banken[0].Status });
        }

        [Fact]
        public void LieferantUndPersonalBehaltenIhreDaten()
        {
            var lieferant = new Lieferant { Lieferantendaten = new Lief { lief_key_lief = 4, lief_ilnummer = "111" }, Rabatte = new ObservableCollection<Rabf> { new Rabf() }, SummeDispos = 2.5m, GespeicherteAdressArten = new ObservableCollection<Anar>() };
            lieferant.SetzeElementStatusAuf(ElementStatus.Gespeichert);
            var lieferantKopie = _RundReise(lieferant);
            Assert.Equal(lieferant, lieferantKopie);
            // The supplier was marked saved before the round trip and still reports no changes
            // afterwards.
            Assert.False(lieferantKopie.HatAenderungen());
            Assert.Equal(2.5m, lieferantKopie.SummeDispos);
            // The property was set to an empty collection but comes back null, so it does not
            // travel with the contract.
            Assert.Null(lieferantKopie.GespeicherteAdressArten);

            var personal = new Personal { Personaldaten = new Pers { pers_key_pers = 6, pers_userid = 2, pers_key_fili = 1 }, Adressen = { new Adre { adre_name1 = "Meier" } } };
            Assert.Equal(personal, _RundReise(personal));
        }

        [Fact]
        public void KassenoptionenBehaltenDruckdatenOhneGeladeneBilder()
        {
            var optionen = new Kassenoptionen
            {
                Kassendaten = new Kass { kass_kasse = 2, kass_aktiv = true, kass_export_einstellungen = true },
                Druckoptionen = new ObservableCollection<Druo> { new Druo { bkgrafik = "kopf.bmp", BonKopfGrafik = new byte[] { 1 } } },
                Druckeinstellungen = new ObservableCollection<Optik> { new Optik { opti_userid = 3 } },
                Fehlermeldungen = new ObservableCollection<string> { "Fehler" }
            };

            var kopie = _RundReise(optionen);

            Assert.Equal(optionen, kopie);
            // The flag is expected to match the kass_export_einstellungen value of the register
            // data.
            Assert.True(kopie.ExportiereEinstellungen);
            Assert.Equal("Fehler", kopie.FehlerText);
            // The image name survives but the loaded bytes do not, and the equality check above
            // still holds, so the bytes do not count for equality.
            Assert.Null(kopie.Druckoptionen[0].BonKopfGrafik);
        }

        [Fact]
        public void MandantBehaeltStammdatenNichtAberDieMandantennummer()
        {
            var mandant = new Mandanten { MandantenStammdaten = new Mans { mans_hauswaer = "EUR" }, Mandant = 2, SalesMonitorMitKundendaten = true };
            // The element is initialised before serializing, and the copy must then report no
            // changes.
            mandant.InitialisiereLeeresElement();

            var kopie = _RundReise(mandant);

            Assert.Equal("EUR", kopie.MandantenStammdaten.mans_hauswaer);
            Assert.True(kopie.SalesMonitorMitKundendaten);
            // Mandant, set to 2, comes back as 0, while the master data and the flag survive.
            Assert.Equal(0, kopie.Mandant);
            Assert.False(kopie.HatAenderungen());
        }

        [Fact]
        public void TextbausteinUndLieferantenauswahl()
        {
            var tbst = new Tbst { tbst_key_tbst = 1, tbst_mandant = 2, tbst_text = "Hallo", Status = ElementStatus.Neu };
            var tbstKopie = _RundReise(tbst);
            Assert.Equal(tbst, tbstKopie);
            Assert.Equal(ElementStatus.Neu, tbstKopie.Status);

            var auswahl = new WsLieferantenAuswahl { Gln = "111", LiefKurz = "Handel", WsKey = 4, Mandant = 3 };
            var auswahlKopie = _RundReise(auswahl);
            // Mandant is lost here as well; once it is restored by hand the copy equals the
            // original, so Mandant takes part in equality.
            Assert.Equal(0, auswahlKopie.Mandant);
            auswahlKopie.Mandant = 3;
            Assert.Equal(auswahl, auswahlKopie);
        }

        [Fact]
        public void RetoureneinstellungenBehaltenIhreTeile()
        {
            var einstellungen = new RetoureEinstellungen
            {
                RetourenFiliale = new RetEinstellungenFiliale { KeyFili = 2, RetoureAnschrift = 3, Anschriftsarten = { new Anar() } },
                RetourenGutscheinart = "RG",
                Mans = new Mans { mans_land = "DE" },
                MandantAdressen = { new Adre { adre_name1 = "Zentrale" } },
                Mandant = 1
            };
            // The reset of change tracking must still show on the copy as no unsaved changes.
            einstellungen.SetzeStatusZurueck();

            var kopie = _RundReise(einstellungen);

            // Mandant, set to 1, comes back as byte 0, while the nested branch settings, voucher
            // kind, master data and addresses keep their values.
            Assert.Equal(new object[] { 2, (short)3, "RG", "DE", "Zentrale", (byte)0 }, new object[] { kopie.RetourenFiliale.KeyFili, kopie.RetourenFiliale.RetoureAnschrift, kopie.RetourenGutscheinart, kopie.Mans.mans_land, kopie.MandantAdressen[0].adre_name1, kopie.Mandant });
            Assert.Single(kopie.RetourenFiliale.Anschriftsarten);
            Assert.False(kopie.HatUngespeicherteAenderungen());
        }

        [Fact]
        public void FehlerobjektServerparameterUndStandardwerte()
        {
            var fehler = new FehlerObjekt("Kein Personal!");
            fehler.Add("Anzeige", "Meldung");
            var fehlerKopie = _RundReise(fehler);
            // The constructor text becomes the first entry of both lists, and Add appends one
            // display text and one message to their separate lists.
            Assert.Equal(new[] { "Kein Personal!", "Anzeige" }, fehlerKopie.Anzeigetexte);
            Assert.Equal(new[] { "Kein Personal!", "Meldung" }, fehlerKopie.Fehlermeldungen);

            var parameter = _RundReise(new ServerParameter { Sprache = "DE", Editor = 4 });
            Assert.Equal("DE", parameter.Sprache);
            Assert.Equal(4, parameter.Editor);

            var standardwerte = _RundReise(new Standardwerte { Nummer = 12, Mans = new Mans { mans_spr = "DE" } });
            Assert.Equal(12, standardwerte.Nummer);
            Assert.Equal("DE", standardwerte.Mans.mans_spr);
        }
    }
}
