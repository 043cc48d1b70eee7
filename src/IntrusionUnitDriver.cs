using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lantedor.Sdk.Actions;
using Lantedor.Sdk.Intrusion.Interfaces;

namespace Lantedor.Sdk.Intrusion
{
    /// <summary>
    /// Store information about the unit.
    /// </summary>
    public abstract class IntrusionUnitDriver : IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so the release work runs at most once.
        /// </summary>
        private bool m_isDisposed;

        public abstract Guid ExtensionId { get; }

        /// <summary>
        /// Empty Guid until InitializeAsync runs.
        /// </summary>
        public Guid IntrusionUnit { get; private set; }

        public virtual bool IsDisposed => m_isDisposed;

        protected IIntrusionManager IntrusionManager { get; private set; }

        public void Dispose()
        {
            Dispose(disposing: true);
            // Dispose has already run, so the finalizer would have nothing left to do.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                // The manager is cleared only on explicit dispose, not from the finalizer, because
                // managed references must not be touched during finalization.
                IntrusionManager = null;
            }

            m_isDisposed = true;
        }

        ~IntrusionUnitDriver()
        {
            // Runs with disposing false, so the managed manager reference is left alone.
            Dispose(disposing: false);
        }

        /// <summary>
        /// Method to diagnose unit
        /// </summary>
        public abstract Task<IList<IntrusionUnitDiagnosticItem>> DiagnoseUnit();

        /// <summary>
        /// Method to execute an action
        /// </summary>
        /// <param name="action">The action to execute</param>
        public abstract Task<bool> ExecuteAction(Actions.Action action);

        /// <summary>
        /// Method to initialize the driver, called immediately after construction
        /// </summary>
        /// <param name="intrusionUnit">The unitGuid</param>
        /// <param name="intrusionManager">The unit manager object</param>
        [Obsolete("Please use InitializeAsync instead")]
        public virtual void Initialize(Guid intrusionUnit, IIntrusionManager intrusionManager)
        {
            // Synchronous wrapper; blocking here can deadlock if the async path resumes on the
            // caller's context.
            InitializeAsync(intrusionUnit, intrusionManager).Wait();
        }

        /// <summary>
        /// Asynchronous version of the <see cref="Initialize"/> method.
        /// </summary>
        /// <param name="intrusionUnit">The unitGuid</param>
        /// <param name="intrusionManager">The unit manager object</param>
        public virtual Task<bool?> InitializeAsync(Guid intrusionUnit, IIntrusionManager intrusionManager)
        {
            IntrusionUnit = intrusionUnit;
            // Derived overrides must call the base, or IntrusionManager stays null.
            IntrusionManager = intrusionManager;

            return Task.FromResult(default(bool?));
        }

        /// <summary>
        /// Determines if the driver is using the configuration for a unit which has already been added.
        /// This happens when `RecreateDriver` is called, which is a workaround until units are locked by unit driver.
        /// </summary>
        /// <param name="addUnitInfo">Configuration used to test</param>
        [Obsolete("IntrusionUnitDriver.IsSameUnit should no longer be used.  IntrusionRoleExtension.IsUnitAlreadyEnrolled should be overriden in role extensions instead.")]
        public virtual bool IsSameUnit(AddIntrusionUnitInfo addUnitInfo)
        {
            // Always false by default.
            return false;
        }
    }
}
