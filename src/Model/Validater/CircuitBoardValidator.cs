using ObsaTra.Model.Data;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Checks the settings of a board that are kept besides its node.
    /// </summary>
    public class CircuitBoardValidator
    {
        /// <summary>
        /// A barrel line has both a description and a count, or neither (no line).
        /// </summary>
        public void CheckBarrelSwitcher(SscMessageContainer sscMessageContainer, CircuitBoard circuitBoard, string lineText, int lineCount)
        {
            if (circuitBoard == null || !circuitBoard.IsBarrelSwitcher())
            {
                return;
            }
            if (lineCount > 0 && string.IsNullOrWhiteSpace(lineText))
            {
                sscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.BarrelLineDescription));
            }
            else if (lineCount <= 0 && !string.IsNullOrWhiteSpace(lineText))
            {
                sscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.BarrelLineCount));
            }
        }
    }
}
