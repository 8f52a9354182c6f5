using System;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare;
using ObsaTra.Model;
using Xunit;
namespace ObsaTra.Tests
{
    public class ZzScratchTests2
    {
        [Fact]
        public void Scratch()
        {
            Configurations.CreateAndOpen();
            UcDevice page = new UcDevice(new FormConnector(FormConnectorEnum.DEVICES));
            string s = "";
            try { page.AddNewEntry(null, EventArgs.Empty); } catch (Exception e) { s += e.GetType().Name + "\n"; }
            foreach (var n in new[] { "drpSerialInterface", "drpProtocol", "drpDisplaysAndMainLocks" })
                s += n + ": " + string.Join(" | ", Ui.Field<ComboBox>(page, n).Items.Cast<object>().Select(i => i is SelectorItem si ? si.Id + "=" + si.Text : i.ToString())) + "\n";
            System.IO.File.WriteAllText("/tmp/t2/scratch.txt", s);
        }
    }
}
