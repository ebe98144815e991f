/*
 * Carries a branch's return settings: the branch key and name, an optional RetoureAnschrift value
 * and the address types loaded with it. HatUngespeicherteAenderungen and SetzeStatusZurueck cover
 * the same parts, the element and each address type; one reads their statuses and the other resets
 * them. RetoureEinstellungen calls both on its branch object. None of the identifier members is
 * supported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	/// <summary>
    /// Datenstruktur der RetoureEinstellungen Anschriftsart.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07", IsReference = false), Serializable]
	public class RetEinstellungenFiliale : AbbildungBasis, IAbbildung
	{
	    protected string _FilialBezeichnung;
		protected int _KeyFili;
        protected short? _RetoureAnschrift;
        protected ObservableCollection<Anar> _Anschriftsarten;

		#region Properties
        
		[DataMember]
        public string FilialBezeichnung
        {
            get { return _FilialBezeichnung; }
            set
            {
                CheckPropertyChanged("FilialBezeichnung", ref _FilialBezeichnung, ref value);
            }
        }
        [DataMember]
		public int KeyFili
		{
			get { return _KeyFili; }
			set
			{
				CheckPropertyChanged("KeyFili", ref _KeyFili, ref value);
			}
		}

        [DataMember]
        public short? RetoureAnschrift
        {
            get { return _RetoureAnschrift; }
            set
            {
                CheckPropertyChanged("RetoureAnschrift", ref _RetoureAnschrift, ref value);
            }
        }

        [DataMember]
        public ObservableCollection<Anar> Anschriftsarten
        {
            // Created on first read, so the getter never returns null.
            get { return _Anschriftsarten ?? (_Anschriftsarten = new ObservableCollection<Anar>()); }
            set
            {
                CheckPropertyChanged("Anschriftsarten", ref _Anschriftsarten, ref value);
            }
        }

        /// <summary>
        /// Methode zur Ermittlung von ungespeicherten Änderungen.
        /// </summary>
        /// <returns>Gibt True oder False zurück.</returns>
        public bool HatUngespeicherteAenderungen()
        {
            // Einstellungen
            // hier wurde das Element selbst, nicht aber die Objekte innerhalb geaendert
            if (Status != ElementStatus.Unveraendert)
                return true;

            // Anschriftsarten
            if (_Anschriftsarten != null && _Anschriftsarten.Any())
            {
                // Reads the field rather than the property, so checking never creates the list; an
                // absent or empty list counts as unchanged.
                if (_Anschriftsarten.Any(anar => anar.Status != ElementStatus.Unveraendert))
                    return true;
            }

            return false;
        }
	    #endregion

	    protected override Dictionary<string, object> _ErmittleID()
		{
			// The ID, Kennzeichen, Schluessel and Bezeichnung all throw NotSupportedException, so
			// any code asking this element for them fails.
			throw new NotSupportedException();
		}

		public override IComparable Kennzeichen
		{
			get { throw new NotSupportedException(); }
		}

		public override object Schluessel
		{
			get { throw new NotSupportedException(); }
		}

		public override string Bezeichnung
		{
			get { throw new NotSupportedException(); }
		}

        /// <summary>
        /// Has no DataMember attribute, so under the class's DataContract it is not serialized.
        /// </summary>
        public byte Mandant { get; set; }

        public void SetzeStatusZurueck()
        {
            Status = ElementStatus.Unveraendert;
            // A null list leaves nothing more to reset; the field is read so that resetting does
            // not create the list.
            if (_Anschriftsarten == null)
                return;

            foreach (var anschriftsart in _Anschriftsarten)
            {
                anschriftsart.Status = ElementStatus.Unveraendert;
            }
        }
	}
}
