/*
 * Defines an object type that has no fields, with factory, update, copy and disposal entry points.
 * Create tags the given node context with definition ids and then runs __Create__, which only
 * checks the remaining stack depth. CreateDefault builds from the current root context and uses a
 * per-thread field to detect recursive construction. Update, __WITH__ and __With__ return the same
 * instance unchanged, and __ReadProperty__ returns null for any key. Disposal through the
 * interface makes the app host current if none is, then calls the empty public Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using VL.Core;
using VL.Core.Import;
using VL.Core.CompilerServices;
using VL.Core.Diagnostics;
using VL.Lib.Basics.Resources;
using VL.Lib.Collections;
using VL.Model;
using VL.AppServices;
using VL.AppServices.CompilerServices;

namespace _VL_Core_Commands_.System.Commands
{
    [Serializable]
    [Element(DocumentId = "G4Gcbn6yAijMKthKD0SPfm", PersistentId = "UfpVN1aJFZlPDzBrDrxLO4", Name = "VL.Core.CommandsApplication")]
    [Name("VL.Core.CommandsApplication")]
    [Category("System.Commands")]
    [Smell(SymbolSmell.Debug)]
    public sealed class VL_Core_CommandsApplication_P : PatchedObject<VL_Core_CommandsApplication_P>, IDisposable
    {
        /// <summary>
        /// Creates an instance of VL_Core_CommandsApplication_P
        /// </summary>
        /// <param name="Node_Context">The node context (for UI purposes)</param>
        /// <returns>A new instance of VL_Core_CommandsApplication_P</returns>
        [return: Pin(IsState = true)]
        [Element(DocumentId = "G4Gcbn6yAijMKthKD0SPfm", PersistentId = "E65zHJ69WxyO41hh9751jA", Name = "Create")]
        [ShowCategory(true)]
        [CreateNewAttribute]
        [Smell(SymbolSmell.Debug)]
        public static VL_Core_CommandsApplication_P Create([Pin(Name = "Node Context", Visibility = PinVisibility.OnlyInspector)]NodeContext Node_Context)
        {
            // The ids match the DocumentId and PersistentId on the class's Element attribute, so
            // the instance carries the same definition as the type.
            Node_Context = Node_Context.WithDefinitionId("G4Gcbn6yAijMKthKD0SPfm", "UfpVN1aJFZlPDzBrDrxLO4");
            // NewIdentity supplies the identity handed to the base constructor together with the
            // tagged context.
            var newInstance = new VL_Core_CommandsApplication_P(Node_Context, NewIdentity());
            return newInstance.__Create__(Node_Context);
        }

        /// <summary>
        /// ThreadStatic gives each thread its own guard value, so CreateDefault calls on different
        /// threads do not see each other's construction.
        /// </summary>
        [ThreadStatic]
        private static VL_Core_CommandsApplication_P __instanceBeingConstructed__;


        [Element(Name = "CreateDefault")]
        [ShowCategory(true)]
        [CreateDefaultAttribute]
        [Smell(SymbolSmell.Debug)]
        [return: Pin(IsState = true)]
        public static VL_Core_CommandsApplication_P CreateDefault()
        {
            // A non-null field means a CreateDefault call is already in progress on this thread.
            // The call then returns whatever ReportRecursive gives for that instance instead of
            // constructing another one.
            if (__instanceBeingConstructed__ != null)
                return CompilationHelper.ReportRecursive(__instanceBeingConstructed__);

            try
            {
                // The field receives the instance only after __CreateDefault__ has returned,
                // because the whole right-hand expression is evaluated before the assignment.
                return __instanceBeingConstructed__ = new VL_Core_CommandsApplication_P(NodeContext.CurrentRoot.WithDefinitionId("G4Gcbn6yAijMKthKD0SPfm", "UfpVN1aJFZlPDzBrDrxLO4"), NewIdentity()).__CreateDefault__();
            }
            finally
            {
                // Runs on both normal return and exception, so the next CreateDefault on this
                // thread starts with a cleared guard.
                __instanceBeingConstructed__ = null;
            }
        }


        /// <summary>
        /// Update the instance of VL_Core_CommandsApplication_P
        /// </summary>
        /// <returns>The updated instance of VL_Core_CommandsApplication_P</returns>
        [return: Pin(IsState = true)]
        [Element(DocumentId = "G4Gcbn6yAijMKthKD0SPfm", PersistentId = "H6L7KoiWWvWMGXffIwkQ9W", Name = "Update")]
        [ShowCategory(true)]
        [Smell(SymbolSmell.Debug)]
        public VL_Core_CommandsApplication_P Update()
        {
            return this;
        }

        /// <summary>
        /// Creates an instance of _VL_Core_Commands_.System.Commands.VL_Core_CommandsApplication_P
        /// </summary>
        /// <param name="Node_Context">The node context (for UI purposes)</param>
        /// <returns>A new instance of _VL_Core_Commands_.System.Commands.VL_Core_CommandsApplication_P</returns>
        [return: Pin(IsState = true)]
        [Smell(SymbolSmell.Debug)]
        public VL_Core_CommandsApplication_P __Create__([Pin(Name = "Node Context", Visibility = PinVisibility.OnlyInspector)]NodeContext Node_Context)
        {
#pragma warning disable CS0162, CS0219, IDE0059
            // Throws InsufficientExecutionStackException when too little stack remains. Deeply
            // nested creation then surfaces as a catchable exception rather than a stack overflow.
            RuntimeHelpers.EnsureSufficientExecutionStack();
#pragma warning restore CS0162, CS0219, IDE0059
            return this;
        }

        /// <summary>
        /// Creates an instance of _VL_Core_Commands_.System.Commands.VL_Core_CommandsApplication_P
        /// </summary>
        /// <returns>A new instance of _VL_Core_Commands_.System.Commands.VL_Core_CommandsApplication_P</returns>
        [return: Pin(IsState = true)]
        [Smell(SymbolSmell.Debug)]
        public VL_Core_CommandsApplication_P __CreateDefault__()
        {
            return this;
        }

        public void Dispose()
        {
        }

        void IDisposable.Dispose()
        {
            // The using block disposes the scope returned by MakeCurrentIfNone after Dispose runs,
            // including when Dispose throws.
            using (this.__GetAppHost__().MakeCurrentIfNone())
            {
                Dispose();
            }
        }

        public VL_Core_CommandsApplication_P()
        {
        }

        public VL_Core_CommandsApplication_P(VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }

        /// <summary>
        /// The type has no fields of its own to copy, so copying is left entirely to the base
        /// constructor.
        /// </summary>
        public VL_Core_CommandsApplication_P(VL_Core_CommandsApplication_P other) : base(other)
        {
        }

        /// <summary>
        /// The values dictionary is ignored because the type declares no properties, and __WITH__
        /// returns this same instance.
        /// </summary>
        protected override IVLObject __With__(IReadOnlyDictionary<string, object> values)
        {
            return __WITH__();
        }

        internal VL_Core_CommandsApplication_P __WITH__()
        {
            return this;
        }

        /// <summary>
        /// Nothing is readable by key, so every key yields null.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            return null;
        }

    }
}
