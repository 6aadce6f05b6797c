/*
 * Identifies a pseudo purse either by system id and name or by a purse object; each getter prefers
 * the explicit value and falls back to the object.
 */
using IO.Swagger.Model;

namespace TelleTix.Models.Purses.Details
{
	public class PPurseDataSource
	{
		public string                                     PurseName { get; set; }
		public int                                        SystemId  { get; set; }
		public TalvoTorWebModelsPursesPseudoPurse Purse     { get; set; }

		public PPurseDataSource(int systemId, string name)
		{
			SystemId = systemId;
			PurseName = name;
		}

		public PPurseDataSource(TalvoTorWebModelsPursesPseudoPurse p)
		{
			Purse = p;
		}

		public string GetName()
		{
			return PurseName ?? Purse?.PurseName;
		}

		/// <summary>
		/// A positive SystemId wins; otherwise the object's id is used, or 0 when there is no
		/// object.
		/// </summary>
		public int GetSystemId()
		{
			if (SystemId > 0)
				return SystemId;

			return Purse?.SystemId ?? 0;
		}
	}
}
