/*
 * Supplies a dictionary of named values to include in log content.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using TelleTix.Core;

namespace TelleTix.ViewModels
{
	public interface IHaveLogContentData
	{
		Dictionary<string, object> GetLogContentData();
	}
}
