/*
 * Holds the options of one till: its till record, print options carrying header and footer image
 * paths, print settings, error messages and a selection flag. Change tracking and status resets
 * cover the record and both print lists, while the error messages and the selection flag stay
 * outside them. SetzeKassenoptionenAufGespeichert is the step after a save: it rewrites image
 * paths, marks everything as Gespeichert and then re-announces the computed properties. Key,
 * identity and Mandant all go through Kassendaten, which is never created on demand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
    [DataContract]
    public class Kassenoptionen : AbbildungBasis, IAbbildung, IEquatable<Kassenoptionen>
    {
        private bool                   _IstAusgewaehlt;
        private Kass                   _Kassendaten;
        private ObservableCollection<Druo>  _Druckoptionen;
        private ObservableCollection<Optik> _Druckeinstellungen;
        private ObservableCollection<string> _Fehlermeldungen;

        /// <summary>
        /// Kassendaten and the lists are not created on read, so a null record or list is simply
        /// skipped. Fehlermeldungen and IstAusgewaehlt are not looked at.
        /// </summary>
        public bool HatAenderungen()
        {
            if (Status != ElementStatus.Gespeichert)
            {
                return true;
            }

            if (Kassendaten != null && Kassendaten.Status != ElementStatus.Gespeichert)
            {
                return true;
            }

            if (Druckoptionen != null)
            {
                if (Druckoptionen.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            if (Druckeinstellungen != null)
            {
                if (Druckeinstellungen.Any(x => x.Status != ElementStatus.Gespeichert))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when both print lists exist and each holds at least one entry; one empty or
        /// null list is enough for false.
        /// </summary>
        public bool HatEinstellungen => Druckeinstellungen != null
                                        && Druckeinstellungen.Any()
                                        && Druckoptionen != null
                                        && Druckoptionen.Any();

        /// <summary>
        /// Without a till record the getter yields false, and the setter drops the value without
        /// raising a change notice.
        /// </summary>
        public bool ExportiereEinstellungen
        {
            get
            {
                if (_Kassendaten == null)
                {
                    return false;
                }

                return _Kassendaten.kass_export_einstellungen;
            }
            set
            {
                if (_Kassendaten == null)
                {
                    return;
                }
                _Kassendaten.kass_export_einstellungen = value;
                OnPropertyChanged(() => ExportiereEinstellungen);
            }
        }
        /// <summary>
        /// Shows only the first message. A null or empty list gives an empty string, but a null
        /// first entry comes through as null.
        /// </summary>
        public string FehlerText
        {
            get
            {
                if (Fehlermeldungen == null || !Fehlermeldungen.Any())
                {
                    return string.Empty;
                }

                return Fehlermeldungen.FirstOrDefault();
            }
        }

        [DataMember]
        public bool IstAusgewaehlt
        {
            get => _IstAusgewaehlt;
            set
            {
                _IstAusgewaehlt = value;
                OnPropertyChanged(() => IstAusgewaehlt);
            }
        }

        [DataMember]
        public Kass Kassendaten
        {
            get => _Kassendaten;
            set
            {
                _Kassendaten = value;
                OnPropertyChanged(() => Kassendaten);
            }
        }

        [DataMember]
        public ObservableCollection<Druo> Druckoptionen
        {
            get => _Druckoptionen;
            set
            {
                _Druckoptionen = value;
                OnPropertyChanged(() => Druckoptionen);
            }
        }

        [DataMember]
        public ObservableCollection<Optik> Druckeinstellungen
        {
            get => _Druckeinstellungen;
            set
            {
                _Druckeinstellungen = value;
                OnPropertyChanged(() => Druckeinstellungen);
            }
        }

        [DataMember]
        public ObservableCollection<string> Fehlermeldungen
        {
            get => _Fehlermeldungen;
            set
            {
                _Fehlermeldungen = value;
                OnPropertyChanged(() => Fehlermeldungen);
            }
        }

        /// <summary>
        /// The till number serves as the single ID part here and as Kennzeichen and Schluessel
        /// below; all of these throw a NullReferenceException while Kassendaten is null.
        /// </summary>
        protected override Dictionary<string, object> _ErmittleID()
        {
            return ErzeugeID("Kassendaten.kass_kasse", Kassendaten.kass_kasse);
        }

        public override IComparable Kennzeichen => Kassendaten.kass_kasse;
        
        public override object Schluessel => Kassendaten.kass_kasse;
        
        public override string Bezeichnung => Kassendaten.kass_bez;
        
        [IgnoreDataMember]
        public byte Mandant
        {
            get => Kassendaten.Mandant;
            set => Kassendaten.Mandant = value;
        }

        /// <summary>
        /// Order matters: image paths are rewritten before the statuses are reset, and the notices
        /// come last so that HatEinstellungen, FehlerText and ExportiereEinstellungen are re-read
        /// from the final state.
        /// </summary>
        public void SetzeKassenoptionenAufGespeichert()
        {
            SetzeBilderAufBmp();
            SetzeElementStatusAuf(ElementStatus.Gespeichert);
            AktualisiereProterties();
        }
        
        /// <summary>
        /// Sets the user id to 0 and the PC name to an empty string on every print setting; it
        /// leaves all statuses unchanged.
        /// </summary>
        public void SetzeKasseneinstellungenAufGespeichert(ServerParameter serverParameter)
        {
            if (Druckeinstellungen != null && Druckeinstellungen.Any())
            {
                Druckeinstellungen.Each(x => x.opti_userid = 0);
                Druckeinstellungen.Each(x => x.opti_pcname = "");
            }
        }

        /// <summary>
        /// HatEinstellungen and FehlerText have no setters, and ExportiereEinstellungen depends on
        /// Kassendaten, so changes to their sources must be announced here.
        /// </summary>
        public void AktualisiereProterties()
        {
            OnPropertyChanged(() => HatEinstellungen);
            OnPropertyChanged(() => FehlerText);
            OnPropertyChanged(() => ExportiereEinstellungen);
        }

        /// <summary>
        /// For each print option with a non-empty header or footer image path, a path containing
        /// "[LOESCHEN]" becomes empty and any other path gets the extension .bmp: "kopf.png"
        /// becomes "kopf.bmp" and "logo" becomes "logo.bmp". The matching image property is set to
        /// null. Options whose path is null or empty keep their image property.
        /// </summary>
        public void SetzeBilderAufBmp()
        {
            if (Druckoptionen != null)
            {
                foreach (Druo druo in Druckoptionen)
                {
                    if (!string.IsNullOrEmpty(druo.bkgrafik))
                    {
                        druo.bkgrafik = druo.bkgrafik.Contains("[LOESCHEN]")
                                            ? string.Empty
                                            : Path.ChangeExtension(druo.bkgrafik, ".bmp");
                        druo.BonKopfGrafik = null;
                    }

                    if (!string.IsNullOrEmpty(druo.bsgrafik))
                    {
                        druo.bsgrafik = druo.bsgrafik.Contains("[LOESCHEN]")
                                            ? string.Empty
                                            : Path.ChangeExtension(druo.bsgrafik, ".bmp");
                        druo.BonFussGrafik = null;
                    }
                }
            }
        }

        /// <summary>
        /// Covers the same parts as HatAenderungen: the options themselves, the till record and
        /// each entry of both print lists. Null or empty lists are skipped.
        /// </summary>
        public void SetzeElementStatusAuf(ElementStatus status)
        {
            Status = status;
            if (Kassendaten != null)
            {
                Kassendaten.Status = status;
            }

            if (Druckoptionen != null && Druckoptionen.Any())
            {
                Druckoptionen.Each(x => x.Status = status);
            }

            if (Druckeinstellungen != null && Druckeinstellungen.Any())
            {
                Druckeinstellungen.Each(x => x.Status = status);
            }
        }

        #region Implementation of IEquatable<Kassenoptionen>
        public bool Equals(Kassenoptionen other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality covers both print lists and the till record; IstAusgewaehlt and
            // Fehlermeldungen are ignored.
            return _VergleicheDruckoptionen(other) && _VergleicheDruckeinstellungen(other) && _VergleicheKasse(other);
        }

        private bool _VergleicheDruckoptionen(Kassenoptionen other)
        {
            // Mutual containment, so order and repeats do not count: [A, B, B] equals [B, A]. A
            // null list equals only a null list, not an empty one.
            return (_Druckoptionen == null && other._Druckoptionen == null)
                   || ( _Druckoptionen != null && other._Druckoptionen != null && _Druckoptionen.All(other._Druckoptionen.Contains) && other._Druckoptionen.All(_Druckoptionen.Contains));
        }

        private bool _VergleicheDruckeinstellungen(Kassenoptionen other)
        {
            return ( _Druckeinstellungen == null && other._Druckeinstellungen == null)
                   || (_Druckeinstellungen != null && other._Druckeinstellungen != null && _Druckeinstellungen.All(other._Druckeinstellungen.Contains) && other._Druckeinstellungen.All(_Druckeinstellungen.Contains));
        }

        private bool _VergleicheKasse(Kassenoptionen other)
        {
            return Equals(_Kassendaten, other._Kassendaten);
        }
        #endregion

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type check, so a derived instance never equals a plain Kassenoptionen.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Kassenoptionen) obj);
        }

        /// <summary>
        /// Like Equals: the till record and the distinct members of both lists in any order.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = (_Kassendaten != null ? _Kassendaten.GetHashCode() : 0);
                // Each list hash is folded in with the 397 multiplier; unchecked lets the products
                // wrap on overflow.
                hashCode = ( hashCode * 397 ) ^ _Druckoptionen.ErmittleHashCode();
                hashCode = ( hashCode * 397 ) ^ _Druckeinstellungen.ErmittleHashCode();
                return hashCode;
            }
        }
        #endregion

        #region Operatorenüberladung für == und !=
        public static bool operator ==(Kassenoptionen left, Kassenoptionen right)
        {
            // object.Equals makes two nulls equal and one null unequal before it calls
            // Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(Kassenoptionen left, Kassenoptionen right)
        {
            return !Equals(left, right);
        }
        #endregion
    }
}
