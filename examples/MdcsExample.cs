using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Mathworks.MdcsServiceProxy;

namespace Examples
{
    // Mathworks.MdcsServiceProxy: the MDCS service client, made from the App.config endpoint and from a binding and an address.
    static class MdcsExample
    {
        static evaluateTaskRequest Task(int task, int exitCode, string log)
        {
            string args = string.Format("-c \"echo task $MDCS_TASK says hello; exit {0}\"", exitCode);
            var env = new Dictionary<string, string> { { "MDCS_TASK", task.ToString() } };
            return new evaluateTaskRequest(1, task, "sh", args, Path.GetTempPath(), Path.GetTempPath(), log, env);
        }

        public static int Run(string[] args)
        {
            string log = Path.Combine(Path.GetTempPath(), "mdcs-task.log");
            File.Delete(log);

            var client = args.Length > 1 ? new MdcsServiceClient("MdcsService", args[1]) : new MdcsServiceClient("MdcsService");
            Console.WriteLine("client from App.config endpoint MdcsService: " + client.Endpoint.Address);
            Console.WriteLine("evaluateTask (sh exits 3) -> " + client.evaluateTask(Task(1, 3, log)).evaluateTaskResult);
            IAsyncResult pending = client.BeginevaluateTask(Task(2, 4, log), null, null);
            Console.WriteLine("BeginevaluateTask/EndevaluateTask (sh exits 4) -> " + client.EndevaluateTask(pending).evaluateTaskResult);
            client.Close();

            var byBinding = new MdcsServiceClient(new BasicHttpBinding(), client.Endpoint.Address);
            Console.WriteLine("client from BasicHttpBinding + " + byBinding.Endpoint.Address);
            Console.WriteLine("evaluateTask (sh exits 0) -> " + byBinding.evaluateTask(Task(3, 0, log)).evaluateTaskResult);
            byBinding.Close();

            Console.Write("task log " + log + ":\n" + File.ReadAllText(log));
            return 0;
        }
    }
}
