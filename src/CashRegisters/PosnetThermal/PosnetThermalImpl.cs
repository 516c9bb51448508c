/*
 * An empty internal class; the handle tests store one instance and read it back.
 */
namespace Resto.CashServer.Devices.CashRegisters.PosnetThermal
{
    internal class PosnetThermalImpl
    {
    }
}
