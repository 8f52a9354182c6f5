using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CashCtl : SmartProductCtl
    {
        public CashCtl(CashFactory smartFactory, CashReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal CashReservoir GetReservoir()
        {
            return smartReservoir as CashReservoir;
        }

        internal void SetSerialInterfaces(SerialInterfaceReservoir serialInterfaceReservoir)
        {
            foreach (Cash cash in GetReservoir().GetSmartProducts())
            {
                if (cash.SerialInterface != null)
                {
                    SerialInterface serialInterface = serialInterfaceReservoir.GetSmartProduct(cash.ModuleNr, cash.SerialInterface.InterfaceBaseType, cash.SerialInterface.Port, true);
                    if (serialInterface != null)
                    {
                        cash.SetSerialInterface(serialInterface);
                    }
                    else
                    {
                        LogWriter.Instance.Log(MessageType.ERROR, "Für die Kasse konnte das Interface nicht geladen werden!", cash);
                    }
                }
            }
        }

        internal void SetNetworkInterfaces(NetworkInterfaceReservoir networkInterfaceReservoir)
        {
            foreach (Cash cash in GetReservoir().GetSmartProducts())
            {
                if (cash.NetworkInterface != null)
                {
                    cash.SetNetworkInterface(networkInterfaceReservoir.GetSmartProduct(new DBKey(cash.ModuleNr, cash.NetworkInterface.Id), cash.NetworkInterface));
                }
            }
        }

        /// <summary>
        /// Interfaces are written before the cash so that a new network interface has its id when
        /// the cash row refers to it.
        /// </summary>
        internal bool SaveWithInterfaces(Cash cash, NetworkInterface oldNetworkInterface, bool newEntry)
        {
            if (cash.SerialInterface != null)
            {
                this.GetDataLoader().GetSerialInterfaceCtl().Alter(cash.SerialInterface);
                if (cash.SerialInterface.DeleteMeFlag)
                {
                    cash.SetSerialInterface(null);
                }
            }

            this.GetDataLoader().GetNetworkInterfaceCtl().AlterNetworkInterface(cash.NetworkInterface, oldNetworkInterface);

            return newEntry ? this.Insert(cash) : this.Update(cash, cash.DBKey);
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen Cash ", smartProduct);
            Cash cash = (Cash)smartProduct;

            if (cash.SerialInterface != null)
            {
                this.GetDataLoader().GetSerialInterfaceCtl().Delete(cash.SerialInterface, preReporting);
            }

            if (cash.NetworkInterface != null)
            {
                this.GetDataLoader().GetNetworkInterfaceCtl().Delete(cash.NetworkInterface, preReporting);
            }

            return base.Delete(cash, preReporting);
        }
    }
}
