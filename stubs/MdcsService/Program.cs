// Stand-in for the MDCS (distributed-computing) service that Mathworks.MdcsServiceProxy is a client of.
// The real service starts MATLAB workers on cluster machines, so it is not rebuilt: this program hosts the
// proxy's own IMdcsService contract with Mono's ServiceHost and BasicHttpBinding on the URL it is given, and
// evaluateTask runs matlabCommand with matlabArgs (one argument string, as ProcessStartInfo.Arguments) and the
// request's environment variables, appends the command's output to taskLogLocation and answers its exit code.
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Mathworks.MdcsServiceProxy;

namespace Stubs
{
    public class MdcsService : IMdcsService
    {
        public static ServiceHost Host(string url)
        {
            var host = new ServiceHost(typeof(MdcsService), new Uri(url));
            host.AddServiceEndpoint(typeof(IMdcsService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono MdcsService.exe http://localhost:PORT/PATH");
                return 2;
            }
            using (Host(args[0]))
            {
                Console.WriteLine("MDCS service stand-in listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public evaluateTaskResponse evaluateTask(evaluateTaskRequest request)
        {
            var start = new ProcessStartInfo(request.matlabCommand, request.matlabArgs ?? "") { UseShellExecute = false };
            if (request.environmentVariables != null)
                foreach (var variable in request.environmentVariables)
                    start.EnvironmentVariables[variable.Key] = variable.Value;
            bool logged = !string.IsNullOrEmpty(request.taskLogLocation);
            start.RedirectStandardOutput = start.RedirectStandardError = logged;
            using (var process = Process.Start(start))
            {
                if (logged)
                {
                    var errors = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    File.AppendAllText(request.taskLogLocation, output + errors.Result);
                }
                process.WaitForExit();
                Console.WriteLine("job {0} task {1}: {2} {3} -> {4}", request.jobNumber, request.taskNum,
                    request.matlabCommand, request.matlabArgs, process.ExitCode);
                return new evaluateTaskResponse(process.ExitCode);
            }
        }

        public IAsyncResult BeginevaluateTask(evaluateTaskRequest request, AsyncCallback callback, object asyncState)
        {
            var task = Task.Factory.StartNew(state => evaluateTask(request), asyncState);
            task.ContinueWith(t => callback?.Invoke(t));
            return task;
        }

        public evaluateTaskResponse EndevaluateTask(IAsyncResult result)
        {
            return ((Task<evaluateTaskResponse>)result).Result;
        }
    }
}
