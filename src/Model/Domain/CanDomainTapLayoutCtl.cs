using ObsaTra.Model.Reservoir;
using System;

namespace ObsaTra.Model.Domain
{
    /// <summary>
    /// Tap layouts are read only through this controller; insert, update and delete all throw.
    /// </summary>
    public class CanDomainTapLayoutCtl : SmartProductCtl
    {
        public CanDomainTapLayoutCtl(SmartFactory smartFactory, TapLayoutReservoir smartReservoir)
        {

            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal TapLayoutReservoir GetReservoir()
        {
            return smartReservoir as TapLayoutReservoir;
        }
        /// <summary>
        ///  Diese Methode darf nicht aufgerufen werden...  die werden nur über die Can gewonnen...
        /// </summary>
        /// <returns></returns>
        internal override bool Insert(SmartProduct smartProduct)
        {
            throw new NotSupportedException("No Insert in CanDomainTapLayoutCtl");
        }

        /// <summary>
        /// Diese Methode darf nicht aufgerufen werden...  die werden nur über die Can gewonnen...
        /// </summary>
        internal override bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            throw new NotSupportedException("No Update in CanDomainTapLayoutCtl");
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            throw new NotSupportedException("No Delete in CanDomainTapLayoutCtl");
        }

    }
}
