namespace ObsaTra.Model.Mux
{
    internal static class MuxModule
    {
        private const int MDB_PAYMENT_SOFORT = 1;
        private const int MDB_MULTI_SESSION = 2;
        private const int MDB_MULTI_SESSION_MIN_VERSION = 63;

        /// <summary>
        /// Records of the active module and module-independent records (module 0) can be edited.
        /// </summary>
        internal static bool IsEditableInModule(short moduleNr, short activeModuleNr)
        {
            return moduleNr == 0 || moduleNr == activeModuleNr;
        }

        /// <summary>
        /// MdbAdvancePayment packs both MDB choices: bit 0 = product release at once, bit 1 = multi session.
        /// </summary>
        internal static int GetMdbAdvancePayment(bool multiSession, bool paymentSofort)
        {
            return (paymentSofort ? MDB_PAYMENT_SOFORT : 0) | (multiSession ? MDB_MULTI_SESSION : 0);
        }

        internal static bool IsMdbPaymentSofort(int mdbAdvancePayment)
        {
            return (mdbAdvancePayment & MDB_PAYMENT_SOFORT) != 0;
        }

        /// <summary>
        /// Multi session exists from version 63 on; older data never counts as multi session.
        /// </summary>
        internal static bool IsMdbMultiSession(int mdbAdvancePayment, int majorVersion)
        {
            return majorVersion >= MDB_MULTI_SESSION_MIN_VERSION && (mdbAdvancePayment & MDB_MULTI_SESSION) != 0;
        }

        internal static MDBBetriebsmodusEnum[] GetAvailableMdbBetriebsmodi(int majorVersion)
        {
            if (majorVersion >= MDB_MULTI_SESSION_MIN_VERSION)
            {
                return new MDBBetriebsmodusEnum[] { MDBBetriebsmodusEnum.SINGLE_SESSION, MDBBetriebsmodusEnum.MULTI_SESSION };
            }
            return new MDBBetriebsmodusEnum[] { MDBBetriebsmodusEnum.SINGLE_SESSION };
        }
    }
}
