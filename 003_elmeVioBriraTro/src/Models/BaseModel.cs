/*
 * Common base for the application's models. It adds no state, only the nested ModelEventArgs that
 * derived models pass with their events.
 */
using Microsoft.Practices.Unity;
using System;

namespace elmeVio.BriraTro.Models
{
    public class BaseModel
    {     
        public BaseModel()
        {            
        }
        #region Events

        public class ModelEventArgs : EventArgs
        {
            public Object Data { get; private set; }
            public ModelEventArgs(Object data)
            {
                Data = data;                
            }
        }
        
        #endregion
    }
}
