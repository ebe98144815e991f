namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Lieferantendienst des Applikationsservers.
    /// </summary>
    public interface ILiefService
    {
        bool IstGlnVorhanden(ServerParameter parameter, string gln, int keyLief);
    }
}
