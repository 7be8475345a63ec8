/*
 * Contract for looking up strings by name and reading the current culture.
 */
using System.Globalization;

namespace Zalretor.Chauffeur.Interfaces
{
	public interface IStringService
	{
		CultureInfo GetCurrentCulture();
		string GetString(string name);
	}
}
