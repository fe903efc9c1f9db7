/*
 * Declares the launcher's Controller, which implements IController and keeps a Context, an exit
 * callback, a logger and an indicator as private fields that all start as null.
 */
using System;
using LEGO.App.Launcher.Rule.Model;
using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Controller.Service;
using LEGO.App.Launcher.Controller.Model;

namespace LEGO.App.Launcher.Controller
{
    public class Controller : IController
    {
        #region Field
        private Context _context = null;
        private Action _onExit = null;
        private ILogger _logger = null;
        private IIndicator _indicator = null;
        #endregion
    }
}
