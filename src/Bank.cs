/*
 * A bank connection with one decimal column. Changes run through CheckPropertyChanged, and
 * equality and the hash code depend only on bank_bank.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Datenstruktur Bankverbindung
    /// </summary>
    [DataContract]
    public class Bank : AbbildungBasis, IEquatable<Bank>
    {
        #region Felder

        private decimal _bank_bank;

        #endregion

        [DataMember]
        public decimal bank_bank
        {
            get
            {
                return _bank_bank;
            }
            set
            {
                // Decimal equality decides whether anything changes, so setting 1.0m over 1.00m
                // leaves the status untouched.
                CheckPropertyChanged("bank_bank", ref _bank_bank, ref value);
            }
        }

        public bool Equals(Bank other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // This compares numeric value and not scale, so 1.0m equals 1.00m.
            return _bank_bank == other._bank_bank;
        }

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

            // An object of a derived type is never equal, even with the same bank_bank.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Bank)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return _bank_bank.GetHashCode();
            }
        }
    }
}
