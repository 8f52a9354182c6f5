namespace ObsaTra.Model
{
    public class SelectorBaudrate : Selector
    {
        public SelectorBaudrate() : base(new[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
        {
        }
    }

    public class SelectorDatabits : Selector
    {
        public SelectorDatabits() : base(new[] { 7, 8 })
        {
        }
    }

    public class SelectorStopBits : Selector
    {
        public SelectorStopBits() : base(new[] { 1, 2 })
        {
        }
    }

    public class SelectorParity : Selector
    {
        public SelectorParity()
        {
            Add(new SelectorItem("None", "N"));
            Add(new SelectorItem("Even", "E"));
            Add(new SelectorItem("Odd", "O"));
        }
    }
}
