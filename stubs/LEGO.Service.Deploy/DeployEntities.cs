// Stand-in for the outside library LEGO.Service.Deploy, which can't be had here: only the types this project names.
using System.Collections.Generic;

namespace LEGO.Service.Deploy
{
    /// <summary>
    /// One deploy list: the entries it deploys.
    /// </summary>
    public class DeployEntities
    {
        public List<DeployEntity> Entities { get; } = new List<DeployEntity>();
    }
}
