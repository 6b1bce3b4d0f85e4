/*
 * Registers this assembly's initializer. It collects the core library initializer as a dependency,
 * adds this assembly's path entry, then runs the base collection. Configure adds nothing beyond
 * the base.
 */
namespace _VL_Core_Commands_
{
    public sealed class G4Gcbn6yAijMKthKD0SPfmInitializer : global::VL.Core.CompilerServices.PatchedAssemblyInitializer<G4Gcbn6yAijMKthKD0SPfmInitializer>
    {
        public sealed override void CollectDependencies(global::VL.Core.CompilerServices.DependencyCollector collector)
        {
            // The core library dependency is added before this assembly's own path and the base
            // dependencies.
            collector.AddDependency(global::VL.Core.CompilerServices.AssemblyInitializer<global::VL.Lib.VL_Core_Initializer>.Default);
            collector.AddPath("", "VL.Core.Commands");
            base.CollectDependencies(collector);
        }

        public sealed override void Configure(global::VL.Core.AppHost appHost)
        {
            base.Configure(appHost);
        }
    }
}
