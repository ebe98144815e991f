/*
 * Gives each ExportKundenBereich section an explicit number: 1 through 11 in sequence, with
 * Historie set apart at 99.
 */
namespace GlobaleDefinitionen.ExportKunden
{
    public enum ExportKundenBereich
    {
        Kopf = 1,
        Adressdaten = 2,
        HauptAnsprechpartner = 3,
        AlleAnsprechpartner = 4,
        Stammdaten = 5,
        Familie = 6,
        Verein = 7,
        FamilieUndVerein = 8,
        Eigenschaften = 9,
        EigenschaftenEinsZuN = 10,
        Umsatz = 11,
        Historie = 99
    }
}
