namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Mandantendienst des Applikationsservers.
    /// </summary>
    public interface IMansService
    {
    }
}
