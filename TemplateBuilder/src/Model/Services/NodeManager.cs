/*
 * Wraps one tree node and derives template data from it on demand. The dotted full name is built
 * from the node names up to the root, and the NodeObject is built from the node's MetadataParams
 * tag. Both are cached on first access, so assigning a different Node later does not refresh them.
 * TemplateMark passes through to the NodeObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TemplateBuilder.Model.Entities;
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Entities.NodeObjects;

namespace TemplateBuilder.Model.Services
{
    public class NodeManager
    {
        public TreeNode Node { get; set; }
        private NodeObject nodeObject;
        private string nodeObjectFullName;

        public string NodeObjectFullName
        {
            get
            {
                if (nodeObjectFullName == null)
                    nodeObjectFullName = ResolveFullName();
                return nodeObjectFullName;
            }
        }

        public NodeObject NodeObject
        {
            get
            {
                if (nodeObject == null)
                    nodeObject = ResolveNodeObject();
                return nodeObject;
            }
        }

        public string TemplateMark
        {
            get
            {
                return NodeObject.TemplateMark;
            }
        }

        public NodeManager(TreeNode node)
        {
            Node = node;
        }

        private NodeObject ResolveNodeObject()
        {
            object metadataClass = ((MetadataParams)Node.Tag).MetadataClass;
            if (metadataClass is MetadataAttribute)
            {
                MetadataAttribute attribute = (MetadataAttribute)metadataClass;
                return new NodeObjectAttribute(NodeObjectFullName, attribute.DataType, attribute.Label);
            }
            else if (metadataClass is MetadataObject)
            {
                MetadataObject metadataObject = (MetadataObject)metadataClass;
                // Building an element toggles IsExpanded on the shared MetadataObject. Because the
                // result is cached, this happens once per manager.
                metadataObject.IsExpanded = !metadataObject.IsExpanded;
                return new NodeObjectElement(NodeObjectFullName, metadataObject.IsArray, metadataObject.Label);
            }
            // Thrown when the tag holds neither an attribute nor an object.
            throw new NodeObjectException(ErrorType.TREE_NODE_NOT_VALID);
        }

        private string ResolveFullName()
        {
            string result = string.Empty;

            MetadataParams tag = (MetadataParams)Node.Tag;

            TreeNode currentNode = Node;
            while (currentNode != null)
            {
                // For node "date" under "order" under root "data", this builds ".data.order.date",
                // and the removal below drops the leading dot, giving "data.order.date".
                result = "." + currentNode.Name + result;
                currentNode = currentNode.Parent;
            }
            result = result.Remove(0, 1);

            // With a control variable, the first segment is replaced. For example,
            // "order.items.price" with id "item" becomes "item.items.price".
            if (tag.ControlVariableId != null && tag.ControlArray != null)
            {
                string[] fullNodeArray = result.Split('.');
                fullNodeArray[0] = tag.ControlVariableId;
                result = string.Join(".", fullNodeArray);
            }
            return result;
        }
    }
}
