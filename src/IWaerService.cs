namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Waehrungsdienst des Applikationsservers.
    /// </summary>
    public interface IWaerService
    {
        bool IstWaehrungVorhanden(ServerParameter parameter, string waehrung);
    }
}
