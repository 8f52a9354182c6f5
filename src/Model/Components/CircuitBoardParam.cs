/*
 * Describes one circuit board type: its product code prefix, board kind and CAN node type are
 * fixed at construction, while its address space, blocks and device counts are set afterwards.
 */
using ObsaTra.Model;

namespace ObsaTra.Model.Components
{
    [System.Serializable]
    public class CircuitBoardParam
    {
        /// <summary>
        /// These three get-only properties can only be assigned in the constructor.
        /// </summary>
        public CircuitBoardEnum CircuitBoardEnum { get; }
        public CanNodeTypeEnum CanNodeTypeEnum { get; }
        public string ProductCodePrefix { get; }
        /// <summary>
        /// Starts as an empty array rather than null, so Length reads 0 until a caller assigns one.
        /// </summary>
        public int[] AddressSpace { get; set; }

        public bool HasLock { get; set; }
        public int FlowCounterQuantity { get; set; }
        public int ValvesQuantity { get; set; }
        public int RetrievalSignalQuantity { get; set; }
        public int EmptyIndicatorsQuantity { get; set; }
        public int ReportInputsQuantity { get; set; }
        public int TempSensorsQuantity { get; set; }
        public int KeyQuantity { get; set; }
        public int ScalesQuantity { get; set; }
        public int ScaleDoorSensorsQuantity { get; set; }
        public int[] Blocks { get; set; }


        public CircuitBoardParam(string productCodePrefix, CircuitBoardEnum circuitBoardEnum, CanNodeTypeEnum canNodeTypeEnum)
        {
            ProductCodePrefix = productCodePrefix;
            CircuitBoardEnum = circuitBoardEnum;
            CanNodeTypeEnum = canNodeTypeEnum;

            // Only the two arrays differ from default values; the zero counts and false lock
            // simply restate defaults.
            AddressSpace = new int[0];
            HasLock = false;
            FlowCounterQuantity = 0;
            ValvesQuantity = 0;
            RetrievalSignalQuantity = 0;
            EmptyIndicatorsQuantity = 0;
            ReportInputsQuantity = 0;
            TempSensorsQuantity = 0;
            KeyQuantity = 0;
            ScalesQuantity = 0;
            ScaleDoorSensorsQuantity= 0;
            Blocks = new int[0];
        }
    }
}
