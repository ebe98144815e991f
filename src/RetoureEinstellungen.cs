/*
 * Bundles a client's return settings: the branch settings object, a voucher type string, an option
 * list, the Mans record and the client's addresses. SetzeStatusZurueck marks all of these
 * unchanged, and HatUngespeicherteAenderungen reports whether any of them is not. Both cover the
 * same five parts and hand the branch to its own methods. The element has no identity of its own:
 * its ID and key are null and its label is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	/// <summary>
    /// Datenstruktur RetoureEinstellungen Stammdaten.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07", IsReference = false), Serializable]
    public class RetoureEinstellungen : AbbildungBasis, IAbbildung
	{

	  #region property
      private RetEinstellungenFiliale _RetourenFiliale;
      
      /// <summary>
      /// Objekt für die Einstellungen von Retouren Filiale
      /// </summary>
      [DataMember]
      public RetEinstellungenFiliale RetourenFiliale
      {
          get { return _RetourenFiliale; }
          set 
          { 
              // Always raises the change notification, even when the same object is set again,
              // unlike the CheckPropertyChanged setters for Mans and MandantAdressen.
              _RetourenFiliale = value;
              OnPropertyChanged(nameof(RetourenFiliale));
          }
      }

      private string _RetourenGutscheinart;
      
      /// <summary>
      /// Gutscheinart wird für die Erstellung eines Retourengutscheins benoetigt.
      /// </summary>
      [DataMember]
      public string RetourenGutscheinart
      {
          get { return _RetourenGutscheinart; }
          set 
          { 
              _RetourenGutscheinart = value;
              OnPropertyChanged(nameof(RetourenGutscheinart));
          }
      }

      private IList<Opti> _OptionsListe;

      [DataMember]
      public IList<Opti> OptionsListe
      {
         // Creates an empty List on first read. The setter accepts any IList, including null,
         // which the next read replaces with a new empty list.
         get { return _OptionsListe ?? (_OptionsListe = new List<Opti>());}
          set
          {
              _OptionsListe = value;
                      OnPropertyChanged(nameof(OptionsListe));
          }
      }

      protected Mans _Mans;
    
      /// <summary>
      /// Objekt Mandanten-Stammdaten.
      /// </summary>
      [DataMember]
      public Mans Mans
      {
          get { return _Mans; }
          set
          {
              CheckPropertyChanged("Mans", ref _Mans, ref value);
          }
      }

      protected ObservableCollection<Adre> _MandantAdressen;

      /// <summary>
      /// Liste Mandanten Anschriften
      /// </summary>
      [DataMember]
      public ObservableCollection<Adre> MandantAdressen
      {
          get { return _MandantAdressen ?? (_MandantAdressen = new ObservableCollection<Adre>()); }
          set
          {
              CheckPropertyChanged("MandantAdressen", ref _MandantAdressen, ref value);
          }
      }
      #endregion

      /// <summary>
      /// Methode zum Zurücksetzen der Ungespeicherten Änderungen.
      /// </summary>
      public void SetzeStatusZurueck()
      {
          // Works on the backing fields, so parts that were never created stay null and are
          // skipped instead of being created just to be reset.
          Status = ElementStatus.Unveraendert;
          if (_Mans != null)
              _Mans.Status = ElementStatus.Unveraendert;
          if (_MandantAdressen != null)
          {
              foreach (var adre in _MandantAdressen)
              {
                  adre.Status = ElementStatus.Unveraendert;
              }
          }
          if (_OptionsListe != null)
          {
              foreach (var opti in _OptionsListe)
              {
                  opti.Status = ElementStatus.Unveraendert;
              }
          }
          if (_RetourenFiliale != null)
          {
              // The branch resets its own status and each of its address types.
              _RetourenFiliale.SetzeStatusZurueck();
          }
      }

	    /// <summary>
	    /// Methode zur Ermittlung von Ungespeicherten Änderungen.
	    /// </summary>
	    /// <returns>Gibt True oder False zurück.</returns>
        public bool HatUngespeicherteAenderungen()
        {
            // hier wurde das Element selbst, nicht aber die Objekte innerhalb geaendert
            if (Status != ElementStatus.Unveraendert)
                return true;

            // Mandanten
            if (_Mans != null && _Mans.Status  != ElementStatus.Unveraendert)
                return true;
            
            // die Liste der Mandanten Adressen
            if (_MandantAdressen != null)
            {
                // A single changed address makes the whole element count as changed.
                if (_MandantAdressen.Any(mand => mand.Status != ElementStatus.Unveraendert))
                    return true;
            }
            
            // die Option
            if (_OptionsListe != null)
            {
                // The option entries are checked like the addresses, with any one not Unveraendert
                // deciding.
                if (_OptionsListe.Any(opti => opti.Status != ElementStatus.Unveraendert))
                    return true;
            }
            
            // die Filiale und Ihre Anschrift
            if (_RetourenFiliale != null && _RetourenFiliale.HatUngespeicherteAenderungen())
                return true;

            // Reached only when the element and every present part are Unveraendert; a part that
            // is null counts as unchanged.
            return false;
        }

        protected override Dictionary<string, object> _ErmittleID()
		{
			// Returns null, not an empty dictionary, so code reading this ID must allow for null.
			return null;
		}

		public override IComparable Kennzeichen
		{
			get { return null; }
		}

		public override object Schluessel
		{
			get { return null; }
		}

		public override string Bezeichnung
		{
			get { return string.Empty; }
		}

        [IgnoreDataMember]
        public byte Mandant { get; set; }
	}
}
