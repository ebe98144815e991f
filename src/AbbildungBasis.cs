using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Basis aller Abbildungen und Stammdatenobjekte: Status, Aenderungsverfolgung und ID.
    /// Ohne Ueberschreibung ist ein Element schluessellos.
    /// </summary>
    [DataContract]
    public abstract class AbbildungBasis : INotifyPropertyChanged, IAbbildungBasis
    {
        private ElementStatus _Status;

        /// <summary>
        /// Waehrend der Deserialisierung setzen die Eigenschaften ihre Werte, ohne den Status zu
        /// aendern.
        /// </summary>
        private bool _WirdDeserialisiert;

        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public ElementStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public Dictionary<string, object> ID => _ErmittleID();

        public virtual IComparable Kennzeichen => null;

        public virtual object Schluessel => null;

        public virtual string Bezeichnung => string.Empty;

        public virtual void AktualisiereZuletztgeaendert(ServerParameter serverParameter)
        {
        }

        protected virtual Dictionary<string, object> _ErmittleID()
        {
            return null;
        }

        /// <summary>
        /// Erzeugt die ID aus Paaren von Name und Wert.
        /// </summary>
        protected Dictionary<string, object> ErzeugeID(params object[] namenUndWerte)
        {
            var id = new Dictionary<string, object>();
            for (int i = 0; i < namenUndWerte.Length; i += 2)
            {
                id.Add((string)namenUndWerte[i], namenUndWerte[i + 1]);
            }

            return id;
        }

        /// <summary>
        /// Setzt einen geaenderten Wert, markiert ein unveraendertes oder gespeichertes Element als
        /// geaendert und meldet die Aenderung. Ein gleicher Wert aendert nichts.
        /// </summary>
        protected void CheckPropertyChanged<T>(string name, ref T feld, ref T wert)
        {
            if (EqualityComparer<T>.Default.Equals(feld, wert))
            {
                return;
            }

            feld = wert;
            if (!_WirdDeserialisiert && (_Status == ElementStatus.Unveraendert || _Status == ElementStatus.Gespeichert))
            {
                _Status = ElementStatus.Geaendert;
            }

            OnPropertyChanged(name);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Meldet den Namen des Mitglieds, auf das der Ausdruck endet.
        /// </summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> eigenschaft)
        {
            OnPropertyChanged(((MemberExpression)eigenschaft.Body).Member.Name);
        }

        /// <summary>
        /// Die Anzeigetexte der Pruefung, durch Zeilenumbrueche getrennt; leer ohne Fehler.
        /// </summary>
        protected string ErmittleFehlermeldung(string propertyName, IPruefung pruefung, object element)
        {
            return string.Join(Environment.NewLine, pruefung.Pruefe(element, propertyName).Anzeigetexte);
        }

        [OnDeserializing]
        private void _BeimDeserialisieren(StreamingContext kontext)
        {
            _WirdDeserialisiert = true;
        }

        [OnDeserialized]
        private void _NachDemDeserialisieren(StreamingContext kontext)
        {
            _WirdDeserialisiert = false;
        }
    }
}
