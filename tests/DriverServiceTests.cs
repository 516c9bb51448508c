/*
 * Tests the driver's handles to managed objects. A 228-byte driver record keeps the service handle
 * at 224, the host handle at 220 and a running flag byte at 200. A 4-byte root keeps the
 * PosnetThermal handle, and a ManagedLock word keeps a GCHandle to a Mutex.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using Resto.CashServer.Devices.CashRegisters.PosnetThermal;
using Resto.CashServer.Devices.Services;
using Xunit;

public unsafe class DriverServiceTests
{
    [Fact]
    public void ShutdownDriverServiceStopsARunningService()
    {
        CSparkDriver* driver = (CSparkDriver*)Native.Block(228u);
        var host = new ServiceHost(typeof(OrderDiffUploaderService));
        var service = new OrderDiffUploaderService
        {
            OrderChangedHandler = () => { },
            CheckPrinterAvailableHandler = () => true,
            GetPrinterAvailableDescriptionHandler = () => "ready",
            CheckSessionIsOpenHandler = () => true,
        };
        Module1.SetOrderDiffService(Module1.InitOrderDiffServiceHandle((zi*)((nint)driver + 224)), service);
        Module1.SetServiceHost(Module1.InitServiceHostHandle((zj*)((nint)driver + 220)), host);

        // With the flag byte still 0, the shutdown does nothing: the host stays Created and the
        // handlers stay set.
        Module1.ShutdownDriverService(driver);
        Assert.Equal(CommunicationState.Created, host.State);
        Assert.NotNull(service.OrderChangedHandler);
        *(byte*)((nint)driver + 200) = 1;
        // With the flag set, the shutdown closes the host and clears all four handlers and the
        // flag, but the service handle stays until it is freed.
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
        // Freeing a handle zeroes its word in the driver record.
        Assert.Equal(0, *(int*)((nint)driver + 224));
        Assert.Equal(0, *(int*)((nint)driver + 220));
    }

    [Fact]
    public void PosnetThermalHandleHoldsTheDriverObject()
    {
        acg* root = (acg*)Native.Block(4u);
        var driver = new PosnetThermalImpl();

        Module1.SetPosnetThermal(Module1.AllocPosnetThermalHandle(root), driver);

        Assert.Same(driver, Module1.GetPosnetThermal(root));
        Module1.FreePosnetThermalHandle(root);
        Assert.Equal(0, *(int*)root);
    }

    [Fact]
    public void ReleaseManagedLockLetsAnotherThreadTakeTheMutex()
    {
        // The mutex starts owned by this thread, so another thread can take it only after the
        // release.
        var mutex = new Mutex(true);
        ManagedLock* managedLock = (ManagedLock*)Native.Block(4u);
        *(int*)managedLock = (int)GCHandle.ToIntPtr(GCHandle.Alloc(mutex));
        bool taken = false;

        Module1.ReleaseManagedLock(managedLock);

        // WaitOne(0) returns at once and reports whether the mutex was free.
        var other = new Thread(() => taken = mutex.WaitOne(0));
        other.Start();
        other.Join();
        Assert.True(taken);
    }
}
