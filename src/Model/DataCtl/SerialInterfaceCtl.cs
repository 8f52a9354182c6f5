using System;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.Validater;
using ObsaTra.AppComponents;


namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Manages serial interfaces that scanners and printers share; an interface is stored once per
    /// type and port, and deleting one is refused while another device still uses it.
    /// </summary>
    public class SerialInterfaceCtl : SmartProductCtl
    {
        public SerialInterfaceCtl(SerialInterfaceFactory smartFactory, SerialInterfaceReservoir smartReservoir)
        {
			SetReservoir(smartReservoir);
			SetFactory(smartFactory);
        }

        internal SerialInterfaceReservoir GetReservoir()
        {
            return this.smartReservoir as SerialInterfaceReservoir;
        }

	    internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
	    {
		    LogWriter.Instance.Log(MessageType.BASIC, "Start löschen SerialInterface ", smartProduct);

		    SerialInterface serialInterface = (SerialInterface)smartProduct;

			// The onboard COM1 is never deleted through this method.
			if (serialInterface.InterfaceBaseType == InterfaceBaseTypeEnum.SERIAL_ONBOARD && serialInterface.GetSerialInterfacePortEnum() == SerialInterfacePortEnum.COM1)
			{
				LogWriter.Instance.Log(MessageType.INFO, "Serielles Interface COM1 soll nicht gelösch werden.");
				return false;
			}

			// Die Anzahl der Referenzierungen wird ermittelt.
		    if (this.GetDataLoader().GetScannerCtl().SerialInterfaceUsedCount(serialInterface.ModuleNr, serialInterface) +
		        this.GetDataLoader().GetPrinterCtl().SerialInterfaceUsedCount(serialInterface.ModuleNr, serialInterface) <= 1)
		    {
				// Es wird gelöscht. Die beiden Methoden SerialInterfaceUsedCount(...) geben die Anzahl der referenzierten Scanner bzw. Drucker zurück. 
				// Der vorliegende Delete-Aufruf kommt aus einer der beiden Verwendungen (Scanner bzw. Drucker), und die andere muss auch berücksichtigt werden.
				return base.Delete(serialInterface, preReporting);
		    }
		    else
		    {
				// Das serielle Interface wird ggf. noch von anderen Geräten verwendet.
				// In solchen Fällen darf es nicht gelöscht werden.
				LogWriter.Instance.Log(MessageType.INFO, "Serielles Interface sollte gelösch werden. Wurde es aber nicht, weil es noch genutzt wird.");
				// The delete flag is reset, so the interface is kept and still used by its other
				// devices.
				serialInterface.DeleteMeFlag = false;
			    return false;
		    }
	    }

	    internal override bool Alter(SmartProduct smartProduct)
	    {
			// Unterschiedliche SmartProducts (Scanner und Drucker) können auf ein und dasselbe SerialInterface referenzieren.
			// Deshalb wird ein bereits vorhandenes SerialInterface mit gleichem Typ und Port aktualisiert statt neu angelegt.
		    if (smartProduct == null)
		    {
			    return false;
		    }

		    if (smartProduct.DeleteMeFlag)
		    {
			    LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll gelöscht werden.");
			    return Delete(smartProduct);
		    }

		    SerialInterface serialInterface = smartProduct as SerialInterface;

		    // An interface with the same type and port is reused, so a second device updates that
		    // row instead of adding a duplicate.
		    SerialInterface alreadyExistedSerialInterface = GetInterfaceOrNull(serialInterface.ModuleNr, serialInterface.InterfaceBaseType, serialInterface.Port);

		    if (alreadyExistedSerialInterface == null)
		    {
			    return Insert(serialInterface);
		    }
		    else
		    {
				// Die serielle Schnittstelle hat denselben Type und Port.

				// Die Id der bereits vorhandenen seriellen Schnittstelle wird übernommen.
				serialInterface.RowID = alreadyExistedSerialInterface.RowID;

				// Und der Datenstand der eben editierten seriellen Schnittstelle wird übernommen.
				alreadyExistedSerialInterface.Update(serialInterface);

				// Its RowID was copied over above, so this DBKey refers to the existing row.
				return this.Update(alreadyExistedSerialInterface, serialInterface.DBKey);
			}
		}

		/// <summary>
		/// Liefert eine Kopie des vorhandenen SerialInterface mit Typ und Port
		/// oder ein neues mit Standardwerten.
		/// </summary>
	    internal SerialInterface GetOrCreateDefault(short moduleNr, InterfaceBaseTypeEnum type, int port)
	    {
		    // A clone, so callers can edit it without touching the reservoir object; the defaults
		    // are 9600 baud, 8N1.
		    SerialInterface searchedCloneSerialInterface
				= SerialInterface.Clone(this.GetReservoir().GetSmartProduct(moduleNr, type, port, false));

		    if (searchedCloneSerialInterface == null)
		    {
			    searchedCloneSerialInterface = new SerialInterface(moduleNr);
			    searchedCloneSerialInterface.SetTypeAndPort(type, port);
			    searchedCloneSerialInterface.Baud = 9600;
			    searchedCloneSerialInterface.Parity = "N";
			    searchedCloneSerialInterface.Bits = 8;
			    searchedCloneSerialInterface.Stop = 1;
		    }
		    return searchedCloneSerialInterface;
	    }

		internal SerialInterface GetInterfaceOrNull(short moduleNr, InterfaceBaseTypeEnum type, int port)
	    {
		    // USB and an unset port (int.MinValue) are never shared, so no match is searched for
		    // them.
		    if (port == int.MinValue || type == InterfaceBaseTypeEnum.USB)
		    {
			    return null;
		    }
			return this.GetReservoir().GetSmartProducts(moduleNr)
			    .Find(x => (x.InterfaceBaseType == type && x.Port == port));
		}

	    /// <summary>
	    /// A null interface and one marked for deletion count as equal, because saving would remove
	    /// the flagged one anyway.
	    /// </summary>
	    internal bool Equal(SerialInterface serialInterface_1, SerialInterface serialInterface_2)
	    {
		    if (serialInterface_1 == null && serialInterface_2 == null)
		    {
			    return true;
		    }
		    if (serialInterface_1 == null && serialInterface_2 != null)
		    {
			    if (serialInterface_2.DeleteMeFlag)
			    {
				    return true;
			    }
		    }
		    if (serialInterface_2 == null && serialInterface_1 != null)
		    {
			    if (serialInterface_1.DeleteMeFlag)
			    {
				    return true;
			    }
		    }
		    if (serialInterface_1 == null)
		    {
			    return false;
		    }
		    return serialInterface_1.Equals(serialInterface_2);
	    }

		internal string GetPrefixSerialMessage(SmartProduct smartProduct, bool printKey)
	    {
			if (printKey)
		    {
				return smartProduct.GetTechnicalDescription() + " ";
		    }
			else
		    {
				return "";
		    }
	    }
    }
}
