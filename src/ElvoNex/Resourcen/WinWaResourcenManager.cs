using System.Globalization;
using System.Resources;

namespace ElvoNex.Resourcen
{
    /// <summary>
    /// Liefert die Texte einer Sprache; hat die Sprache keine Texte oder fehlt sie, die deutschen.
    /// </summary>
    public class WinWaResourcenManager
    {
        private static readonly ResourceManager _ResourceManager = new ResourceManager("GlobaleDefinitionen.ElvoNex.Resourcen.Texte", typeof(WinWaResourcenManager).Assembly);

        private readonly CultureInfo _Kultur;

        private WinWaResourcenManager(CultureInfo kultur)
        {
            _Kultur = kultur;
        }

        public static WinWaResourcenManager ErstelleResourcenManager(string sprache)
        {
            return new WinWaResourcenManager(CultureInfo.GetCultureInfo(sprache ?? string.Empty));
        }

        public string this[string key] => _ResourceManager.GetString(key, _Kultur);
    }
}
