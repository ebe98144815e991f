/*
 * Contract for IStAbbildung elements: initialise an empty element, report whether it can be edited
 * or deleted and whether it has changes, set its ElementStatus, and raise property changes.
 */
using System;
using System.ComponentModel;

namespace GlobaleDefinitionen
{
    public interface IStAbbildung : IAbbildung, IEquatable<Lieferant>, INotifyPropertyChanged
    {
        void InitialisiereLeeresElement();
        bool KannBearbeitetWerden();
        bool HatAenderungen();
        void SetzeElementStatusAuf(ElementStatus status);
        bool KannGeloeschtWerden();
    }

}
