using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Mathworks.MdcsServiceProxy;
using Xunit;

namespace Tests
{
    public class MdcsTests : IDisposable
    {
        readonly string url;
        readonly ServiceHost host;
        readonly string log = Path.GetTempFileName();

        public MdcsTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/MdcsService";
            probe.Stop();
            host = Stubs.MdcsService.Host(url);
        }

        public void Dispose()
        {
            host.Close();
            File.Delete(log);
        }

        evaluateTaskRequest Request(int exitCode)
        {
            var env = new Dictionary<string, string> { { "MDCS_TASK", "task seven" } };
            return new evaluateTaskRequest(1, 7, "sh", "-c \"echo $MDCS_TASK; exit " + exitCode + "\"", "job1", "task7", log, env);
        }

        [Fact]
        public void EvaluateTaskAnswersTheExitCodeOfTheCommandTheServiceRan()
        {
            using (var client = new MdcsServiceClient(new BasicHttpBinding(), new EndpointAddress(url)))
                Assert.Equal(3, client.evaluateTask(Request(3)).evaluateTaskResult);
            Assert.Contains("task seven", File.ReadAllText(log));
        }

        [Fact]
        public void BeginEndEvaluateTaskAnswerTheSameAsynchronously()
        {
            using (var client = new MdcsServiceClient(new BasicHttpBinding(), new EndpointAddress(url)))
            {
                IAsyncResult pending = client.BeginevaluateTask(Request(4), null, null);
                Assert.Equal(4, client.EndevaluateTask(pending).evaluateTaskResult);
            }
        }

        [Fact]
        public void ClientIsMadeFromTheAppConfigEndpoint()
        {
            // tests/App.config (tests.dll.config) names the endpoint; its address is replaced by the free port's.
            using (var client = new MdcsServiceClient("MdcsService", url))
                Assert.Equal(5, client.evaluateTask(Request(5)).evaluateTaskResult);
        }
    }
}
