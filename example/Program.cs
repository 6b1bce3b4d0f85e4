// Does the host program's part: collects the package's dependencies, configures a host with them,
// then creates the application node, updates it for three frames and disposes it.
using System;
using VL.Core;
using VL.Core.CompilerServices;
using _VL_Core_Commands_;
using _VL_Core_Commands_.System.Commands;

var collector = new DependencyCollector();
collector.AddDependency(G4Gcbn6yAijMKthKD0SPfmInitializer.Default);
foreach (var initializer in collector.Initializers)
    Console.WriteLine($"Collected initializer: {initializer.GetType().Name}");
foreach (var (directory, name) in collector.Paths)
    Console.WriteLine($"Collected path: \"{directory}\", \"{name}\"");

var host = new AppHost();
foreach (var initializer in collector.Initializers)
{
    initializer.Configure(host);
    Console.WriteLine($"Configured the host with {initializer.GetType().Name}");
}

using var current = host.MakeCurrentIfNone();
var node = VL_Core_CommandsApplication_P.Create(host.RootContext);
Console.WriteLine($"Created the node: {node.Context.DocumentId} / {node.Context.PersistentId}, identity {node.Identity}");

for (var frame = 1; frame <= 3; frame++)
    Console.WriteLine($"Frame {frame}: Update returned the same node: {ReferenceEquals(node.Update(), node)}");

((IDisposable)node).Dispose();
Console.WriteLine("Disposed the node");
