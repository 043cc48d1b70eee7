using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Lantedor.Sdk.Intrusion.Interfaces;
using Lantedor.Synergis.Routables.Actions.Unit;

namespace Lantedor.Sdk.Intrusion
{
    /// <summary>
    /// Allows 3rd party to work on unit configuration.
    /// </summary>
    public abstract class IntrusionRoleExtension
    {
        /// <summary>
        /// The extension ID of the extension.
        /// Must be the same string that is provided to
        /// AddIntrusionUnitInfo.ExtensionGuid or
        /// AddUnitInfo.UnitGuid to create the unit.
        /// </summary>
        public abstract Guid ExtensionId { get; }

        /// <summary>
        /// Create the driver to handle actions and responses from the
        /// intrusion unit.
        /// </summary>
        /// <param name="addUnitInfo">The unit creation configuration</param>
        public abstract Task<IntrusionUnitDriver> CreateDriver(AddIntrusionUnitInfo addUnitInfo);

        /// <summary>
        /// When the driver is down, you can ask for it to be re-created
        /// with this method.
        /// </summary>
        /// <param name="unitGuid">The unit guid for which to create a driver</param>
        public abstract Task<IntrusionUnitDriver> RecreateDriver(Guid unitGuid);

        /// <summary>
        /// Checks to see if we can establish a connection to the unit.
        /// </summary>
        /// <param name="addUnitInfo">The unit info needed to check the connection</param>
        /// <param name="ct">The cancellation token</param>
        public abstract Task<bool> TestUnitConnection(AddIntrusionUnitInfo addUnitInfo, CancellationToken ct);

        /// <summary>
        /// Null until InitializeAsync runs. A derived InitializeAsync must call the base or this
        /// stays null.
        /// </summary>
        protected IIntrusionManager IntrusionManager { get; private set; }

        protected Guid Role { get; private set; }

        /// <summary>
        /// Initialize method of the Role extension, is called when the role is hosted in the unit manager
        /// </summary>
        /// <param name="role">Role which is hosting the unit manager</param>
        /// <param name="manager">Instance of the unit manager that we are wrapping</param>
        [Obsolete("Please use InitializeAsync instead")]
        public virtual void Initialize(Guid role, IIntrusionManager manager)
        {
            // Blocks on the async version. Waiting on a task that resumes on a UI or other
            // single-threaded context can deadlock.
            InitializeAsync(role, manager).Wait();
        }

        /// <summary>
        /// Asynchronous version of the <see cref="Initialize"/> method.
        /// </summary>
        /// <param name="role">Role which is hosting the unit manager</param>
        /// <param name="manager">Instance of the unit manager that we are wrapping</param>
        public virtual Task<bool?> InitializeAsync(Guid role, IIntrusionManager manager)
        {
            // These are the only assignments to IntrusionManager and Role, so overrides must call
            // the base.
            IntrusionManager = manager;
            Role = role;

            // A null result means no outcome is reported.
            return Task.FromResult(default(bool?));
        }

        /// <summary>
        /// Determines wether of not the unit is already being managed
        /// </summary>
        /// <param name="unitGuids">List of unit the role is managing</param>
        /// <param name="sdkSettings">Configuration used to create the intrusion unit</param>
        [Obsolete("Please use IsUnitAlreadyEnrolledAsync instead")]
        public virtual bool? IsUnitAlreadyEnrolled(List<Guid> unitGuids, AddIntrusionUnitInfo sdkSettings)
        {
            // Null means the role gives no answer, as opposed to a firm yes or no.
            return default(bool?);
        }

        /// <summary>
        /// Determines wether of not the unit is already being managed
        /// </summary>
        /// <param name="unitGuids">List of unit the role is managing</param>
        /// <param name="sdkSettings">Configuration used to create the intrusion unit</param>
        public virtual Task<bool?> IsUnitAlreadyEnrolledAsync(List<Guid> unitGuids, AddIntrusionUnitInfo sdkSettings)
        {
            // Defaults to the same null "no answer" as the synchronous overload.
            return Task.FromResult(default(bool?));
        }
    }
}
