/*
 * Implements a typed publish–subscribe base in two forms with identical logic, one a plain class
 * and one a Unity component. A listener is added to a protected event, and the caller gets back an
 * IDisposable whose Dispose removes that same delegate. Outside callers unsubscribe through that
 * token, since RemoveListener is protected. Derived classes raise messages through Notify, which
 * does nothing while nobody listens. They can test HasListeners first to skip building a message.
 * GetMessageType returns typeof(T) at runtime.
 */
using System;
using UnityEngine;

namespace ZenveVik
{
    public abstract class Subject<T> : ISubject<T>, ISubject
    {
        protected event Action<T> OnNotify;

        protected Subject()
        {
        }

        /// <summary>
        /// Adding the same delegate twice makes it run twice per Notify, and each token's Dispose
        /// removes one occurrence.
        /// </summary>
        public virtual void AddListener(Action<T> listener, out IDisposable unsubscriber)
        {
            OnNotify += listener;
            unsubscriber = new Unsubscriber(this, listener);
        }

        /// <summary>
        /// Virtual so derived subjects can react when a token is disposed. Removing a delegate that
        /// is not subscribed leaves the event unchanged.
        /// </summary>
        protected virtual void RemoveListener(Action<T> listener)
        {
            OnNotify -= listener;
        }

        /// <summary>
        /// A C# event field becomes null once its last handler is removed, so this is true only
        /// while at least one listener remains.
        /// </summary>
        protected bool HasListeners()
        {
            return OnNotify != null;
        }

        protected void Notify(T message)
        {
            OnNotify?.Invoke(message);
        }

        public Type GetMessageType()
        {
            return typeof(T);
        }
        
        /// <summary>
        /// Holds the subject and the exact delegate. Dispose can run more than once; a later call
        /// removes nothing unless the same delegate was subscribed again.
        /// </summary>
        private class Unsubscriber : IDisposable
        {
            private Subject<T> subject;
            private Action<T> callback;

            public Unsubscriber(Subject<T> subject, Action<T> callback)
            {
                this.subject = subject;
                this.callback = callback;
            }
            
            public void Dispose()
            {
                if (callback != null)
                {
                    subject.RemoveListener(callback);
                }
            }
        }
    }
    
    /// <summary>
    /// Same contract as Subject&lt;T&gt;, for subjects that must live on a GameObject.
    /// </summary>
    public abstract class MonoBehaviourSubject<T> : MonoBehaviour, ISubject<T>, ISubject
    {
        protected MonoBehaviourSubject()
        {
        }
        
        protected event Action<T> OnNotify;

        public virtual void AddListener(Action<T> listener, out IDisposable unsubscriber)
        {
            OnNotify += listener;
            unsubscriber = new Unsubscriber(this, listener);
        }

        protected virtual void RemoveListener(Action<T> listener)
        {
            OnNotify -= listener;
        }

        protected bool HasListeners()
        {
            return OnNotify != null;
        }

        protected void Notify(T message)
        {
            OnNotify?.Invoke(message);
        }

        public Type GetMessageType()
        {
            return typeof(T);
        }

        private class Unsubscriber : IDisposable
        {
            private MonoBehaviourSubject<T> subject;
            private Action<T> callback;

            public Unsubscriber(MonoBehaviourSubject<T> subject, Action<T> callback)
            {
                this.subject = subject;
                this.callback = callback;
            }
            
            public void Dispose()
            {
                if (callback != null)
                {
                    subject.RemoveListener(callback);
                }
            }
        }
    }
}
