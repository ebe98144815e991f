// Stand-in for the licence server. No licence can be had here, so it refuses every new branch and
// every new till.
namespace GlobaleDefinitionen.Stubs
{
    /// <summary>
    /// Der Lizenzdienst; lehnt jede Neuanlage ab.
    /// </summary>
    public class LizenzDienst : ILicensingProvider
    {
        public bool IstFilialNeuanlageLizenziert(ServerParameter parameter)
        {
            return false;
        }

        public bool IstKasseNeuanlageLizenziert(ServerParameter parameter)
        {
            return false;
        }
    }
}
