// Stand-in for the outside service: serves the contract ExternalService over SOAP at
// /ExternalService.svc, from the service accounts and bundles in accounts.json beside it.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using DomainBellaNS.API.ExternalService;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<ExternalService>(new ExternalServiceStub(Path.Combine(AppContext.BaseDirectory, "accounts.json")));

WebApplication app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<ExternalService>("/ExternalService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
app.Run();

public class ServiceAccount
{
	public int id { get; set; }
	public int[] activeBundles { get; set; }
}

public class Accounts
{
	public ServiceAccount[] serviceAccounts { get; set; }
	public BundleWithPrice[] bundles { get; set; }
}

public class ExternalServiceStub : ExternalService
{
	private readonly Accounts _accounts;

	public ExternalServiceStub(string path)
	{
		_accounts = JsonSerializer.Deserialize<Accounts>(File.ReadAllText(path));
	}

	/// <summary>
	/// The service account id is the url's last segment; an unknown account has no bundles.
	/// </summary>
	public ActiveBundle[] ExternalCall1(string url)
	{
		string id = url.Split('\\', '/').Last();
		ServiceAccount account = _accounts.serviceAccounts.FirstOrDefault(a => a.id.ToString() == id);
		return Bundles(account?.activeBundles).Select(b => new ActiveBundle { id = b.bundleId, name = b.name }).ToArray();
	}

	public BundleWithPrice[] ExternalCall2(string url, int[] body) => Bundles(body);

	private BundleWithPrice[] Bundles(int[] ids) => (ids ?? new int[0]).Select(id => _accounts.bundles.FirstOrDefault(b => b.bundleId == id)).Where(b => b != null).ToArray();
}
