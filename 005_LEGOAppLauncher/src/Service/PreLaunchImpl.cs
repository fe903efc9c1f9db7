using System;
using System.Collections.Generic;
using LEGO.App.Launcher.Rule.Model;
using LEGO.BCL;
using LEGO.Service.Deploy;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;

namespace LEGO.App.Launcher.Service
{
  class PreLaunchImpl : IPreLaunchImpl
  {
    private readonly List<DeployEntities> _deployList = new List<DeployEntities>();
    private readonly object _lockObject = new object();
    private readonly String _me = "ROMGoldenAge_Launcher:1.3.7";
    private readonly String _oldMe = "ROMGoldenAge_Launcher";
    private DeployEntity _myEntity;
    private readonly StartInfo _startInfo;
  }
}
