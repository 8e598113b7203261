// Stand-in for the runtime's common services (Bella.Runtime.Common, its Utils and Model,
// Bella.Runtime.Scheduler, Extensions, Adapters and PrometheusMetrics): settings from the
// environment, a System.ServiceModel client channel, console logging and one prometheus-net counter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using Prometheus;

namespace Bella.Runtime.Common
{
	public class TransactionDescription
	{
		public TransactionDescription(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	/// <summary>
	/// Client of a SOAP service whose address is the setting that the proxy's first argument names.
	/// </summary>
	public class ServiceProxy<T>
	{
		private readonly string _config;
		private ChannelFactory<T> _factory;

		public ServiceProxy()
		{
		}

		public ServiceProxy(string config, string endpoint)
		{
			_config = config;
		}

		protected T createChannel()
		{
			_factory ??= new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(Extensions.DomainUtils.GetSetting<string>(_config, null)));
			return _factory.CreateChannel();
		}
	}
}

namespace Bella.Runtime.Common.Utils
{
	public static class Utils
	{
		public static string CollectionToString<T>(IEnumerable<T> values) => values == null ? "null" : "[" + string.Join(", ", values) + "]";
	}
}

namespace Bella.Runtime.Common.Model
{
	public static class CoreUtils
	{
		public static string GetDomainTypeName(Type type) => type.FullName;
	}
}

namespace Bella.Runtime.Scheduler
{
	public class ScheduledProcedure
	{
	}

	public class MemoryScheduleStore
	{
		public MemoryScheduleStore(List<ScheduledProcedure> procedures)
		{
			Procedures = procedures;
		}

		public List<ScheduledProcedure> Procedures { get; }
	}

	public class ScheduleManager
	{
		public ScheduleManager(Bella.Runtime.CoreModel.Domain domain, MemoryScheduleStore store)
		{
			Domain = domain;
			Store = store;
		}

		public Bella.Runtime.CoreModel.Domain Domain { get; }
		public MemoryScheduleStore Store { get; }
	}
}

namespace Extensions
{
	public static class DomainUtils
	{
		/// <summary>
		/// The environment variable of that name converted to T, else the default.
		/// </summary>
		public static T GetSetting<T>(string name, T defaultValue)
		{
			string value = name == null ? null : Environment.GetEnvironmentVariable(name);
			return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}

namespace Adapters
{
	public class LogAdapter
	{
		public void InfoFormat(string format, params object[] args) => Write("INFO", string.Format(format, args));

		public void ErrorFormat(string format, params object[] args) => Write("ERROR", string.Format(format, args));

		public void Error(object message) => Write("ERROR", message);

		private static void Write(string level, object message) => Console.Error.WriteLine("{0:O} {1} {2}", DateTime.Now, level, message);
	}
}

namespace PrometheusMetrics
{
	public static class Counters
	{
		public static readonly Counter OutgoingMessages = Metrics.CreateCounter("outgoing_messages_total", "Messages sent by the service, by kind.", "kind");
	}
}
