using System;

namespace DraleNo.OAuth.Domain
{
	//In 2019-09: there are 2 methods are defined by the specification: plain and S256
	[Serializable]
	public enum CodeChallengeMethod : byte
	{
		Unspecified,
		Plain,
		S256
	}
}
