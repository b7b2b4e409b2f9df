/*
 * An element from the metadata tree whose mark is its directive's text. AddDirective builds a
 * foreach or table-foreach directive from one control-variable argument and the element's full
 * name, replacing any earlier directive. Any other argument count throws AttributeException, and
 * other directive types leave Directive unchanged. TemplateMark needs a directive set first, since
 * it calls Directive.ToString directly.
 */
using System;
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Entities.NodeObjects.Directives;

namespace TemplateBuilder.Model.Entities.NodeObjects
{
    public class NodeObjectElement : NodeObject
    {
        public NodeObjectDirective Directive { get; set; }
        public bool IsArray { get; private set; }

        public override string TemplateMark
        {
            get
            {
                return Directive.ToString();
            }
        }

        public NodeObjectElement(string nodeObjectFullName, bool isArray, string label) : base(nodeObjectFullName, label)
        {
            ObjectType = ENodeObjectType.Element;
            IsArray = isArray;
        }

        public void AddDirective(ENodeObjectDirectiveType directiveType, params string[] parametersStr)
        {
            if (directiveType.Equals(ENodeObjectDirectiveType.Foreach))
            {
                if (parametersStr.Length == 1)
                {
                    Directive = new NodeObjectForeachDirective(parametersStr[0], NodeObjectFullName);
                }
                else throw new AttributeException(ErrorType.INVALID_NUM_OF_ATTRS);
            }
            else if (directiveType.Equals(ENodeObjectDirectiveType.TableForeach))
            {
                if (parametersStr.Length == 1)
                {
                    Directive = new NodeObjectTableForeachDirective(parametersStr[0], NodeObjectFullName);
                }
                else throw new AttributeException(ErrorType.INVALID_NUM_OF_ATTRS);
            }
        }
    }
}
