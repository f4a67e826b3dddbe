/*
 * Wraps a WCF ClientBase so callers can reach the service channel directly, either through Client
 * or by implicit conversion to the channel interface. Closing goes through Dispose. Dispose closes
 * the connection gracefully unless it is already closed, and falls back to Abort when that close
 * throws.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;


namespace elmeVio.CarRental.Classes
{
    /// <summary>
    /// Service client wrapper for WCF client implementation
    /// </summary>
    /// <typeparam name="TChannel">Interface of service</typeparam>
    public class ServiceClientWrapper<TChannel> : ClientBase<TChannel>, IDisposable where TChannel : class
    {
        /// <summary>
        /// Each constructor only forwards its arguments to the matching ClientBase constructor, so
        /// endpoint and binding come from configuration or from the arguments given.
        /// </summary>
        public ServiceClientWrapper() : base() { }

        public ServiceClientWrapper(InstanceContext callbackInstance) : base(callbackInstance) { }

        public ServiceClientWrapper(string endpointConfigurationName) : base(endpointConfigurationName) { }

        public ServiceClientWrapper(ServiceEndpoint endpoint) : base(endpoint) { }

        public ServiceClientWrapper(InstanceContext callbackInstance, ServiceEndpoint endpoint) : base(callbackInstance, endpoint) { }

        public ServiceClientWrapper(InstanceContext callbackInstance, string endpointConfigurationName) : base(callbackInstance, endpointConfigurationName) { }

        public ServiceClientWrapper(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) { }

        public ServiceClientWrapper(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) { }

        public ServiceClientWrapper(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public ServiceClientWrapper(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress) : base(callbackInstance, binding, remoteAddress) { }

        public ServiceClientWrapper(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(callbackInstance, endpointConfigurationName, remoteAddress) { }

        public ServiceClientWrapper(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress)
            : base(callbackInstance, endpointConfigurationName, remoteAddress) { }

        /// <summary>
        /// Clients inherits channel interface methods
        /// </summary>
        public TChannel Client { get { return Channel; } }

        /// <summary>
        /// Close actions
        /// </summary>
        public void Close()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Implicit conversion of wrapper to its channel interface
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator TChannel(ServiceClientWrapper<TChannel> value)
        {
            // Returns the channel, so a wrapper can be passed wherever TChannel is expected;
            // converting a null wrapper throws NullReferenceException here.
            return value.Client;
        }

        /// <summary>
        /// Custom dispose of close client
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // Closing an already closed client is skipped. It calls base.Close rather than
                // Close, because this class's own Close would lead back here through Dispose and
                // recurse.
                if (State != CommunicationState.Closed)
                {
                    base.Close();
                }
            }
            catch (CommunicationException)
            {
                // A communication fault or timeout during Close leaves the channel unusable, so
                // Abort tears it down at once and the error is swallowed.
                Abort();
            }
            catch (TimeoutException)
            {
                Abort();
            }
            catch (Exception)
            {
                // Any other exception still aborts the channel, but it is rethrown to the caller.
                Abort();
                throw;
            }
        }

        /// <summary>
        /// Custom dispose without parameter
        /// </summary>
        void IDisposable.Dispose()
        {
            // SuppressFinalize runs only if Dispose(true) returned without rethrowing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
