using System.Collections.Generic;

namespace GlobaleDefinitionen.Tests
{
    /// <summary>
    /// Eine Feldpruefung, die sich jeden Aufruf merkt und fuer jedes Element einen Fehler meldet,
    /// wenn sie einen Text hat.
    /// </summary>
    public class MeldendePruefung : IPruefung
    {
        private readonly string _Text;

        public MeldendePruefung(string text = null)
        {
            _Text = text;
        }

        public List<object> Elemente { get; } = new List<object>();

        public List<string> PropertyNamen { get; } = new List<string>();

        public FehlerObjekt Pruefe(object element, string propertyName = null)
        {
            Elemente.Add(element);
            PropertyNamen.Add(propertyName);
            return _Text == null ? new FehlerObjekt() : new FehlerObjekt(_Text);
        }
    }
}
