// Stand-in for the outside library LEGO.Service.Deploy, which can't be had here: only the types this project names.
namespace LEGO.Service.Deploy
{
    /// <summary>
    /// One deployed entry, named "product" or "product:version".
    /// </summary>
    public class DeployEntity
    {
        public string Name { get; set; }
    }
}
