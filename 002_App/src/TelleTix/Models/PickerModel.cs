/*
 * A model with nothing to load; Load completes immediately.
 */
using System.Threading.Tasks;
using Api.Core;

namespace TelleTix.Models
{
	public class PickerModel : Model
	{
		public override Task Load(ApiRequestMode mode)
		{
			return Task.CompletedTask;
		}
	}
}
