using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Members after R take character codes as values. Every value must stay distinct.
	/// </summary>
	public enum PurseTypes
	{
		Z = 0,

		R = 1,

		T = (int)'K',

		F = (int)'L',

		H = (int)'M',

		X = (int)'N',

		G = (int)'O',

		U = (int)'P',

		L = (int)']',

		V = (int)'^',

		K = (int)'_',

		Y = (int)'a',

		E = (int)'b',

		B = (int)'c',

		C = (int)'e',

		D = (int)'f'
	}
}
