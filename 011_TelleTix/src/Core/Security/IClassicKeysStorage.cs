namespace TelleTix.Core.Security
{
	/// <summary>
	/// Key strings stored per wmid: add, get, list wmids, remove.
	/// </summary>
	public interface IClassicKeysStorage 
	{
		void Add(string wmid, string key);

		string GetKey(string wmid);

		string[] GetWmids();

		void Remove(string wmid);
	}
}
