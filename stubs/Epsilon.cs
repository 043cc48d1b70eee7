// Stand-in for the host platform: the workspace of the host's configuration program.
namespace Lantedor.Epsilon.Common.Interfaces.Workspace
{
    public interface IWorkspace
    {
    }
}
