using Microsoft.Office.Tools.Ribbon;

namespace TemplateBuilder
{
    /// <summary>
    /// The add-in's ribbons, as Globals.Ribbons gives them.
    /// </summary>
    internal sealed class ThisRibbonCollection : RibbonCollectionBase
    {
        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }

        internal TemplateRibbon TemplateRibbon
        {
            get { return this.GetRibbon<TemplateRibbon>(); }
        }
    }
}
