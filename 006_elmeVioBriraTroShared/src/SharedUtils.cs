using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Reports;
using elmeVio.BriraTro.Classes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace elmeVio.BriraTro.Shared
{
    public sealed class SharedUtils : IDisposable
    {
        public const string DefaultNamespace = "http://contracts.example/Services";
        public const string NamespaceTrim = "elmeVio.BriraTro.Services.";
        private static readonly SharedUtils _default = new SharedUtils();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // These functions free objects in a GC safe environment. No further measures have to be taken
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SharedUtils()
        {
            Dispose(false);
        }

        private SharedUtils()
        {

        }

        /// <summary>
        /// Global static accessor for object
        /// </summary>
        public static SharedUtils Default { get { return _default; } }

        /// <summary>
        /// Collect all known types serialization.
        /// </summary>
        public static IEnumerable<Type> RegisterKnownTypes(ICustomAttributeProvider provider)
        {
            // Scans only the assembly that holds SharedUtils, so data contracts defined elsewhere
            // must be added by hand below.
            Assembly assembly = Assembly.GetAssembly(typeof(SharedUtils));

            // Keeps exported non-generic types from the DataContracts namespace whose base type is
            // set, which filters out interfaces. A type with no namespace would throw here,
            // because Namespace would be null.
            List<Type> res = assembly.GetExportedTypes().
                Where(e => e.BaseType != null && e.Namespace.StartsWith("elmeVio.BriraTro.Shared.DataContracts") && !e.IsGenericType).ToList();

            // Adds types the scan cannot find: arrays, tuples and collections used as payloads,
            // plus types from other namespaces. A type the serializer meets that is not listed
            // makes the call fail at runtime.
            res.Add(typeof(int[]));
            res.Add(typeof(string[]));
            res.Add(typeof(TaskUser[]));
            res.Add(typeof(List<Object>));
            res.Add(typeof(List<int>[]));
            res.Add(typeof(int[]));
            res.Add(typeof(Tuple<int, string, bool>[]));
            res.Add(typeof(Tuple<int, int>[]));
            res.Add(typeof(Tuple<int, int, bool>[]));
            res.Add(typeof(Tuple<int, int, bool, int>[]));
            res.Add(typeof(Tuple<int, int, int, Decimal, Decimal>[]));
            res.Add(typeof(Tuple<int, int, string, string, string, byte[], Int32>[]));
            res.Add(typeof(Tuple<int, int>[]));
            res.Add(typeof(ItemWithCaption[]));
            res.Add(typeof(Tuple<int, int>[]));
            res.Add(typeof(Tuple<int, string>[]));
            res.Add(typeof(Tuple<int, string, byte[], int>[]));
            res.Add(typeof(DataTable));
            res.Add(typeof(UploadFileTO));
            res.Add(typeof(Dictionary<string, object>));
            res.Add(typeof(Dictionary<int, object>));
            res.Add(typeof(Dictionary<string, int?>));
            // Both the base Image and Bitmap are listed so a property typed as Image can carry a
            // Bitmap instance.
            res.Add(typeof(System.Drawing.Image));
            res.Add(typeof(System.Drawing.Bitmap));
            // Registers the report row collection, so TemplateCarData can travel over the service
            // even though it has no contract attributes.
            res.Add(typeof(Collection<TemplateCarData>));
            res.Add(typeof(Tuple<Nullable<long>, string>));
            // The client's price lists, bound as lists by ClientView's price grids.
            res.Add(typeof(List<DataContracts.ClientCarPrice.CarPriceDetail>));
            res.Add(typeof(List<DataContracts.ClientCarItemPrice.CarItemPriceDetail>));
            // The cars of an offer and of an order, bound as lists by OfferView's and OrderView's grids.
            res.Add(typeof(List<DataContracts.ClientOfferEditable.ClientOfferItemEditable>));
            res.Add(typeof(List<DataContracts.ClientOrderEditable.ClientOrderItemEditable>));
            // The check and return protocol: its record (saved) and the report's data source.
            res.Add(typeof(TemplateProtocolsData));
            res.Add(typeof(System.ComponentModel.BindingList<TemplateProtocolsData>));
            return res;
        }
    }
}
