/*
 * Declares an internal IExecutor that holds a fixed State, a view controller, a logger, a callback
 * receiving a Result, and an index starting at zero.
 */
using System;
using LEGO.App.Launcher.Rule.Model;
using LEGO.App.Launcher.Rule.Interface;

namespace LEGO.App.Launcher.Controller.Model
{
    class BehaviourExecutor: IExecutor
    {
        #region Field
        private ILogger _logger = null;
        private readonly State _state;
        private IViewController _viewCtr = null;
        private Action<Result> _onFinished = null;

        private int _index = 0;
        #endregion
    }
}
