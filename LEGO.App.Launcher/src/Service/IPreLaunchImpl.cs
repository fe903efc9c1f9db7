/*
 * Pre-launch check that reports success and a name through a callback.
 */
using System;

namespace LEGO.App.Launcher.Service
{
  internal interface IPreLaunchImpl
  {
    void Start(Action<bool, string> onFinished);
  }
}
