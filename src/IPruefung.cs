namespace GlobaleDefinitionen
{
    /// <summary>
    /// Prueft ein Element; ohne Eigenschaftsnamen das ganze Element.
    /// </summary>
    public interface IPruefung
    {
        FehlerObjekt Pruefe(object element, string propertyName = null);
    }
}
