/*
 * Manages scale door sensors, each identified within a module by its CAN node and Number. After
 * loading, sensors are linked to node instances from the node reservoir and marked with the
 * description of the scale door that uses them. Sensors can be found by node or by BusId and
 * Number, created for a valve when missing, or carried into another module, where an existing
 * sensor at the same bus position in the active module is replaced. Deleting a sensor first
 * deletes every scale door built on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.Validater;
using ObsaTra.AppComponents;

namespace ObsaTra.Model.DataCtl
{
    public class ScaleDoorSensorCtl : SmartProductCtl
    {
        public ScaleDoorSensorCtl(ScaleDoorSensorFactory smartFactory, ScaleDoorSensorReservoir smartReservoir)
        {
			SetReservoir(smartReservoir);
			SetFactory(smartFactory);
        }

        internal ScaleDoorSensorReservoir GetReservoir()
        {
            return this.smartReservoir as ScaleDoorSensorReservoir;
        }

	    internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
	    {
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    foreach (ScaleDoorSensor scaleDoorSensor in this.GetReservoir().GetSmartProducts(moduleNr))
			    {
				    if (scaleDoorSensor.CanNode != null)
				    {
					    // A node that cannot be resolved is logged and replaced by a new CanNode
					    // built from short.MinValue rather than left null; a sensor without any
					    // node is only logged.
					    CanNode canNode = canNodeReservoir.GetSmartProduct(scaleDoorSensor.CanNode.DBKey, true);
					    if (canNode == null)
					    {
						    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "ScaleDoorSensorCtl.SetCanNodes: CanNode konnte nicht geladen werden", scaleDoorSensor.CanNode);
						    scaleDoorSensor.SetCanNode(new CanNode(short.MinValue));
					    }
					    else
					    {
						    scaleDoorSensor.SetCanNode(canNode);
					    }
				    }
				    else
				    {
					    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "ScaleDoorSensorCtl.SetCanNodes: CanNode konnte nicht geladen werden", scaleDoorSensor);
				    }
			    }
		    }
	    }

	    internal List<ScaleDoorSensor> GetScaleDoorSensors(CanNode canNode)
	    {
		    if (canNode == null)
		    {
			    return new List<ScaleDoorSensor>();
		    }
		    else
		    {
			    // Gives an empty list for a null node; otherwise the sensors in the node's module
			    // whose node shares its DBKey.
			    return this.GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
		    }
	    }

	    internal ScaleDoorSensor GetScaleDoorSensor(CanNode canNode, int number)
		{
		    if (canNode == null)
		    {
			    return null;
		    }
		    else
		    {
#pragma warning disable CA1307 // "Equals" ... prefer overload with StringComparison
#pragma warning disable CA1305 // Specify IFormatProvider
			    // A match needs both the node's DBKey and the sensor Number; a null node returns
			    // null.
			    return this.GetReservoir().GetSmartProducts(canNode.ModuleNr).Find(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey) && x.Number == number);
#pragma warning restore CA1305 // Specify IFormatProvider
#pragma warning restore CA1307 // "Equals" ... prefer overload with StringComparison
		    }
	    }

		internal ScaleDoorSensor GetScaleDoorSensor(short moduleNr, int busId, int number)
	    {
		    // Matches on BusId and Number rather than on the node's DBKey; only sensors that have
		    // a node qualify.
		    return this.GetReservoir().GetSmartProducts(moduleNr).Find(x => x.CanNode != null &&
		                                                                    (x.BusId == busId && x.Number == number));
	    }

	    internal ScaleDoorSensor EnsureForValve(Valve valve)
	    {
		    // Returns null when the valve's node and number already have a sensor, so a non-null
		    // result means one was just inserted; that sensor is read back through the lookup
		    // instead of returning the constructed object.
		    if (this.GetScaleDoorSensor(valve.CanNode, valve.Number) != null)
		    {
			    return null;
		    }
		    else
		    {
			    ScaleDoorSensor scaleDoorSensor = new ScaleDoorSensor(valve.CanNode, valve.Number);
			    
			    this.Insert(scaleDoorSensor);

			    return this.GetScaleDoorSensor(valve.CanNode, valve.Number);
		    }
	    }

	    internal ScaleDoorSensor ResolveForModule(int selectorItemId, ScaleDoorSensor candidateFromOtherModule, short activeModuleNr, short targetModuleNr)
	    {
		    // A new sensor is built only if selectorItemId is not int.MinValue and the active
		    // module has no sensor with that Id; it gets Id int.MinValue, the node on the
		    // candidate's BusId in the target module, and the candidate's Number.
		    if (this.GetReservoir().GetSmartProduct(new DBKey(activeModuleNr, selectorItemId), false) == null && selectorItemId != int.MinValue)
		    {
				// Nur, wenn im aktiven Modul kein ScaleDoor mit der ID existiert, wird ein neues Objekt erzeugt und zurück gegeben. Sonst wird kandidat zurück gegeben.
				ScaleDoorSensor scaleDoorSensor = new ScaleDoorSensor(targetModuleNr, int.MinValue);
				CanNode canNode = this.GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(targetModuleNr, candidateFromOtherModule.BusId);
				scaleDoorSensor.SetCanNode(canNode);
				scaleDoorSensor.Number = candidateFromOtherModule.Number;
				return scaleDoorSensor;
		    }
		    // Hier wird der Kandidat zurück gegeben.
		    return candidateFromOtherModule;
	    }

	    internal void MigrateToModule(ScaleDoorSensor scaleDoorSensor, short actModuleNr)
	    {
		    // Nothing happens if the sensor's own module already has a sensor at that BusId and
		    // Number.
		    if (this.GetScaleDoorSensor(scaleDoorSensor.ModuleNr, scaleDoorSensor.BusId, scaleDoorSensor.Number) != null)
		    {
			    return;
		    }
		    else
		    {
			    // Otherwise a sensor of the active module at the same BusId and Number is deleted
			    // first, which through Delete also removes its scale doors, and the given sensor
			    // is then inserted.
			    ScaleDoorSensor actModuleScaleDoorSensor = this.GetDataLoader().GetDomainManager().GetDomainScaleDoorSensors(actModuleNr, true).FirstOrDefault(x => x.BusId.Equals(scaleDoorSensor.BusId) && x.Number.Equals(scaleDoorSensor.Number));
			    if (actModuleScaleDoorSensor != null)
			    {
				    this.Delete(actModuleScaleDoorSensor, null);
			    }
			    this.Insert(scaleDoorSensor);
		    }
	    }

	    internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
	    {
		    // Muss alle zugehörigen ScaleDoors löschen.

		    LogWriter.Instance.Log(MessageType.BASIC, "Start löschen ScaleDoorSensor ", smartProduct);

		    ScaleDoorSensor scaleDoorSensor = (ScaleDoorSensor) smartProduct;

		    // Scale doors are deleted before the sensor; their individual results are ignored, and
		    // only the base delete decides the return value.
		    List<ScaleDoor> scaleDoors = this.GetDataLoader().GetScaleDoorCtl().GetScaleDoors(scaleDoorSensor.ModuleNr, scaleDoorSensor);

#pragma warning disable CA1806 // Do not ignore method results
		    foreach (ScaleDoor scaleDoor in scaleDoors)
		    {
			    this.GetDataLoader().GetScaleDoorCtl().Delete(scaleDoor, preReporting);
		    }
#pragma warning restore CA1806 // Do not ignore method results

		    // und änschließend den ScaleDoorSensor

		    return base.Delete(smartProduct, preReporting);
	    }

		internal void SetScaleDoors(ScaleDoorReservoir scaleDoorReservoir)
	    {
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    foreach (ScaleDoorSensor scaleDoorSensor in this.GetReservoir().GetSmartProducts(moduleNr))
			    {
				    // Resetting first leaves a sensor that no door uses with an empty text; if
				    // several doors in the module use it, the last door's description remains.
				    scaleDoorSensor.UsedByScaleDoor = string.Empty;
					List<ScaleDoor> scaleDoors = scaleDoorReservoir.GetSmartProducts(scaleDoorSensor.ModuleNr);
				    foreach (ScaleDoor scaleDoor in scaleDoors)

				    {
					    if (scaleDoor.ScaleDoorSensor != null)
					    {
						    if (scaleDoor.ScaleDoorSensor.Id.Equals(scaleDoorSensor.Id))
						    {
							    scaleDoorSensor.UsedByScaleDoor = scaleDoor.Description;

						    }
					    }
				    }
			    }
		    }
	    }

	    internal bool IsUsedXYZ(ScaleDoorSensor scaleDoorSensor, ScaleDoorReservoir scaleDoorReservoir)
	    {
		    // Returns true as soon as any scale door in the sensor's module references its Id; the
		    // check does not depend on the outer module number, and with no module numbers it
		    // returns false.
		    foreach (short moduleNr in this.GetReservoir().GetModuleNumbers())
		    {
			    List<ScaleDoor> scaleDoors = scaleDoorReservoir.GetSmartProducts(scaleDoorSensor.ModuleNr);
			    foreach (ScaleDoor scaleDoor in scaleDoors)
			    {
				    if (scaleDoor.ScaleDoorSensor != null)
				    {
					    if (scaleDoor.ScaleDoorSensor.Id.Equals(scaleDoorSensor.Id))
					    {
						    return true;
					    }
				    }
			    }
		    }
		    return false;
	    }
    }
}
