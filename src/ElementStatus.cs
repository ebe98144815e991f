namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Bearbeitungsstatus eines Elementes. Unveraendert und Gespeichert bedeuten beide
    /// "nichts zu speichern"; Loeschen und Geloescht stehen beide fuer das Loeschen.
    /// </summary>
    public enum ElementStatus
    {
        Unveraendert,
        Neu,
        Geaendert,
        Loeschen,
        Geloescht,
        Gespeichert
    }
}
