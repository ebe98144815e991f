/*
 * Checks a Kass list together with FTP server and login data, and reports the outcome as a
 * FehlerObjekt.
 */
using System.Collections.ObjectModel;

namespace GlobaleDefinitionen
{
    public interface IKassenPruefer
    {
        FehlerObjekt Pruefe(ServerParameter serverParameter, ObservableCollection<Kass> liste, string ftpServer, string ftpLogin, string ftpPassword);
    }
}
