/*
 * Pairs a decimal number with a Mans record, marked only [Serializable] and without a data
 * contract.
 */
using System;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Standardwerte
    /// </summary>
    [Serializable]
    public class Standardwerte
    {
        public Decimal Nummer { get; set; }

        public Mans Mans { get; set; }
    }
}
