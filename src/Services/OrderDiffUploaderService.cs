/*
 * Holds four settable delegate properties, one Action and three Funcs returning bool, string and
 * bool; each is null until assigned.
 */
namespace Resto.CashServer.Devices.Services
{
    internal class OrderDiffUploaderService
    {
        internal System.Action OrderChangedHandler { get; set; }

        internal System.Func<bool> CheckPrinterAvailableHandler { get; set; }

        internal System.Func<string> GetPrinterAvailableDescriptionHandler { get; set; }

        internal System.Func<bool> CheckSessionIsOpenHandler { get; set; }
    }
}
