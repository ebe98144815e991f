/*
 * Tests the register checker, which takes a register list plus the FTP server, login and password
 * and returns the collected errors. By default a register is active in branch 1, with key and
 * branch number set to the same value. Each test changes type, status, address or branch to
 * trigger one rule.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GlobaleDefinitionen.Stubs;
using Xunit;

namespace GlobaleDefinitionen.Tests
{
    public class KassenPrueferTests
    {
        private static readonly ServerParameter _Parameter = new ServerParameter { Sprache = "DE" };

        private static FehlerObjekt _Pruefe(params Kass[] kassen)
        {
            return _Pruefe(new MeldendePruefung(), kassen);
        }

        private static FehlerObjekt _Pruefe(IPruefung kassPruefung, params Kass[] kassen)
        {
            // Valid FTP values are passed so that only the rule under test can fail.
            return new KassenPruefer(kassPruefung, new LizenzDienst()).Pruefe(_Parameter, new ObservableCollection<Kass>(kassen), "server", "login", "passwort");
        }

        private static Kass _Kasse(byte kasse, int keyFili = 1, bool aktiv = true)
        {
            // Because fili_fili matches the key, messages that name either value agree unless a
            // test changes one of them.
            return new Kass { kass_kasse = kasse, kass_key_fili = keyFili, fili_fili = keyFili, kass_aktiv = aktiv };
        }

        [Fact]
        public void DoppelteKassennummerInEinerFilialeGibtEinenFehler()
        {
            var fehler = _Pruefe(_Kasse(1), _Kasse(3), _Kasse(3));

            // Only the duplicate 3 is reported, once, with the register and branch named in the
            // prefix.
            Assert.Equal(new[] { "Kasse 3 in Filiale 1: Die Kassennummer ist in der Filiale schon vorhanden." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void DoppelteNummernZaehlenNurInFilialenMitAktiverKasse()
        {
            // An inactive duplicate still counts while another register of that branch is active.
            // With no active register in the branch, the same pair gives no error.
            Assert.Single(_Pruefe(_Kasse(1), _Kasse(1, aktiv: false)).Fehlermeldungen);
            Assert.False(_Pruefe(_Kasse(1, aktiv: false), new Kass { kass_kasse = 1, kass_key_fili = 1 }).HatFehler());
        }

        [Fact]
        public void FtpKassenBrauchenServerLoginUndPasswort()
        {
            var kassen = new ObservableCollection<Kass> { _Kasse(2), _Kasse(3), _Kasse(4), _Kasse(5, aktiv: false), _Kasse(6) };
            kassen[0].kass_adresse = "ftp://kasse2";
            kassen[1].kass_adresse = "FTP://kasse3";
            kassen[3].kass_adresse = "ftp://inaktiv";
            // Only addresses starting with ftp in any case count, so the inactive register and the
            // address "ft" are left out of the lists.
            kassen[4].kass_adresse = "ft";
            var pruefer = new KassenPruefer(new MeldendePruefung(), new LizenzDienst());

            // Blank, null and empty values each count as missing, giving one message per value
            // that lists all affected branch/register pairs.
            var fehler = pruefer.Pruefe(_Parameter, kassen, " ", null, "");

            Assert.Equal(new[]
            {
                "Für die FTP-Kassen ist kein FTP-Server angegeben. Filiale/Kasse: 1/2, 1/3",
                "Für die FTP-Kassen ist kein FTP-Benutzer angegeben. Filiale/Kasse: 1/2, 1/3",
                "Für die FTP-Kassen ist kein FTP-Passwort angegeben. Filiale/Kasse: 1/2, 1/3"
            }, fehler.Fehlermeldungen);
            Assert.False(pruefer.Pruefe(_Parameter, kassen, "server", "login", "passwort").HatFehler());
        }

        [Fact]
        public void NeueKassenOhneLizenzGebenHoechstensEinenFehler()
        {
            var neu1 = _Kasse(1);
            var neu2 = _Kasse(2);
            neu1.Status = neu2.Status = ElementStatus.Neu;

            // The saved register needs no license, and the two new ones share a single message.
            var fehler = _Pruefe(_Kasse(3), neu1, neu2);

            Assert.Equal(new[] { "Für diese Neuanlage ist keine Lizenz vorhanden." }, fehler.Fehlermeldungen);
        }

        [Fact]
        public void InfoTerminalNurInFiliale0()
        {
            var info = _Kasse(1, 2);
            // Type 2 is only accepted at branch key 0, which is set below to pass.
            info.kass_typ = 2;
            Assert.Equal(new[] { "Kasse 1 in Filiale 2: Ein Infoterminal ist nur in Filiale 0 erlaubt." }, _Pruefe(info).Fehlermeldungen);

            info.kass_key_fili = 0;
            Assert.False(_Pruefe(info).HatFehler());
        }

        [Fact]
        public void MdeKasseBrauchtSchnittstelle6UndFiliale0()
        {
            var mde = _Kasse(7, 2);
            mde.fili_fili = 20;
            // Type 255 needs interface type 6 and branch key 0, and both are set below to pass.
            mde.kass_typ = 255;

            var fehler = _Pruefe(mde);

            // The interface error names the branch key, the branch error the branch number.
            Assert.Equal(new[]
            {
                "Kasse 7 in Filiale 2: Eine MDE-Kasse braucht den Schnittstellentyp 6.",
                "Kasse 7 in Filiale 20: Eine MDE-Kasse ist nur in Filiale 0 erlaubt."
            }, fehler.Fehlermeldungen);

            mde.kass_key_fili = 0;
            mde.kass_schnittstelle = 6;
            Assert.False(_Pruefe(mde).HatFehler());
        }

        [Fact]
        public void FeldpruefungNurFuerAktiveKassen()
        {
            var kassPruefung = new MeldendePruefung("Feld");
            var aktiv = _Kasse(1);

            // The inactive register does not reach the field check.
            var fehler = _Pruefe(kassPruefung, aktiv, _Kasse(2, aktiv: false));

            Assert.Equal(new[] { "Feld" }, fehler.Fehlermeldungen);
            Assert.Same(aktiv, kassPruefung.Elemente.Single());
        }

        [Fact]
        public void KeineOderLeereListeGibtKeineFehler()
        {
            var pruefer = new KassenPruefer(new MeldendePruefung("Feld"), new LizenzDienst());

            // Null and empty lists return no errors, even with all FTP values missing.
            Assert.False(pruefer.Pruefe(_Parameter, null, null, null, null).HatFehler());
            Assert.False(pruefer.Pruefe(_Parameter, new ObservableCollection<Kass>(), null, null, null).HatFehler());
        }
    }
}
