using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Bella.Runtime.CoreModel;
using DomainBellaNS.API;
using DomainBellaNS.API.InvoiceAPI;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Starts the outside service stand-in and the service itself, each through its own Program, on
	/// free loopback ports.
	/// </summary>
	public class Programs
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this port is chosen before Start
		/// uses it.
		/// </summary>
		public readonly string ServiceUrl = "http://127.0.0.1:" + FreePort();

		public Programs()
		{
			string externalUrl = "http://127.0.0.1:" + FreePort();
			Environment.SetEnvironmentVariable("ExternalService", externalUrl + "/ExternalService.svc");
			Start(Assembly.Load("ExternalService"), externalUrl, "/ExternalService.svc");
			Start(typeof(InvoiceAPI_Impl).Assembly, ServiceUrl, "/metrics");
			_invoiceAPI = new ChannelFactory<InvoiceAPI>(new BasicHttpBinding(), new EndpointAddress(ServiceUrl + "/InvoiceAPI.svc"));
		}

		private readonly ChannelFactory<InvoiceAPI> _invoiceAPI;

		private static int FreePort()
		{
			// Port 0 lets the system pick a free loopback port, and the listener is stopped so
			// that the program can bind that port.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static void Start(Assembly program, string url, string readyPath)
		{
			// The top-level program gets --urls as its args. The thread is a background one
			// because Run blocks until the host stops.
			new Thread(() => program.EntryPoint.Invoke(null, new object[] { new[] { "--urls", url } })) { IsBackground = true }.Start();
			using HttpClient client = new HttpClient();
			for (int tries = 0; ; tries++)
			{
				try
				{
					// Retries every 200 ms. After the hundredth retry the filter no longer
					// matches, and the last failure escapes.
					client.GetAsync(url + readyPath).Result.EnsureSuccessStatusCode();
					return;
				}
				catch (Exception) when (tries < 100)
				{
					Thread.Sleep(200);
				}
			}
		}

		/// <summary>
		/// A null id sends no request at all.
		/// </summary>
		public Invoice Invoice(int? serviceAccountId) => _invoiceAPI.CreateChannel().Invoice(serviceAccountId == null ? null : new GenerateInvoiceRequest { serviceAccountId = serviceAccountId.Value });
	}

	public class ServiceTests : IClassFixture<Programs>
	{
		private readonly Programs _programs;

		public ServiceTests(Programs programs)
		{
			_programs = programs;
		}

		[Fact]
		public void InvoiceHasOneLinePerPricedBundleWithTheirSumAndPeriod()
		{
			Invoice invoice = _programs.Invoice(1001);

			Assert.Equal(new[] { "Mobile 10 GB", "Roaming EU", "Fibre 500" }, invoice.items.Select(i => i.name));
			Assert.Equal("1001", invoice.name);
			Assert.Equal(65.75, invoice.amount);
			Assert.Equal((new DateTime(2026, 10, 15), new DateTime(2026, 12, 9)), (invoice.startDate, invoice.endDate));

			Invoice empty = _programs.Invoice(1003);
			Assert.Empty(empty.items);
			Assert.Equal((0.0, default(DateTime), default(DateTime)), (empty.amount, empty.startDate, empty.endDate));
		}

		[Fact]
		public void MissingRequestComesBackAsDomainFault()
		{
			FaultException<DomainFault> fault = Assert.Throws<FaultException<DomainFault>>(() => _programs.Invoice(null));

			// The null request comes back with the domain fault code and the null-reference
			// message as its detail.
			Assert.Equal((DomainError.DomainError, "Object reference not set to an instance of an object."), (fault.Detail.Code, fault.Detail.Message));
			Assert.Empty(Domain.Instance.OpenTransactions);
		}

		/// <summary>
		/// Reads one sample from the text exposition: a line such as
		/// outgoing_messages_total{kind="sync"} 3 gives 3. An absent series leaves the group empty,
		/// and the parse throws.
		/// </summary>
		private double Count(string metrics, string kind) => double.Parse(Regex.Match(metrics, "outgoing_messages_total{kind=\"" + kind + "\"} (\\S+)").Groups[1].Value);

		[Fact]
		public async Task MetricsCountTheSyncAndAsyncMessagesOfACall()
		{
			using HttpClient client = new HttpClient();
			// The first call makes both labelled series exist before the baseline is read.
			_programs.Invoice(1002);
			string before = await client.GetStringAsync(_programs.ServiceUrl + "/metrics");
			_programs.Invoice(1002);
			string after = await client.GetStringAsync(_programs.ServiceUrl + "/metrics");

			Assert.Equal(1, Count(after, "sync") - Count(before, "sync"));
			Assert.Equal(2, Count(after, "async") - Count(before, "async"));
		}
	}
}
