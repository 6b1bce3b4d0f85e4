/*
 * Checks the package's initializer and its application node against the core library: the order in
 * which dependencies are collected, the context and identity each created node gets, creation
 * through the current host, and the results of disposal, With and ReadProperty. Each test builds
 * its own AppHost, so no test relies on state left by another.
 */
using System;
using System.Collections.Generic;
using VL.Core;
using VL.Core.CompilerServices;
using VL.Lib;
using Xunit;
using _VL_Core_Commands_;
using _VL_Core_Commands_.System.Commands;

public class PackageTests
{
    /// <summary>
    /// NodeContext is a record, so Assert.Equal compares the expected and actual contexts by value:
    /// the same AppHost reference and both ids.
    /// </summary>
    private static NodeContext Definition(AppHost host) => host.RootContext.WithDefinitionId("G4Gcbn6yAijMKthKD0SPfm", "UfpVN1aJFZlPDzBrDrxLO4");

    [Fact]
    public void InitializerCollectsCoreLibraryThenPackageAndItsPath()
    {
        var collector = new DependencyCollector();
        collector.AddDependency(G4Gcbn6yAijMKthKD0SPfmInitializer.Default);
        // AddDependency lets an initializer collect its own dependencies before adding itself, so
        // the core library's initializer comes first.
        Assert.Equal(new AssemblyInitializer[] { VL_Core_Initializer.Default, G4Gcbn6yAijMKthKD0SPfmInitializer.Default }, collector.Initializers);
        Assert.Equal(new[] { ("", "VL.Core.Commands") }, collector.Paths);
    }

    [Fact]
    public void CreateTiesNodeToHostAndDefinitionAndUpdateKeepsIt()
    {
        var host = new AppHost();
        var node = VL_Core_CommandsApplication_P.Create(host.RootContext);
        Assert.Equal(Definition(host), node.Context);
        // NewIdentity increments a shared counter, so two nodes created in a row get different
        // identities.
        Assert.NotEqual(node.Identity, VL_Core_CommandsApplication_P.Create(host.RootContext).Identity);
        Assert.Same(node, node.Update());
    }

    [Fact]
    public void CreateDefaultUsesCurrentHostsRootContext()
    {
        var host = new AppHost();
        // MakeCurrentIfNone sets this host as current only when none is, and disposing the
        // returned scope clears it again.
        using (host.MakeCurrentIfNone())
            Assert.Equal(Definition(host), VL_Core_CommandsApplication_P.CreateDefault().Context);
    }

    [Fact]
    public void DisposeLeavesNoHostCurrent()
    {
        IDisposable node = VL_Core_CommandsApplication_P.Create(new AppHost().RootContext);
        node.Dispose();
        // Current is read from an AsyncLocal, and this test never makes a host current, so null is
        // expected.
        Assert.Null(AppHost.Current);
    }

    [Fact]
    public void WithReturnsSameNodeAndPropertiesReadNull()
    {
        var node = VL_Core_CommandsApplication_P.Create(new AppHost().RootContext);
        Assert.Same(node, node.With(new Dictionary<string, object> { ["Any"] = 1 }));
        Assert.Null(node.ReadProperty("Any"));
    }
}
