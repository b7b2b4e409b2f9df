/*
 * Builds an include mark from its parameter. For example, "a.docx" gives #include ("a.docx"), with
 * the parameter placed between the quotes as given.
 */
namespace TemplateBuilder.Model.Entities.GeneralObjects.GeneralObjectDirectives
{
    class GeneralObjectIncludeDirective
    {
        private static readonly string INCLUDE_MARK = "#include";
        private string Parameter { get; set; }

        public GeneralObjectIncludeDirective(string parameter)
        {
            Parameter = parameter;
        }

        public override string ToString()
        {
            return INCLUDE_MARK + " (\"" + Parameter + "\")";
        }
    }
}
