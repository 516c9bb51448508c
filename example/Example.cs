/*
 * Sets up a driver memory block through raw pointer offsets, attaches a stubbed
 * OrderDiffUploaderService and a ServiceHost through Module1 handles, and sets a byte flag. It
 * then calls ShutdownDriverService and prints the host state, whether each handler is null, and
 * the flag. Finally it frees the handles and the block.
 */
using System;
using System.ServiceModel;
using Resto.CashServer.Devices.Services;

internal static unsafe class Example
{
    private static void Main()
    {
        CSparkDriver* driver = (CSparkDriver*)Module1.@new(228u);
        // Both handle roots are addresses inside the driver block, at offsets 224 and 220, so they
        // are only usable while the block is alive.
        zi* serviceRoot = (zi*)((nint)driver + 224);
        zj* hostRoot = (zj*)((nint)driver + 220);
        var service = new OrderDiffUploaderService
        {
            OrderChangedHandler = () => Console.WriteLine("order changed"),
            CheckPrinterAvailableHandler = () => true,
            GetPrinterAvailableDescriptionHandler = () => "printer ready",
            CheckSessionIsOpenHandler = () => true,
        };
        // The host is built from the type, not from the instance, and is never opened here, so the
        // printed State shows what the shutdown call left.
        var host = new ServiceHost(typeof(OrderDiffUploaderService));
        Module1.SetOrderDiffService(Module1.InitOrderDiffServiceHandle(serviceRoot), service);
        Module1.SetServiceHost(Module1.InitServiceHostHandle(hostRoot), host);
        *(byte*)((nint)driver + 200) = 1;

        Module1.ShutdownDriverService(driver);

        Console.WriteLine("host: " + host.State);
        Console.WriteLine("OrderChangedHandler cleared: " + (service.OrderChangedHandler == null));
        Console.WriteLine("CheckPrinterAvailableHandler cleared: " + (service.CheckPrinterAvailableHandler == null));
        Console.WriteLine("GetPrinterAvailableDescriptionHandler cleared: " + (service.GetPrinterAvailableDescriptionHandler == null));
        Console.WriteLine("CheckSessionIsOpenHandler cleared: " + (service.CheckSessionIsOpenHandler == null));
        Console.WriteLine("service running: " + *(byte*)((nint)driver + 200));
        // The handles are freed before the delete call because their roots live inside the driver
        // block.
        Module1.FreeOrderDiffServiceHandle(serviceRoot);
        Module1.FreeServiceHostHandle(hostRoot);
        Module1.delete(driver, 228u);
    }
}
