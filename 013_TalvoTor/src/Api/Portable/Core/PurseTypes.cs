/*
 * Purse types with explicit numbers: Z is 0, R is 1, and the later members count up to 113.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum PurseTypes
	{
		Z = 0,

		R = 1,

		/// <summary>
		/// Members cast from a char take its character code: 'K' is 75 and 'f' is 102, so the list
		/// runs straight on into the block from 103 to 113.
		/// </summary>
		PurseT = (int)'K',

		PurseF = (int)'L',

		PurseH = (int)'M',

		PurseX = (int)'N',

		G = (int)'O',

		U = (int)'P',

		PurseL = (int)']',

		V = (int)'^',

		K = (int)'_',

		Y = (int)'a',

		E = (int)'b',

		B = (int)'c',

		C = (int)'e',

		D = (int)'f',

		PseudoPurseSBP = 103,

		PseudoPurseWmidCards = 104,

		RB = 105,

		RC = 106,

		RD = 107,

		RG = 108,

		RK = 109,

		RM = 110,

		RR = 111,

		RUB = 112,

		RV = 113
	}
}
