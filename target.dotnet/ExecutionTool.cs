/*
 * Root of the tool hierarchy, holding the application path and its command-line arguments and
 * declaring lifecycle and output calls. Every default here raises the not-implemented event and
 * returns false. Where a method returns a tuple, the default pairs a placeholder value with false.
 * Subclasses override only the calls they support, and callers detect the rest through the false
 * flag or the event.
 */
using System.Collections.Generic;

namespace target.dotnet
{
    public abstract partial class ExecutionTool : DataModelServiceInterface
    {
        public string Application { get; set; }
        /// <summary>
        /// Has no initial value, unlike Breakpoints, so it stays null until assigned.
        /// </summary>
        public IEnumerable<string> ApplicationCommandLineArguments { get; set; }

        public virtual bool Close()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual (ApplicationStatus, bool) GetApplicationStatus()
        {
            OnNotImplementedMethodCall();
            // Unknown is paired with false so a missing status can be told apart from a reported
            // one.
            return (ApplicationStatus.Unknown, false);
        }

        public virtual (string, bool) GetStandardError()
        {
            OnNotImplementedMethodCall();
            // The placeholder is an empty string, not null, so it can be used directly even when
            // the flag is false.
            return (string.Empty, false);
        }

        public virtual (string, bool) GetStandardOutput()
        {
            OnNotImplementedMethodCall();
            return (string.Empty, false);
        }

        public virtual bool Join()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual bool LoadApplication()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual bool Open()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual bool ResetApplication()
        {
            OnNotImplementedMethodCall();
            return false;
        }
    }
}
