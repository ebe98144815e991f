using System;
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Extensions
{
    /// <summary>
    /// Erweiterungen fuer Aufzaehlungen.
    /// </summary>
    public static class AufzaehlungErweiterungen
    {
        public static void Each<T>(this IEnumerable<T> liste, Action<T> aktion)
        {
            foreach (var element in liste)
            {
                aktion(element);
            }
        }

        /// <summary>
        /// Gleich, wenn beide null sind oder jede Liste jedes Element der anderen enthaelt;
        /// Reihenfolge und Anzahl zaehlen nicht.
        /// </summary>
        public static bool IstGleich<T>(this IEnumerable<T> liste, IEnumerable<T> andere)
        {
            if (liste == null || andere == null)
            {
                return liste == null && andere == null;
            }

            return liste.All(andere.Contains) && andere.All(liste.Contains);
        }

        /// <summary>
        /// Passend zu IstGleich: haengt weder von Reihenfolge noch Anzahl ab; 0 fuer null.
        /// </summary>
        public static int ErmittleHashCode<T>(this IEnumerable<T> liste)
        {
            return liste == null ? 0 : liste.Distinct().Aggregate(0, (hashWert, element) => hashWert ^ element.GetHashCode());
        }
    }
}
