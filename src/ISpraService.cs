namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Sprachdienst des Applikationsservers.
    /// </summary>
    public interface ISpraService
    {
        bool IstSpracheVorhanden(ServerParameter parameter, string sprache);
    }
}
