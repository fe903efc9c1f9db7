using System;
using System.Collections.Generic;
using System.Linq;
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

    /// <summary>
    /// Looks the launcher's own entry up in the deploy lists, under its current name and then its
    /// older one, and reports whether it was found, with the name it was found under.
    /// </summary>
    public void Start(Action<bool, string> onFinished)
    {
      lock (_lockObject)
      {
        _myEntity = FindEntity(_me) ?? FindEntity(_oldMe);
      }

      onFinished(_myEntity != null, _myEntity?.Name);
    }

    private DeployEntity FindEntity(string name)
    {
      return _deployList.SelectMany(list => list.Entities).FirstOrDefault(entity => entity.Name == name);
    }
  }
}
