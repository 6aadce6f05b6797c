using System.Collections.Generic;
using System.Threading.Tasks;

namespace TelleTix.Core.Location
{
	/// <summary>
	/// Stores CheckInEvent records one at a time, reads them all, and deletes a given set.
	/// </summary>
	public interface ILocationStorage
	{
		Task Store(CheckInEvent p);
		Task<List<CheckInEvent>> Get();
		Task Delete(IEnumerable<CheckInEvent> list);
	}
}
