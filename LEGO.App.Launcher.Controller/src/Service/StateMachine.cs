/*
 * Defines a Command enum whose only value is Next, and a StateMachine that maps a
 * state-and-command pair to the next State while tracking the current state.
 */
using System;
using System.Collections.Generic;
using LEGO.App.Launcher.Rule.Model;
using LEGO.App.Launcher.Rule.Interface;

namespace LEGO.App.Launcher.Controller.Service
{
    public enum Command
    {
        Next,
    }

    public class StateMachine
    {
        /// <summary>
        /// Pairs a State with a Command and serves as the key type of the transitions dictionary.
        /// </summary>
        private class StateTransition
        {
            private readonly State _currentState;
            private readonly Command _command;
        }

        #region Field
        private ILogger _logger = null;
        private readonly Dictionary<StateTransition, State> _transitions;
        private State _currentState;
        /// <summary>
        /// Lazy&lt;T&gt; creates one shared StateMachine the first time its Value is read, and by
        /// default that creation is thread-safe.
        /// </summary>
        private static readonly Lazy<StateMachine> Lazy = new Lazy<StateMachine>(() => new StateMachine());
        #endregion
    }
}
