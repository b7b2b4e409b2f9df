using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;

namespace VSIXProject1
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    /// </summary>
    [Guid("60a58d66-13b0-48c0-98cc-38e508e3d8bf")]
    public sealed class VSPackage1 : Package
    {
        public VSPackage1()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
        }
    }
}
