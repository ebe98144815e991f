namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Benutzerdienst des Applikationsservers.
    /// </summary>
    public interface IBenuService
    {
        bool IstBenutzerVorhanden(ServerParameter parameter, int userId);
    }
}
