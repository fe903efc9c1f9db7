/*
 * Holds per-instance patch state: the target directory, the local metadata path and bytes, the
 * required free space, two deploy lists and a lock object.
 */
using System.Collections.Generic;
using LEGO.App.Launcher.Rule.Interface;
using LEGO.Service.Deploy;

namespace LEGO.App.Launcher.Patch
{
    public partial class PatchBehaviour : IBehaviour
    {
        private string _targetDir;

        private string _localMetaPath;

        private long _neededFreeSpaceSize;

        private byte[] _metaBytes;

        private readonly List<DeployEntities> _localDeployList;

        private readonly List<DeployEntities> _deployList;

        /// <summary>
        /// Being readonly, this monitor reference never changes after construction.
        /// </summary>
        private readonly object _lockObject;
    }
}
