/*
 * Checks change tracking on the record classes and on the composite entities built from them. The
 * tests set properties and watch Status and PropertyChanged. They mark whole entities saved with
 * SetzeElementStatusAuf, then change one part and ask HatAenderungen. They also check that editing
 * and deleting depend on key and status. The last test covers the return settings, whose
 * HatUngespeicherteAenderungen and SetzeStatusZurueck reach into the nested filiale, the lists and
 * the tenant addresses.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class AenderungsverfolgungTests
    {
        [Fact]
        public void EineAenderungUeberEineEigenschaftMarkiertDenDatensatz()
        {
            var fili = new Fili();
            var gemeldet = new List<string>();
            fili.PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);

            fili.fili_kurz = "Markt";

            Assert.Equal(ElementStatus.Geaendert, fili.Status);
            Assert.Equal(new[] { "fili_kurz" }, gemeldet);
        }

        [Fact]
        public void NurUnveraenderteUndGespeicherteWerdenGeaendertUndGleicheWerteAendernNichts()
        {
            // Covers three cases: a saved record becomes Geaendert, a new record stays Neu, and
            // assigning a value already held leaves the status Unveraendert and raises no event.
            var gespeichert = new Adre { Status = ElementStatus.Gespeichert };
            gespeichert.adre_ansart = 1;
            Assert.Equal(ElementStatus.Geaendert, gespeichert.Status);

            var neu = new Adre { Status = ElementStatus.Neu };
            neu.adre_ansart = 1;
            Assert.Equal(ElementStatus.Neu, neu.Status);

            // The initializer sets both properties to the defaults they already hold, and the
            // later assertion expects a new Adre to start as Unveraendert.
            var unveraendert = new Adre { adre_name1 = null, adre_ansart = 0 };
            var gemeldet = false;
            unveraendert.PropertyChanged += (s, e) => gemeldet = true;
            unveraendert.adre_ansart = 0;
            Assert.Equal(ElementStatus.Unveraendert, unveraendert.Status);
            Assert.False(gemeldet);
        }

        [Fact]
        public void FilialeMeldetAenderungenIhrerTeile()
        {
            var filiale = new Filiale { Adressen = { new Adre() } };
            // Marks the Filiale and its one Adre as saved. HatAenderungen must then be false, and
            // editing only the nested address must turn it true.
            filiale.SetzeElementStatusAuf(ElementStatus.Gespeichert);
            Assert.False(filiale.HatAenderungen());

            filiale.Adressen[0].adre_name1 = "Markt";
            Assert.True(filiale.HatAenderungen());

            filiale.SetzeElementStatusAuf(ElementStatus.Gespeichert);
            // Replacing the Banken collection itself counts as a change, even though its one Bank
            // was never edited.
            filiale.Banken = new ObservableCollection<Bank> { new Bank() };
            Assert.True(filiale.HatAenderungen());
        }

        [Fact]
        public void FilialeMeldetDieRetourenanschriftUnterIhremNamen()
        {
            var filiale = new Filiale();
            var gemeldet = new List<string>();
            filiale.PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);

            filiale.AnsartRetoure = 3;
            filiale.Banken = null;

            // The order shows that each setter notifies at once. AnsartRetoure writes through to
            // Filialdaten.fili_ansart_retoure, as the value 3 proves.
            Assert.Equal(new[] { "AnsartRetoure", "Banken" }, gemeldet);
            Assert.Equal((short)3, filiale.Filialdaten.fili_ansart_retoure);
        }

        [Fact]
        public void LeererLieferantHatKeineAenderungenNeueKonditionenBleibenNeu()
        {
            var lieferant = new Lieferant();
            lieferant.InitialisiereLeeresElement();
            Assert.Single(lieferant.Adressen);
            Assert.False(lieferant.HatAenderungen());

            lieferant.Konditionen.Add(new Akvk { Status = ElementStatus.Neu });
            // The condition is added as Neu before the status call, yet HatAenderungen must still
            // be true afterwards, so that entry stays counted as a change.
            lieferant.SetzeElementStatusAuf(ElementStatus.Gespeichert);
            Assert.True(lieferant.HatAenderungen());
        }

        [Fact]
        public void MandantUndPersonalZaehlenUnveraendertAlsOhneAenderung()
        {
            var mandant = new Mandanten { MandantenStammdaten = new Mans() };
            mandant.InitialisiereLeeresElement();
            Assert.Single(mandant.Adressen);
            Assert.False(mandant.HatAenderungen());
            mandant.MandantenStammdaten.mans_land = "DE";
            Assert.True(mandant.HatAenderungen());
            // Unveraendert is used here rather than Gespeichert, which shows both statuses count
            // as unchanged for Mandanten. A Bank added as Neu afterwards must still be reported.
            mandant.SetzeElementStatusAuf(ElementStatus.Unveraendert);
            mandant.Banken.Add(new Bank { Status = ElementStatus.Neu });
            Assert.True(mandant.HatAenderungen());

            var personal = new Personal();
            personal.InitialisiereLeeresElement();
            Assert.False(personal.HatAenderungen());
            personal.Adressen[0].adre_name1 = "Meier";
            Assert.True(personal.HatAenderungen());
        }

        [Fact]
        public void BearbeitenUndLoeschenHaengenAmSchluesselUndStatus()
        {
            var neuerLieferant = new Lieferant { Status = ElementStatus.Neu };
            var lieferantOhneSchluessel = new Lieferant { Status = ElementStatus.Gespeichert };
            var lieferant = new Lieferant { Lieferantendaten = new Lief { lief_key_lief = 5 } };
            // Expected results by case: a Neu supplier can be edited but not deleted, a saved one
            // without a key can be neither, and one with key 5 can be both.
            Assert.Equal(new[] { true, false, true }, new[] { neuerLieferant.KannBearbeitetWerden(), lieferantOhneSchluessel.KannBearbeitetWerden(), lieferant.KannBearbeitetWerden() });
            Assert.Equal(new[] { false, false, true }, new[] { neuerLieferant.KannGeloeschtWerden(), lieferantOhneSchluessel.KannGeloeschtWerden(), lieferant.KannGeloeschtWerden() });

            var neuesPersonal = new Personal { Status = ElementStatus.Neu };
            var personalOhneSchluessel = new Personal();
            var personal = new Personal { Personaldaten = new Pers { pers_key_pers = 5 } };
            Assert.Equal(new[] { true, false, true }, new[] { neuesPersonal.KannBearbeitetWerden(), personalOhneSchluessel.KannBearbeitetWerden(), personal.KannBearbeitetWerden() });
            Assert.Equal(new[] { false, false, true }, new[] { neuesPersonal.KannGeloeschtWerden(), personalOhneSchluessel.KannGeloeschtWerden(), personal.KannGeloeschtWerden() });

            var mandant = new Mandanten();
            // A Mandanten with nothing set must allow both editing and deleting.
            Assert.True(mandant.KannBearbeitetWerden() && mandant.KannGeloeschtWerden());
        }

        [Fact]
        public void RetoureneinstellungenMeldenUndSetzenZurueck()
        {
            var filiale = new RetEinstellungenFiliale { Anschriftsarten = { new Anar { Status = ElementStatus.Neu } } };
            filiale.Status = ElementStatus.Unveraendert;
            var einstellungen = new RetoureEinstellungen
            {
                Mans = new Mans(),
                RetourenFiliale = filiale,
                OptionsListe = { new Opti() },
                MandantAdressen = { new Adre() }
            };
            einstellungen.Status = ElementStatus.Unveraendert;
            // The filiale itself is Unveraendert, so the true result comes from its Anar in status
            // Neu. The settings object reports that Anar through the nested filiale.
            Assert.True(filiale.HatUngespeicherteAenderungen());
            Assert.True(einstellungen.HatUngespeicherteAenderungen());

            einstellungen.MandantAdressen[0].adre_name1 = "Zentrale";
            // Must clear both the pending address edit and the new Anar, leaving that Anar as
            // Unveraendert.
            einstellungen.SetzeStatusZurueck();

            Assert.False(einstellungen.HatUngespeicherteAenderungen());
            Assert.Equal(ElementStatus.Unveraendert, filiale.Anschriftsarten[0].Status);
            // An empty RetoureEinstellungen, with no filiale and no lists filled, must report
            // nothing to save.
            Assert.False(new RetoureEinstellungen().HatUngespeicherteAenderungen());
        }
    }
}
