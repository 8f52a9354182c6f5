using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A tap line while it is being set up: its layout with valve, flow counter, empty indicator
    /// and tap pool, edited together and saved by BeverageLinesCtl.
    /// </summary>
    [Serializable]
    public class BeverageLine : SmartProduct
    {
        public TapLayout TapLayout { get; private set; }

        public Valve Valve { get; set; }
        public FlowCounter FlowCounter { get; set; }
        public EmptyIndicator EmptyIndicator { get; set; }
        public TapPool TapPool { get; set; }

        public BeverageLine(int moduleNr) : this(new TapLayout(moduleNr))
        {
        }

        public BeverageLine(TapLayout tapLayout)
        {
            TapLayout = tapLayout ?? new TapLayout();
            ModuleNr = TapLayout.ModuleNr;
            Valve = TapLayout.Valve;
            FlowCounter = TapLayout.FlowCounter;
            EmptyIndicator = TapLayout.EmptyIndicator;
            TapPool = TapLayout.TapPool;
            SscMessageContainer = new SscMessageContainer();
        }

        public TapLayoutTypeEnum TapLayoutType
        {
            get { return TapLayout.Type; }
            set { TapLayout.Type = value; }
        }

        public int MixValveGroupId
        {
            get { return TapLayout.MixValveGroupId; }
            set { TapLayout.MixValveGroupId = value; }
        }

        public string Name
        {
            get
            {
                if (Valve != null && !string.IsNullOrEmpty(Valve.Name))
                {
                    return Valve.Name;
                }
                if (FlowCounter != null && !string.IsNullOrEmpty(FlowCounter.Name))
                {
                    return FlowCounter.Name;
                }
                return Util.EnumTranslate(TapLayoutType);
            }
        }

        /// <summary>
        /// Name for a new part of the line: the name of its valve.
        /// </summary>
        public string GetDefaultElementName()
        {
            if (Valve != null && !string.IsNullOrEmpty(Valve.Name))
            {
                return Valve.Name;
            }
            return "New";
        }

        /// <summary>
        /// Makes every part of the line a new record (keys emptied), so saving inserts them.
        /// </summary>
        public void SetNewEntryMode()
        {
            TapLayout.Id = Int32.MinValue;
            if (Valve != null) Valve.Id = Int32.MinValue;
            if (FlowCounter != null) FlowCounter.Id = Int32.MinValue;
            if (EmptyIndicator != null) EmptyIndicator.Id = Int32.MinValue;
            if (TapPool != null) TapPool.Id = Int32.MinValue;
        }

        public void Validate(ObsaTra.Model.Validater.BeverageLineValidator beverageLineValidator)
        {
            SscMessageContainer = new SscMessageContainer();
            beverageLineValidator.Validate(this, SscMessageContainer);
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " BeverageLine " + Name;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }
    }
}
