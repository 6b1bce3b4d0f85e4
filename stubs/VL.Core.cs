// Stands in for the host program's core library, which can't be had here: it holds only the members
// that this package calls. The namespaces that the package imports but takes no type from are declared empty.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace VL.Core.CompilerServices
{
    public abstract class AssemblyInitializer
    {
        public virtual void CollectDependencies(DependencyCollector collector)
        {
        }

        public virtual void Configure(AppHost appHost)
        {
        }
    }

    public abstract class AssemblyInitializer<T> : AssemblyInitializer where T : AssemblyInitializer<T>, new()
    {
        public static readonly T Default = new T();
    }

    public abstract class PatchedAssemblyInitializer<T> : AssemblyInitializer<T> where T : PatchedAssemblyInitializer<T>, new()
    {
    }

    public sealed class DependencyCollector
    {
        public List<AssemblyInitializer> Initializers { get; } = new List<AssemblyInitializer>();

        public List<(string Directory, string Name)> Paths { get; } = new List<(string, string)>();

        public void AddDependency(AssemblyInitializer initializer)
        {
            if (Initializers.Contains(initializer))
                return;
            initializer.CollectDependencies(this);
            Initializers.Add(initializer);
        }

        public void AddPath(string directory, string name)
        {
            Paths.Add((directory, name));
        }
    }

    public static class CompilationHelper
    {
        public static T ReportRecursive<T>(T instance)
        {
            Trace.TraceWarning($"Recursive creation of {typeof(T).Name}");
            return instance;
        }
    }
}

namespace VL.Lib
{
    public sealed class VL_Core_Initializer : VL.Core.CompilerServices.AssemblyInitializer<VL_Core_Initializer>
    {
    }
}

namespace VL.Core
{
    public class AppHost
    {
        private static readonly AsyncLocal<AppHost> current = new AsyncLocal<AppHost>();

        public AppHost()
        {
            RootContext = new NodeContext(this, null, null);
        }

        public static AppHost Current => current.Value;

        public NodeContext RootContext { get; }

        public IDisposable MakeCurrentIfNone()
        {
            if (current.Value != null)
                return new Scope(() => { });
            current.Value = this;
            return new Scope(() => current.Value = null);
        }

        private sealed class Scope : IDisposable
        {
            private readonly Action undo;

            public Scope(Action undo) => this.undo = undo;

            public void Dispose() => undo();
        }
    }

    public sealed record NodeContext(AppHost AppHost, string DocumentId, string PersistentId)
    {
        public static NodeContext CurrentRoot => VL.Core.AppHost.Current.RootContext;

        public NodeContext WithDefinitionId(string documentId, string persistentId) => this with { DocumentId = documentId, PersistentId = persistentId };
    }

    public interface IVLObject
    {
        IVLObject With(IReadOnlyDictionary<string, object> values);

        object ReadProperty(string key);
    }

    public abstract class PatchedObject<T> : IVLObject where T : PatchedObject<T>
    {
        private static int lastIdentity;

        protected PatchedObject()
        {
        }

        protected PatchedObject(NodeContext context, uint identity)
        {
            Context = context;
            Identity = identity;
        }

        protected PatchedObject(T other) : this(other.Context, other.Identity)
        {
        }

        public NodeContext Context { get; }

        public uint Identity { get; }

        public static uint NewIdentity() => (uint)Interlocked.Increment(ref lastIdentity);

        public AppHost __GetAppHost__() => Context.AppHost;

        public IVLObject With(IReadOnlyDictionary<string, object> values) => __With__(values);

        public object ReadProperty(string key) => __ReadProperty__(key);

        protected abstract IVLObject __With__(IReadOnlyDictionary<string, object> values);

        protected abstract object __ReadProperty__(string key);
    }

    public enum SymbolSmell { Debug }

    public enum PinVisibility { OnlyInspector }

    public sealed class ElementAttribute : Attribute
    {
        public string DocumentId { get; set; }
        public string PersistentId { get; set; }
        public string Name { get; set; }
    }

    public sealed class NameAttribute : Attribute
    {
        public NameAttribute(string name) => Name = name;
        public string Name { get; }
    }

    public sealed class CategoryAttribute : Attribute
    {
        public CategoryAttribute(string category) => Category = category;
        public string Category { get; }
    }

    public sealed class SmellAttribute : Attribute
    {
        public SmellAttribute(SymbolSmell smell) => Smell = smell;
        public SymbolSmell Smell { get; }
    }

    public sealed class ShowCategoryAttribute : Attribute
    {
        public ShowCategoryAttribute(bool show) => Show = show;
        public bool Show { get; }
    }

    public sealed class PinAttribute : Attribute
    {
        public string Name { get; set; }
        public PinVisibility Visibility { get; set; }
        public bool IsState { get; set; }
    }

    public sealed class CreateNewAttribute : Attribute
    {
    }

    public sealed class CreateDefaultAttribute : Attribute
    {
    }
}

namespace VL.Core.Import { }
namespace VL.Core.Diagnostics { }
namespace VL.Lib.Basics.Resources { }
namespace VL.Lib.Collections { }
namespace VL.Model { }
namespace VL.AppServices { }
namespace VL.AppServices.CompilerServices { }
