// Stand-in for the rest of the SDK, outside Lantedor.Sdk.Intrusion: types that the intrusion part
// only names.
namespace Lantedor.Sdk
{
    public interface IEngine
    {
    }

    public enum State
    {
        Running,
    }

    public enum IntrusionUnitCapabilities
    {
    }
}

namespace Lantedor.Sdk.Actions
{
    public class Action
    {
    }
}

namespace Lantedor.Sdk.Events
{
    public class Event
    {
    }
}

namespace Lantedor.Sdk.Workspace
{
    public class Workspace
    {
    }
}

namespace Lantedor.Sdk.Entities
{
    public class AlarmPanelInputDevice
    {
    }

    public class AlarmPanelOutputDevice
    {
    }

    public class IntrusionArea
    {
    }

    public enum InputState
    {
    }

    public enum BypassedState
    {
    }

    public enum InputAlarmState
    {
    }

    public enum IntrusionInputCapabilities
    {
    }

    public enum OutputState
    {
    }

    public enum IntrusionAreaCapabilities
    {
    }

    public enum IntrusionAlarmState
    {
    }
}

namespace Lantedor.Sdk.Queries
{
    public enum ArmingState
    {
    }
}
