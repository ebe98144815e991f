namespace GlobaleDefinitionen
{
    /// <summary>
    /// Der Lizenzdienst: ob eine Neuanlage lizenziert ist.
    /// </summary>
    public interface ILicensingProvider
    {
        bool IstFilialNeuanlageLizenziert(ServerParameter parameter);

        bool IstKasseNeuanlageLizenziert(ServerParameter parameter);
    }
}
