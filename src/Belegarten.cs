namespace GlobaleDefinitionen
{
    /// <summary>
    /// Enumeration von Belegarten, welche einen Vorgang generiert haben
    ///A: In diesem Bereich sind die Belegarten für die Kunden den Zahlen 10-110 zugewaesen
    ///B: Im allgemeinen Bereich ist den Belegarten die Zahlen 120 bis 170 zugewiesen
    /// </summary>
    public enum Belegarten
    {
        #region 
        /// <summary>
        /// ohne Nummernkreisbezug: (keyRech=0)
        /// Das Angebot wird am besten von Hand angelegt.
        /// Erzeugt keine Kases.
        /// </summary>
        Angebot = 10,

        /// <summary>
        /// ohne Nummernkreisbezug: (keyRech=0)
        /// Die Auftragsbestätigung wird automatisch angelegt, wenn der Vorgang in winWa<> geöffnet
        /// und noch nicht bestätigt wurde. Es werden Artikel je nach Buchung bestellt oder reserviert.
        /// Erzeugt noch keine Kases.
        /// </summary>
        Auftragsbestaetigung = 20,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Rechnung genutzt.
        /// Kases werden aus dem Vorgang erzeugt.
        /// </summary>
        Lieferschein = 30,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Rechnung genutzt.
        /// Kases werden aus dem Vorgang erzeugt.
        /// </summary>
        Rechnung = 40,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Stornorechnung genutzt.
        /// Kases werden aus der Originalrechnung copiert.
        /// </summary>
        Stornorechnung = 60,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Rechnung genutzt.
        /// Kases werden aus dem Vorgang erzeugt - abzüglich der Mahnkosten.
        /// </summary>
        Mahnung = 70,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis von Rechnung genutzt.
        /// Kases werden  aus dem Vorgang erzeugt - abzüglich der Mahnkosten.
        /// </summary>
        Mahnstufe1 = 71,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis von Rechnung genutzt.
        /// Kases werden aus dem Vorgang erzeugt - abzüglich der Mahnkosten.
        /// </summary>
        Mahnstufe2 = 72,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis von Rechnung genutzt.
        /// Kases werden aus dem Vorgang erzeugt - abzüglich der Mahnkosten.
        /// </summary>
        Mahnstufe3 = 73,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis von Rechnung genutzt.
        /// Kases werden aus dem Vorgang erzeugt - abzüglich der Mahnkosten.
        /// </summary>
        Mahnstufe4 = 74,

        /// <summary>
        /// ohne Nummernkreisbezug:(keyRech=0)
        /// der Typ Angebot wird erstellt. Beim Kopieren wird gleichen Kunden der gleiche VorgangsTyp eingesetzt.
        /// </summary>
        KopieMitGleichemKunden = 80,

        /// <summary>
        /// ohne Nummernkreisbezug: (keyRech=0)
        /// der Typ Angebot wird erstellt. Beim Kopieren wird ein neuer Kunde in den VorgangsTyp eingesetzt.
        /// </summary>
        KopieMitNeuemKunden = 90,

        /// <summary>
        /// ohne Nummernkreisbezug: (keyRech=0)
        /// Ein Bestellbrief kann in optionalen Feldern/Masken die Daten von Personal und Wiedervorlagen enthalten.
        /// </summary>
        Bestellbrief = 110,
        #endregion

        #region 
        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Lagerretoure genutzt.
        /// Kases werden aus dem Vorgang erzeugt; im Buchungskontrollfenster sind keine Kasen-Wdh druckbar.
        /// </summary>
        Lagerretoure = 120,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Kundenretoure genutzt.
        /// Kases werden aus dem Vorgang erzeugt; im Buchungskontrollfenster sind keine Kasen-Wdh druckbar.
        /// </summary>
        Kundenretoure = 130,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Lagerretoure genutzt.
        /// Kases werden aus dem Vorgang erzeugt; im Buchungskontrollfenster sind keine Kasen-Wdh druckbar.
        /// </summary>
        LagerretoureMahnung = 140,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Kundenretoure genutzt.
        /// Kases werden aus dem Vorgang erzeugt; im Buchungskontrollfenster sind keine Kasen-Wdh druckbar.
        /// </summary>
        KundenretoureMahnung = 150,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Kundenretoure genutzt.
        /// Kases werden aus dem Vorgang erzeugt; im Buchungskontrollfenster sind keine Kasen-Wdh druckbar.
        /// </summary>
        KundenretoureAkzeptiert = 160,

        /// <summary>
        /// mit Nummernkreisbezug: Es wird der Nummernkreis der Lagerretoure genutzt.
        /// Kases werden aus dem Vorgang erzeugt; im Buchungskontrollfenster sind keine Kasen-Wdh druckbar.
        /// </summary>
        KundenretoureAbgelehnt = 170,
        #endregion
    }
}
