/*
 * The public surface of AbbildungBasis: its status, ID, key values, display name and the update
 * hook.
 */
using System;
using System.Collections.Generic;

namespace GlobaleDefinitionen.Interfaces
{
    /// <summary>
    /// Die oeffentlichen Mitglieder von <see cref="AbbildungBasis"/>.
    /// </summary>
    public interface IAbbildungBasis
    {
        ElementStatus Status { get; set; }

        /// <summary>
        /// This is rebuilt on every read and is null unless a subclass overrides _ErmittleID.
        /// </summary>
        Dictionary<string, object> ID { get; }

        IComparable Kennzeichen { get; }

        object Schluessel { get; }

        string Bezeichnung { get; }

        void AktualisiereZuletztgeaendert(ServerParameter serverParameter);
    }
}
