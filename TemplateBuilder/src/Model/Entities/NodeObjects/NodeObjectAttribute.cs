/*
 * An attribute mark built from the full name followed by each method's text in list order, wrapped
 * in ${...}. For example, the full name order.date with a FormatDate method gives
 * ${order.date.formatDate("dd.MM.yyyy")}. AddMethod keeps one method per type by removing an
 * existing one first. Only FormatDate is built; other types add nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Entities.NodeObjects.Directives;
using TemplateBuilder.Model.Entities.NodeObjects.Methods;

namespace TemplateBuilder.Model.Entities.NodeObjects
{
    public class NodeObjectAttribute : NodeObject
    {
        public List<NodeObjectMethod> Methods { get; set; }
        public EDataType DataType { get; private set; }
        /// <summary>
        /// False both for a null list and for an empty one, so TemplateMark never iterates a null
        /// list.
        /// </summary>
        public bool HasMethods
        {
            get
            {
                if (Methods == null || Methods.Count <= 0)
                    return false;
                return true;
            }
        }

        public override string TemplateMark
        {
            get
            {
                string tempMark = NodeObjectFullName;
                if (HasMethods)
                {
                    foreach (NodeObjectMethod method in Methods)
                    {
                        tempMark += method.ToString();
                    }
                }
                return SetSpecialCharsToMark(tempMark);
            }
        }

        public NodeObjectAttribute(string nodeObjectFullName, EDataType dataType, string label) : base(nodeObjectFullName, label)
        {
            ObjectType = ENodeObjectType.Attribute;
            DataType = dataType;
        }

        /// <summary>
        /// The list is created on first use. The old method of the same type is removed before the
        /// new one is built. If the new format is rejected, or the argument count is not exactly
        /// one, an exception is thrown after the old method is already gone.
        /// </summary>
        public void AddMethod(ENodeObjectMethodType methodType, params string[] parametersStr)
        {
            if (Methods == null)
                Methods = new List<NodeObjectMethod>();
            if (ContainsMethod(methodType))
                RemoveMethod(methodType);

            if (methodType.Equals(ENodeObjectMethodType.FormatDate))
            {
                if (parametersStr.Length == 1)
                {
                    Methods.Add(new NodeObjectFormatDateMethod(parametersStr[0]));
                }
                else throw new AttributeException(ErrorType.INVALID_NUM_OF_ATTRS);
            }
        }

        public void RemoveMethod(ENodeObjectMethodType methodType)
        {
            // The early return also covers a null Methods list, because ContainsMethod reports
            // false for it.
            if (!ContainsMethod(methodType))
                return;
            for (int i = 0; i < Methods.Count; i++)
            {
                if (Methods[i].MethodType.Equals(methodType))
                    Methods.RemoveAt(i);
            }
        }

        private bool ContainsMethod(ENodeObjectMethodType methodType)
        {
            if (Methods == null)
                return false;
            foreach (NodeObjectMethod method in Methods)
            {
                if (method.MethodType.Equals(methodType))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same ${...} wrapping as the current-date mark.
        /// </summary>
        private string SetSpecialCharsToMark(string mark)
        {
            return "${" + mark + "}";
        }
    }
}
