using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class CashTicketPrinter : SmartProduct
    {
        public Cash Cash { get; private set; }

        public Printer Printer { get; private set; }

        public CashTicketPrinter(short moduleNr)
        {
            ModuleNr = moduleNr;
        }

        public void SetCash(Cash cash)
        {
            Cash = cash;
            DBKey.Key1 = new KeyElement(cash == null ? Int32.MinValue : cash.Id);
        }

        public void SetPrinter(Printer printer)
        {
            Printer = printer;
            DBKey.Key2 = new KeyElement(printer == null ? Int32.MinValue : printer.Id);
        }

        public void Update(CashTicketPrinter cashTicketPrinter)
        {
            SetCash(cashTicketPrinter.Cash);
            SetPrinter(cashTicketPrinter.Printer);
        }
    }
}
