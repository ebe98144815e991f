using System.Collections.Generic;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Definiert den Service für die allgemeine Bankprüfung.
    /// </summary>
    public interface IBankPruefer
    {
        /// <summary>
        /// The full list is passed so that one bank can be compared with the other entries.
        /// </summary>
        FehlerObjekt Pruefe(ServerParameter parameter, Bank bank, IList<Bank> liste);
    }
}
