/*
 * Tests the register options object: marking it saved, change detection, clearing user and PC from
 * the settings, and its derived properties. The helper builds one register, two print options (one
 * with header and footer images, one empty) and one print setting.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class KassenoptionenTests
    {
        private static Kassenoptionen _Optionen()
        {
            return new Kassenoptionen
            {
                Kassendaten = new Kass { kass_kasse = 1 },
                Druckoptionen = new ObservableCollection<Druo>
                {
                    new Druo { bkgrafik = "kopf.png", BonKopfGrafik = new byte[] { 1 }, bsgrafik = "fuss[LOESCHEN].png", BonFussGrafik = new byte[] { 2 } },
                    new Druo()
                },
                Druckeinstellungen = new ObservableCollection<Optik> { new Optik { opti_userid = 4, opti_pcname = "PC1" } }
            };
        }

        [Fact]
        public void AufGespeichertSetzenSchreibtDieBildnamenUm()
        {
            var optionen = _Optionen();
            var gemeldet = new List<string>();
            optionen.PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);

            optionen.SetzeKassenoptionenAufGespeichert();

            var druo = optionen.Druckoptionen[0];
            // The header name becomes .bmp, the marked footer name becomes empty and both loaded
            // images are dropped, while the empty option keeps its null name.
            Assert.Equal(new object[] { "kopf.bmp", string.Empty, null, null }, new object[] { druo.bkgrafik, druo.bsgrafik, druo.BonKopfGrafik, druo.BonFussGrafik });
            Assert.Null(optionen.Druckoptionen[1].bkgrafik);
            Assert.False(optionen.HatAenderungen());
            Assert.Equal(ElementStatus.Gespeichert, optionen.Druckeinstellungen[0].Status);
            // Exactly these three notifications are expected, in this order.
            Assert.Equal(new[] { "HatEinstellungen", "FehlerText", "ExportiereEinstellungen" }, gemeldet);
        }

        [Fact]
        public void HatAenderungenPrueftKasseUndDruckdaten()
        {
            var optionen = _Optionen();
            optionen.SetzeElementStatusAuf(ElementStatus.Gespeichert);

            optionen.Druckeinstellungen[0].opti_pcname = "PC2";

            // Changing only a print setting is enough for the whole object to report changes.
            Assert.True(optionen.HatAenderungen());
        }

        [Fact]
        public void KasseneinstellungenVerlierenBenutzerUndPc()
        {
            var optionen = _Optionen();

            // Null is accepted as the argument here.
            optionen.SetzeKasseneinstellungenAufGespeichert(null);

            Assert.Equal(0, optionen.Druckeinstellungen[0].opti_userid);
            Assert.Equal(string.Empty, optionen.Druckeinstellungen[0].opti_pcname);
        }

        [Fact]
        public void HatEinstellungenBrauchtBeideListenMitEintraegen()
        {
            var optionen = _Optionen();
            Assert.True(optionen.HatEinstellungen);

            optionen.Druckoptionen.Clear();
            // Emptying one of the two lists is enough to make the property false.
            Assert.False(optionen.HatEinstellungen);
        }

        [Fact]
        public void ExportiereEinstellungenOhneKassendaten()
        {
            var optionen = new Kassenoptionen();
            optionen.ExportiereEinstellungen = true;
            // Without register data the flag cannot be stored, so reading it gives false.
            Assert.False(optionen.ExportiereEinstellungen);

            optionen.Kassendaten = new Kass();
            optionen.ExportiereEinstellungen = true;
            // The flag is stored in the register record itself.
            Assert.True(optionen.Kassendaten.kass_export_einstellungen);
        }

        [Fact]
        public void FehlerTextIstDieErsteMeldung()
        {
            var optionen = new Kassenoptionen();
            // With no messages FehlerText is empty rather than null.
            Assert.Equal(string.Empty, optionen.FehlerText);

            optionen.Fehlermeldungen = new ObservableCollection<string> { "erste", "zweite" };
            Assert.Equal("erste", optionen.FehlerText);
        }
    }
}
