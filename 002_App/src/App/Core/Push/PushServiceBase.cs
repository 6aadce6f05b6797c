/*
 * Shared base for push services. It persists the current registration id in settings and wraps the
 * subclass hooks for register, unregister and id upload so that none of the public tasks ever
 * faults.
 */
using System.Threading.Tasks;
using TelleTix.Core.Logging;
using Api.Core;
using App.Core.Settings;

namespace App.Core.Push
{
	public abstract class PushServiceBase : IPushService
	{
		private readonly ISettingsStorage _settings;
		private const string PushRegIdKey = "pushRegId";
		public PushTypes PushServiceType { get; }

		/// <summary>
		/// Backed by settings under PushRegIdKey, so the value survives restarts; null means no id
		/// is stored.
		/// </summary>
		public string CurrentRegId
		{
			get => _settings.GetString(PushRegIdKey, null);
			set => _settings.Set(PushRegIdKey, value);
		}

		protected PushServiceBase(PushTypes pushServiceType, ISettingsStorage settings)
		{
			PushServiceType = pushServiceType;
			_settings = settings;
		}

		public async Task RegIdUpdated(string regId)
		{
			try
			{
				// The id is stored before the upload, so it stays saved even if AddPushRegId
				// throws; that exception is swallowed without logging.
				CurrentRegId = regId;
				await AddPushRegId(regId).ConfigureAwait(false);
			}
			catch (System.Exception)
			{
			}
		}

		public async Task Unregister()
		{
			try
			{
				// Cleared first, so the stored id is gone even when UnregisterImpl fails; the
				// failure is only logged.
				CurrentRegId = null;
				await UnregisterImpl().ConfigureAwait(false);
			}
			catch (System.Exception e)
			{
				Logger.Exception(this, e);
			}
		}

		public async Task Register()
		{
			try
			{
				// Leaves CurrentRegId untouched; exceptions are logged and not rethrown.
				await RegisterImpl().ConfigureAwait(false);
			}
			catch (System.Exception e)
			{
				Logger.Exception(this, e);
			}
		}

		protected abstract Task RegisterImpl();
		protected abstract Task UnregisterImpl();
		protected abstract Task AddPushRegId(string regId);
	}
}
