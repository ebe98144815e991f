namespace GlobaleDefinitionen
{
    /// <summary>
    /// Ein Fehler: der Anzeigetext in der Sprache des Benutzers und die Fehlermeldung auf Deutsch.
    /// </summary>
    public class Fehler
    {
        public string Anzeigetext { get; set; }

        public string Fehlermeldung { get; set; }
    }
}
