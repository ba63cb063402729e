// Stand-in for the panel maker's SDK (Ixdalin.Security.Sdk): the message bus commands and events travel on.
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Ixdalin.Security.Sdk.Interfaces;

namespace Ixdalin.Security.Sdk.Interfaces
{
    public interface IMessageBus
    {
        /// <summary>Every message of type T published from now on.</summary>
        IObservable<T> GetEvent<T>();

        void Publish(object message);
    }
}

namespace Ixdalin.Security.Sdk
{
    /// <summary>
    /// Messages are handed to the subscribers on the publisher's thread, in subscription order.
    /// A subscriber that throws is reported on standard error; the others still get the message
    /// and the publisher goes on.
    /// </summary>
    public sealed class MessageBus : IMessageBus
    {
        private readonly Subject<object> m_oSubject = new Subject<object>();

        public IObservable<T> GetEvent<T>()
        {
            return Observable.Create<T>(oObserver => m_oSubject.OfType<T>().Subscribe(oMessage =>
            {
                try
                {
                    oObserver.OnNext(oMessage);
                }
                catch (Exception oException)
                {
                    Console.Error.WriteLine("[Ixdalin SDK stand-in] A subscriber of {0} threw: {1}", typeof(T).Name, oException);
                }
            }));
        }

        public void Publish(object message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            m_oSubject.OnNext(message);
        }
    }
}
