namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Laenderdienst des Applikationsservers.
    /// </summary>
    public interface ILandService
    {
        bool IstLandVorhanden(ServerParameter parameter, string land);
    }
}
