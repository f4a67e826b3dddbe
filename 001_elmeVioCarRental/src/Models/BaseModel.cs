/*
 * Base for the models; its nested event args carry one untyped payload.
 */
using System;

namespace elmeVio.CarRental.Models
{
	public class BaseModel
	{
		public class ModelEventArgs : EventArgs
		{
			public object Data { get; private set; }

			public ModelEventArgs(object data)
			{
				Data = data;
			}
		}
	}
}
