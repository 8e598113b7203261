/*
 * Acts as the domain root. It builds the persistent and shared object roots and a schedule
 * manager, and it unloads the persistent root once the idle timer runs out without Objects being
 * read.
 */
using System.Collections.Generic;
using System.Timers;
using Bella.Domain;
using Bella.Domain.Storage;
using Bella.Runtime.CoreModel;
using Bella.Runtime.Scheduler;
using Bella.Runtime.Common.Utils;

namespace DomainBellaNS
{
public partial class DomainBella : Domain
{
	private ValueHolder<string> _StartupServices;

	public override void OnFirstLoad()
	{
	}

	public string StartupServices
	{
		get
		{
			// The first read loads the setting, falling back to the given default, and caches it
			// in the holder; later reads return the cached value, and the setter replaces it.
			return _StartupServices.HasValue ? _StartupServices.Value : (_StartupServices.Value = Extensions.DomainUtils.GetSetting<string>("StartupServices", "InvoiceAPI:InvoiceAPI"));
		}
		set
		{
			_StartupServices.Value = value;
		}
	}

	private PersistentObjects _objects;

	public PersistentObjects Objects
	{
		get
		{
			// Each read restarts the idle timer, which postpones the unload done in TimerHandler.
			_timer.Stop();
			_timer.Start();

			return _objects;
		}

		private set
		{
			_objects = value;
		}
	}

	public SharedObjects SharedObjects { get; private set; }

	public DomainBella() : base(ShortNames.Types)
	{
		Objects = InitializeRoot<PersistentObjects>(new PersistentObjects());
		SharedObjects = new SharedObjects();

		List<ScheduledProcedure> schedule = new List<ScheduledProcedure>();

		// The schedule list is empty, so the memory store starts with no scheduled procedures.
		_scheduleManager = new ScheduleManager(this, new MemoryScheduleStore(schedule));

		_timer.Elapsed += TimerHandler;
	}

	public void ArchivingRun()
	{
		ArchivingRun(Objects);
		ArchivingRun(SharedObjects);
	}

	public void TimerHandler(object sender, ElapsedEventArgs args)
	{
		_timer.Stop();

		// The handler uses the field instead of Objects, because reading Objects would restart the
		// timer it has just stopped.
		Unload(_objects);
	}

	public static DomainBella Instance => (DomainBella)Bella.Runtime.CoreModel.Domain.Instance;

	public DomainBella Domain => this;
}
}
