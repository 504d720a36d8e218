/*
 * The states a tool reports for its application; Unknown is the zero default.
 */
namespace target.dotnet
{
    public enum ApplicationStatus : int
    {
        Unknown,
        Running,
        Stopped
    }
}
