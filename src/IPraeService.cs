namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Praemiendienst des Applikationsservers.
    /// </summary>
    public interface IPraeService
    {
        bool IstPraemieVorhanden(ServerParameter parameter, string praemie);
    }
}
