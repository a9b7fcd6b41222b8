// Stand-in for DevExpress WPF (DevExpress.Mvvm): the real library is not available here. Only the members this module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Passes messages between view models: every action registered for a message type gets each message of that type sent.
    /// </summary>
    public class Messenger
    {
        private static readonly Messenger defaultMessenger = new Messenger();

        private readonly List<Registration> registrations = new List<Registration>();

        private Messenger()
        {
        }

        /// <summary>
        /// The messenger shared by the whole application.
        /// </summary>
        public static Messenger Default
        {
            get { return defaultMessenger; }
        }

        /// <summary>
        /// Has the action called with every message of type TMessage sent from now on.
        /// The recipient is the object the action belongs to; registrations are kept for the life of the application.
        /// </summary>
        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            lock (registrations)
            {
                registrations.Add(new Registration(typeof(TMessage), action));
            }
        }

        /// <summary>
        /// Hands the message (null included) to every action registered for TMessage, in registration order.
        /// </summary>
        public void Send<TMessage>(TMessage message)
        {
            List<Action<TMessage>> actions = new List<Action<TMessage>>();
            lock (registrations)
            {
                foreach (Registration registration in registrations)
                {
                    if (registration.MessageType == typeof(TMessage))
                    {
                        actions.Add((Action<TMessage>)registration.Action);
                    }
                }
            }
            foreach (Action<TMessage> action in actions)
            {
                action(message);
            }
        }

        private sealed class Registration
        {
            public Registration(Type messageType, Delegate action)
            {
                MessageType = messageType;
                Action = action;
            }

            public Type MessageType { get; }

            public Delegate Action { get; }
        }
    }
}
