/*
 * Main hands one ServerParameter, one Feldpruefung, one LizenzDienst and one ServerDienste filled
 * with sample lookup values to five checkers. It runs each checker on a record or list built to
 * differ from those registered values, and prints the display texts of each result through _Zeige.
 * At the end it fills a letter text with the branch's short name and prints the resolved text.
 */
using System;
using System.Collections.ObjectModel;
using GlobaleDefinitionen.Stubs;

namespace GlobaleDefinitionen.Beispiel
{
    /// <summary>
    /// Verbindet die fuenf Pruefer wie ein Aufrufer, prueft je einen fehlerhaften Datensatz und
    /// loest einen Text auf.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // This one parameter object, language DE and editor 1, is passed to every Pruefe call
            // below.
            var parameter = new ServerParameter { Sprache = "DE", Editor = 1 };
            var feldpruefung = new Feldpruefung();
            var lizenz = new LizenzDienst();
            var dienste = new ServerDienste();
            // The registered lookup values are only EUR, DE, DE and user id 1. The records below
            // are built to match or miss exactly these.
            dienste.Waehrungen.Add("EUR");
            dienste.Laender.Add("DE");
            dienste.Sprachen.Add("DE");
            dienste.BenutzerIds.Add(1);
            // Branch 1 and supplier 1 each carry an ilnummer, and supplier 2 further down reuses
            // supplier 1's value.
            dienste.Filialen.Add(new Fili { fili_key_fili = 1, fili_fili = 1, fili_ilnummer = "4000001000005" });
            dienste.Lieferanten.Add(new Lief { lief_key_lief = 1, lief_ilnummer = "4000002000002" });

            // Branch 2 uses the currency USD, which is not in the registered Waehrungen. Country
            // and language are DE, which are registered.
            var filiale = new Filiale
            {
                Filialdaten = new Fili { fili_key_fili = 2, fili_fili = 2, fili_kurz = "Markt", fili_leitwaer = "USD", fili_land = "DE", fili_spr = "DE" },
                Adressen = { new Adre { adre_name1 = "Markt", adre_ansart = 1 } }
            };
            // The single dienste instance fills all four service arguments and feldpruefung fills
            // both check arguments, so the argument order must follow the FilialPruefer
            // constructor.
            var filialPruefer = new FilialPruefer(feldpruefung, feldpruefung, new BankPruefer(), lizenz, dienste, dienste, dienste, dienste);
            _Zeige("Filiale (Waehrung USD)", filialPruefer.Pruefe(parameter, filiale));

            // Both tills share kass_kasse 1 in branch 1, which is the duplicate the title names.
            var kassen = new ObservableCollection<Kass>
            {
                new Kass { kass_kasse = 1, kass_key_fili = 1, fili_fili = 1, kass_aktiv = true },
                new Kass { kass_kasse = 1, kass_key_fili = 1, fili_fili = 1, kass_aktiv = true }
            };
            var kassenPruefer = new KassenPruefer(feldpruefung, lizenz);
            _Zeige("Kassen (Nummer 1 doppelt)", kassenPruefer.Pruefe(parameter, kassen, "ftp.example", "kasse", "geheim"));

            // Supplier key 2 carries the ilnummer already registered for supplier key 1.
            var lieferant = new Lieferant
            {
                Lieferantendaten = new Lief { lief_key_lief = 2, lief_ilnummer = "4000002000002", lief_waer = "EUR", lief_land = "DE", lief_spr = "DE" },
                Adressen = { new Adre { adre_firma = "Grosshandel", adre_ansart = 1 } }
            };
            var lieferantPruefer = new LieferantPruefer(dienste, dienste, dienste, dienste, feldpruefung, feldpruefung, new BankPruefer(), feldpruefung);
            _Zeige("Lieferant (GLN vergeben)", lieferantPruefer.Pruefe(parameter, lieferant));

            // This client has master data only and no address entries.
            var mandant = new Mandanten { MandantenStammdaten = new Mans { mans_hauswaer = "EUR", mans_land = "DE", mans_spr = "DE" } };
            var mandantenPruefer = new MandantenPruefer(feldpruefung, feldpruefung, new BankPruefer(), dienste, dienste, dienste, dienste);
            _Zeige("Mandant (ohne Adresse)", mandantenPruefer.Pruefe(parameter, mandant));

            // pers_userid 7 is not among the registered BenutzerIds, which hold only 1.
            var personal = new Personal
            {
                Personaldaten = new Pers { pers_key_pers = 1, pers_userid = 7, pers_spr = "DE" },
                Adressen = { new Adre { adre_name1 = "Meier", adre_ansart = 1 } }
            };
            var personalPruefer = new PersonalPruefer(dienste, dienste, dienste, dienste, feldpruefung, feldpruefung);
            _Zeige("Personal (Benutzer 7)", personalPruefer.Pruefe(parameter, personal));

            // The GRUSS block's own text contains the [FILIALE] token, and the FILIALE block has
            // no text of its own.
            var helper = new BriefTextHelper
            {
                TextbausteinListe = new ObservableCollection<Tbst>
                {
                    new Tbst { tbst_schluessel = "GRUSS", tbst_kuerzel = "[GRUSS]", tbst_text = "Ihre Filiale [FILIALE]" },
                    new Tbst { tbst_schluessel = "FILIALE", tbst_kuerzel = "[FILIALE]" }
                }
            };
            // This sets FILIALE to the branch's fili_kurz, "Markt". It runs before TextAufloesen
            // so that the token has a value when the text is resolved.
            helper.StandartTextFelderFuellen(filiale);
            Console.WriteLine("Text: " + helper.TextAufloesen("Mit freundlichen Gruessen, [GRUSS]"));
        }

        /// <summary>
        /// Only Anzeigetexte are printed, each indented by two spaces, and Fehlermeldungen are not
        /// shown. A result without errors prints just the title line.
        /// </summary>
        private static void _Zeige(string titel, FehlerObjekt fehler)
        {
            Console.WriteLine(titel + ":");
            foreach (var anzeigetext in fehler.Anzeigetexte)
            {
                Console.WriteLine("  " + anzeigetext);
            }
        }
    }
}
