/*
 * Lazily created single instance that keeps an IPreLaunchImpl implementation.
 */
using System;
using LEGO.App.Launcher.Rule.Model;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;

namespace LEGO.App.Launcher.Service
{
  class PreLaunch
  {
    private static readonly Lazy<PreLaunch> Lazy = new Lazy<PreLaunch>(() => new PreLaunch());
    private IPreLaunchImpl _impl;
  }
}
