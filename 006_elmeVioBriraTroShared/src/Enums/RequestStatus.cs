namespace elmeVio.BriraTro.Shared.Enums
{
	/// <summary>
	/// The state ReturnProtocolView sets on its order car when the protocol is cancelled.
	/// </summary>
	public enum RequestStatus
	{
		e_request_status_2 = 2
	}
}
