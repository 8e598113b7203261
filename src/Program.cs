/*
 * Hosts the invoice service over SOAP and serves Prometheus metrics. It registers the service
 * implementation and the fault transformer as singletons. It maps the endpoint only when the
 * domain's startup services list it.
 */
using System.Linq;
using Bella.Domain.Service;
using DomainBellaNS;
using DomainBellaNS.API.InvoiceAPI;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Prometheus;
using SoapCore;
using SoapCore.Extensibility;

// Created before the host is built, so its StartupServices setting can decide which endpoints get
// mapped.
DomainBella domain = new DomainBella();

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<InvoiceAPI, InvoiceAPI_Impl>();
// Lets SoapCore send CoreWCF fault subclasses with their detail.
builder.Services.AddSingleton<IFaultExceptionTransformer, FaultExceptionTransformer>();

WebApplication app = builder.Build();
// Each StartupServices entry is "service:contract"; InvoiceAPI is the only service there is.
if (domain.StartupServices.Split(';').Any(s => s.Split(':')[0] == "InvoiceAPI"))
	((IApplicationBuilder)app).UseSoapEndpoint<InvoiceAPI>("/InvoiceAPI.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
// Serves /metrics, which the tests also poll to learn that the host is listening.
app.MapMetrics();
app.Run();
