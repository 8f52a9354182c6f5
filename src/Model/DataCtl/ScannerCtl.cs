/*
 * Manages scanners and their serial interfaces. After loading, each scanner's interface is
 * replaced by the reservoir instance. Saving a scanner stores the scanner, then its interface
 * through SerialInterfaceCtl.Alter, then relinks the scanner to whatever interface record that
 * produced. Usage counts per interface feed the delete logic, which removes a CAN scanner
 * interface only when no other scanner uses it and also removes the scanner's self-service points.
 * A missing module key for the scanner's button input can be built from the scanner and stored
 * after validation.
 */
using System;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.Validater;
using ObsaTra.AppComponents;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.DataCtl
{
    public class ScannerCtl : SmartProductCtl
    {
        public ScannerCtl(ScannerFactory smartFactory, ScannerReservoir smartReservoir)
        {
			SetReservoir(smartReservoir);
			SetFactory(smartFactory);
        }

        internal ScannerReservoir GetReservoir()
        {
            return this.smartReservoir as ScannerReservoir;
        }

		internal void SetSerialInterfaces(SerialInterfaceReservoir serialInterfaceReservoir)
		{
			foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
			{
				foreach (Scanner scanner in this.GetReservoir().GetSmartProducts(moduleNr))
				{
					if (scanner.SerialInterface != null)
					{
						// If the lookup fails, the missing key is logged and the scanner is
						// detached, with a null interface and base type NONE.
						SerialInterface serialInterface = serialInterfaceReservoir.GetSmartProduct(scanner.SerialInterface.DBKey, true);
						if (serialInterface == null)
						{
							LogWriter.Instance.Log(MessageType.ERROR, "Das Interface des Scanners konnte nicht geladen werden!");
							LogWriter.Instance.Log(MessageType.ERROR, "Key: " + scanner.SerialInterface.DBKey.ToString());
							scanner.SetSerialInterface(serialInterface, InterfaceBaseTypeEnum.NONE);
						}
						else
						{
							scanner.SetSerialInterface(serialInterface, serialInterface.InterfaceBaseType);
						}
					}
				}
			}
		}

	    internal bool Com1IsUsed(short moduleNr)
	    {
		    // Interfaces flagged for deletion do not count as occupying COM1.
		    foreach (Scanner scanner in this.GetReservoir().GetSmartProducts(moduleNr))
		    {
			    if (scanner.SerialInterface != null)
			    {
				    if (scanner.SerialInterface.DeleteMeFlag == false)
				    {
					    if (scanner.SerialInterface.GetSerialInterfacePortEnum() ==
					        SerialInterfacePortEnum.COM1)
					    {
						    return true;
					    }
				    }
			    }
		    }
		    return false;
	    }

	    internal int SerialInterfaceUsedCount(short moduleNr, SerialInterface serialInterface)
	    {
		    int usedCount = 0;
		    // Counts the scanners of the module whose interface has the same DBKey and logs each
		    // one; SerialInterfaceCtl.Delete adds the printer count to this to decide whether to
		    // delete.
		    foreach (Scanner scanner in this.GetReservoir().GetSmartProducts(moduleNr))
		    {
			    if (scanner.SerialInterface != null)
			    {
#pragma warning disable CA1307 // "Equals" ... prefer overload with StringComparison
				    if (scanner.SerialInterface.DBKey.Equals(serialInterface.DBKey))
#pragma warning restore CA1307 // "Equals" ... prefer overload with StringComparison
				    {
					    usedCount++;
#pragma warning disable CA1305 // Specify IFormatProvider
					    LogWriter.Instance.Log(MessageType.INFO, serialInterface.GetTechnicalDescription() + " wird genutzt in " + scanner.GetTechnicalDescription());
#pragma warning restore CA1305 // Specify IFormatProvider
				    }
			    }
		    }
		    return usedCount;
	    }

	    internal bool SaveWithSerialInterface(Scanner scanner, bool newEntry)
	    {
#pragma warning disable IDE0045 // Convert to conditional expression
		    if (newEntry)
#pragma warning restore IDE0045 // Convert to conditional expression
		    {
			    // A failed insert or update returns false before the interface is touched.
			    if (!this.Insert(scanner))
			    {
				    return false;
			    }
		    }
		    else
		    {
			    if (!this.Update(scanner, scanner.DBKey))
			    {
				    return false;
			    }
		    }
		    // Alter may delete a flagged interface, insert a new one, or merge into an existing
		    // one with the same type and port by taking over its RowID, so the scanner is relinked
		    // afterwards.
		    this.GetDataLoader().GetSerialInterfaceCtl().Alter(scanner.SerialInterface);

		    this.RewireSerialInterface(scanner);

		    return true;
	    }

	    private void RewireSerialInterface(Scanner scanner)
	    {
		    // A missing or deletion-flagged interface is detached; otherwise the stored instance
		    // is fetched by DBKey, which after a merge is the record that already existed.
		    if ((scanner.SerialInterface == null) || (scanner.SerialInterface.DeleteMeFlag))
		    {
			    scanner.SetSerialInterface(null, scanner.InterfaceBaseType);
		    }
		    else
		    {
			    SerialInterface serialInterface
				    = this.GetDataLoader().GetSerialInterfaceCtl().GetReservoir().GetSmartProduct(
					    scanner.SerialInterface.DBKey, false);
			    scanner.SetSerialInterface(serialInterface, scanner.InterfaceBaseType);
		    }

		    // The scanner passed in may not be the reservoir's own object, so the reservoir
		    // instance, if found, gets the same link.
		    Scanner reservoirScanner = this.GetReservoir().GetSmartProduct(scanner.DBKey, true);

		    reservoirScanner?.SetSerialInterface(scanner.SerialInterface, scanner.InterfaceBaseType);
	    }

		internal Key CreateMissingButtonInputKey(Scanner scanner)
		{
			// Returns null when no bus and number can be parsed, when the module has no CAN node
			// on that bus, or when a key already exists at that module, bus and sequence number; a
			// non-null key is not stored yet.
			if (!MuxScanner.TryParseKeyNodeNr(scanner, out int busId, out int number))
			{
				return null;
			}

			CanNode canNode = this.GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(scanner.ModuleNr, busId);
			if (canNode == null)
			{
				LogWriter.Instance.Log(
					MessageType.WARNING,
					$"Zur Tastenkennung des Scanners gibt es keinen CAN-Knoten mit BusId {busId}",
					scanner);
				return null;
			}

			KeyCtl keyCtl = this.GetDataLoader().GetKeyCtl();
			Key key = keyCtl.CreateNewKey(number, canNode, KeyTypeEnum.MODULE);
			if (keyCtl.GetKey(key.ModuleNr, key.GetBusId(), key.SequenceNumber) != null)
			{
				return null;
			}

			return key;
		}

		internal bool PersistButtonInputKey(Key key, SscMessageContainer sscMessageContainer)
		{
			KeyValidator keyValidator = new KeyValidator();
			// Errors already present in the container also block the insert, since only HasError
			// is checked after validating.
			keyValidator.Validate(key, sscMessageContainer);
			if (sscMessageContainer.HasError())
			{
				return false;
			}

			return this.GetDataLoader().GetKeyCtl().Insert(key);
		}

	    internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
	    {
		    // Falls sich nur noch ein Scanner das (und das ist der, der gelöscht wird) serielles Interface teilt, dann wird auch das Interface gelöscht. 
		    // Ggf. wird das serielle Interface auch zu anderen Verwendungen genutzt (Drucker).

		    LogWriter.Instance.Log(MessageType.BASIC, "Start löschen Scanner ", smartProduct);

			Scanner scanner = (Scanner) smartProduct;

			if (scanner.SerialInterface != null)
			{
				// Only CAN scanner interfaces are deleted together with the scanner, and only when
				// this scanner is at most their only user; SerialInterfaceCtl.Delete then also
				// counts printers.
				if (scanner.SerialInterface.InterfaceBaseType == InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER)
				{
					if (this.SerialInterfaceUsedCount(scanner.ModuleNr, scanner.SerialInterface) <= 1)
					{
						this.GetDataLoader().GetSerialInterfaceCtl().Delete(scanner.SerialInterface, preReporting);
					}
				}
			}

			// SelfservicePoints dieses Scanners löschen
		    foreach (SelfservicePoint selfservicePoint in
					this.GetDataLoader().GetSelfservicePointCtl().GetReservoir().GetSmartProducts(scanner.ModuleNr).ToArray())
		    {
#pragma warning disable CA1307 // "Equals" ... prefer overload with StringComparison
			    // The loop runs over an array snapshot because deleting points changes the
			    // reservoir list; each point whose scanner has this scanner's DBKey is deleted.
			    if (selfservicePoint.Scanner.DBKey.Equals(smartProduct.DBKey))
#pragma warning restore CA1307 // "Equals" ... prefer overload with StringComparison
			    {
				    this.GetDataLoader().GetSelfservicePointCtl().Delete(selfservicePoint, preReporting);
			    }
		    }

		    return base.Delete(scanner, preReporting);
	    }
    }
}
