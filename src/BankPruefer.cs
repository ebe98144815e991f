/*
 * Checks one bank entry of a list: it first reports a duplicate bank number within the supplied
 * list, then appends whatever the injected IPruefung finds for the bank. Each call to Pruefe
 * reinitialises the per-call fields and resource managers before checking, so the returned
 * FehlerObjekt holds only that call's errors.
 */
using System.Collections.Generic;
using System.Linq;
using GlobaleDefinitionen;

using ElvoNex.Resourcen;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// Klasse um die einzelnen Bankdaten zu pruefen, auch die Pruefung auf doppelte Banknr
    /// wird hier durchgefuehrt.
    /// </summary>
    public class BankPruefer : IBankPruefer
    {
        private readonly IPruefung _BankPruefung;

        private WinWaResourcenManager _ResourcenManager;
        /// <summary>
        /// Built for "DE" in every call, so Fehlermeldung stays German while Anzeigetext follows
        /// ServerParameter.Sprache.
        /// </summary>
        private WinWaResourcenManager _ResourcenManagerDe;

        private ServerParameter _ServerParameter;
        private Bank _Bank;
        private IList<Bank> _BankListe;
        private FehlerObjekt _Fehler;

        /// <summary>
        /// Defaults the field-level check to a new BankPruefung; the other constructor lets callers
        /// inject any IPruefung.
        /// </summary>
        public BankPruefer() : this(new BankPruefung())
        {
        }

        public BankPruefer(IPruefung bankPruefung)
        {
            this._BankPruefung = bankPruefung;
        }

        public FehlerObjekt Pruefe(ServerParameter parameter, Bank bank, IList<Bank> liste)
        {
            this._Initialisiere(parameter, bank, liste);
            this._PruefeBank();
            return this._Fehler;
        }

        private void _Initialisiere(ServerParameter parameter, Bank bank, IList<Bank> liste)
        {
            this._ServerParameter = parameter;
            this._Bank = bank;
            this._BankListe = liste;
            this._ResourcenManager = WinWaResourcenManager.ErstelleResourcenManager(this._ServerParameter.Sprache);
            this._ResourcenManagerDe = WinWaResourcenManager.ErstelleResourcenManager("DE");
            this._Fehler = new FehlerObjekt();
        }

        private void _PruefeBank()
        {
            this._PruefAufDoppelteBankNr();
            this._Fehler.AddRange(this._BankPruefung.Pruefe(this._Bank, string.Empty));
        }

        private void _PruefAufDoppelteBankNr()
        {
            // The list is expected to contain the checked bank itself, hence more than one match
            // means a duplicate: for bank numbers 10, 10, 20, checking either 10 counts 2 and
            // reports.
            if (this._BankListe.Count(b => b.bank_bank == this._Bank.bank_bank) > 1)
            {
                this._Fehler.Add(new Fehler
                                     {
                                         Anzeigetext = string.Format(this._ResourcenManager["DoppelteBankNr"], this._Bank.bank_bank),
                                         Fehlermeldung = string.Format(this._ResourcenManagerDe["DoppelteBankNr"], this._Bank.bank_bank)
                                     });
            }
        }
    }
}
