namespace ObsaTra.Model.Data
{
    /// <summary>
    /// What a template creates; MuxTemplate decides on which page it may be played or edited.
    /// </summary>
    public enum TemplateType
    {
        UNKNOWN = 0,
        VALVE = 1,
        FLOWCOUNTER = 2,
        EMPTYINDICATOR = 3,
        CASH = 4,
        DISPLAY = 5,
        CAN_NODE = 6,
        CAN_DISPLAY = 7,
        DEVICES = 8,
        INITIAL_SETUP = 9,
    }

    /// <summary>
    /// What the JSON of one template step holds.
    /// </summary>
    public enum TemplateDataType
    {
        UNKNOWN = 0,
        /// <summary>
        /// A tap layout; the step creates its flow counter.
        /// </summary>
        TAPLAYOUT_FLOWCOUNTER = 1,
    }
}
