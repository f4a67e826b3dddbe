namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// Order states the client sets; Cancel (storno) has the same id as the offers' storno state.
	/// </summary>
	public enum OrderStates
	{
		Cancel = 5
	}
}
