/*
 * Keeps stored network interface records in step with edits through the shared controller base;
 * the constructor hands it this type's factory and reservoir. AlterNetworkInterface takes the
 * edited and previous value of one interface. If an edited value exists, it is inserted or updated
 * depending on whether the reservoir already holds its key. Otherwise the previous value is
 * deleted. Equal compares two interfaces and counts an absent one as matching one that is flagged
 * for deletion.
 */
using System;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.View;

namespace ObsaTra.Model.DataCtl
{
    public class NetworkInterfaceCtl : SmartProductCtl
    {
        //************************************************************************
        //* Constructors/Destructor                                              *
        //************************************************************************
        public NetworkInterfaceCtl(NetworkInterfaceFactory smartFactory, NetworkInterfaceReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }
        //************************************************************************
        //* Functions                                                            *
        //************************************************************************
        internal NetworkInterfaceReservoir GetReservoir()
        {
            // Because of the `as` cast, this yields null if the base holds a reservoir of another
            // type.
            return smartReservoir as NetworkInterfaceReservoir;
        }
        
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen NetworkInterface ",smartProduct);
            // The cast throws InvalidCastException for any other SmartProduct, so callers must
            // pass only network interfaces.
            NetworkInterface networkInterface = (NetworkInterface)smartProduct;
            return base.Delete(networkInterface, preReporting);
        }

        internal void AlterNetworkInterface(NetworkInterface newNetworkInterface, NetworkInterface oldNetworkInterface)
        {
            if (newNetworkInterface != null)
            {
                // Finding no reservoir entry under the new key marks the interface as not yet
                // stored, so it is inserted instead of updated.
                if(GetReservoir().GetSmartProduct(newNetworkInterface.DBKey, false)==null)
                {
                    this.Insert(newNetworkInterface);
                }
                else
                {
                    this.Update(newNetworkInterface, newNetworkInterface.DBKey);
                }
            }
            else if (oldNetworkInterface != null)
            { 
                this.Delete(oldNetworkInterface);
            }
        }


        internal bool Equal(NetworkInterface networkInterface_1, NetworkInterface networkInterface_2)
        {
            if(networkInterface_1==null && networkInterface_2 == null)
            {
                return true;
            }
            
            // Example: null against an interface with DeleteMeFlag set returns true, because both
            // describe "no interface" once deletion runs.
            if(networkInterface_1 == null && networkInterface_2 != null && networkInterface_2.DeleteMeFlag)
            {
                return true;
            }
            
            if(networkInterface_2==null &&  networkInterface_1 != null && networkInterface_1.DeleteMeFlag)
            {
                return true;

            }

            // This is reached with at most one side null and that side's partner not flagged; a
            // null first argument then yields false without calling Equals.
            return networkInterface_1 != null && networkInterface_1.Equals(networkInterface_2);
        }
    }
}
