using System;

namespace elmeVio.BriraTro.Classes
{
	/// <summary>
	/// Validity period of a logged record. A null ValidTo marks a record that is still valid.
	/// </summary>
	public interface LogTO
	{
		/// <summary>
		/// Dátum začatia platnosti
		/// </summary>
		DateTime ValidFrom { get; set; }

		/// <summary>
		/// Dátum ukončenia platnosti
		/// </summary>
		DateTime? ValidTo { get; set; }

		/// <summary>
		/// Id klienta, ktorý zapísal zmenu
		/// </summary>
		int LoggedByClientId { get; set; }
	}
}
