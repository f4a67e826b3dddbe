/*
 * Declares the three message lists a service response carries and one add method per list, which
 * ResponseContract implements.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace elmeVio.BriraTro.Shared.DataContracts
{
	public interface IResponseContract
	{
		List<ResponseMessage> Errors { get; set; }

		List<ResponseMessage> Informations { get; set; }

		List<ResponseMessage> Warnings { get; set; }

		void AddError(ResponseMessage message);

		void AddInformation(ResponseMessage message);

		void AddWarning(ResponseMessage message);
	}
}
