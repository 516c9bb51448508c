using System.ServiceModel;
using Resto.CashServer.Devices.Services;
using Xunit;

public unsafe class DriverServiceTests
{
    [Fact]
    public void ShutdownDriverServiceStopsARunningService()
    {
        CSparkDriver* driver = (CSparkDriver*)Module1.@new(228u);
        var service = new OrderDiffUploaderService
        {
            OrderChangedHandler = () => { },
            CheckPrinterAvailableHandler = () => true,
            GetPrinterAvailableDescriptionHandler = () => "ready",
            CheckSessionIsOpenHandler = () => true,
        };
        var host = new ServiceHost(typeof(OrderDiffUploaderService));
        Module1.SetOrderDiffService(Module1.InitOrderDiffServiceHandle((zi*)((nint)driver + 224)), service);
        Module1.SetServiceHost(Module1.InitServiceHostHandle((zj*)((nint)driver + 220)), host);
        *(byte*)((nint)driver + 200) = 1;

        Module1.ShutdownDriverService(driver);

        Assert.Equal(CommunicationState.Closed, host.State);
        Assert.Null(service.OrderChangedHandler);
        Assert.Null(service.CheckPrinterAvailableHandler);
        Assert.Null(service.GetPrinterAvailableDescriptionHandler);
        Assert.Null(service.CheckSessionIsOpenHandler);
        Assert.Equal(0, *(byte*)((nint)driver + 200));
        Assert.Same(service, Module1.ToOrderDiffService((zi*)((nint)driver + 224)));
        Module1.FreeOrderDiffServiceHandle((zi*)((nint)driver + 224));
        Module1.FreeServiceHostHandle((zj*)((nint)driver + 220));
        Assert.Equal(0, *(int*)((nint)driver + 224));
    }
}
