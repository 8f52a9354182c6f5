using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Module factory from version 65: the receipt printing flags support the prolonged and
    /// duplicate bits.
    /// </summary>
    public abstract class ModuleFactory_65 : ModuleFactory
    {
        protected void SetModuleBonPrint(Module module)
        {
            module.ModuleBonPrint = new ModuleBonPrint();
            module.ModuleBonPrint.SetModuleBonPrint(module._ModuleBonPrintFlags, true);
        }
    }
}
