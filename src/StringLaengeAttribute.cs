using System;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Die hoechste Laenge einer Zeichenkettenspalte.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StringLaengeAttribute : Attribute
    {
        public StringLaengeAttribute(int laenge)
        {
            Laenge = laenge;
        }

        public int Laenge { get; }
    }
}
