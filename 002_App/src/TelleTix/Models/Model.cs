/*
 * Base for observable models that load their data in a given request mode.
 */
using System.Threading.Tasks;
using Api.Core;
using TelleTix.Core;

namespace TelleTix.Models
{
	public abstract class Model : ObservableObject
	{
		public abstract Task Load(ApiRequestMode mode);
	}
}
