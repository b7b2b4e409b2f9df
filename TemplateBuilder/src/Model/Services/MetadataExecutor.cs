/*
 * Fills a tree view from the metadata model. ExecuteNode adds a node for each attribute, then one
 * for each descendant object, recursing into every descendant. Each node is tagged with a
 * MetadataParams holding its metadata item and the control variable id and array passed down
 * unchanged. SetIcon reads that tag, so the tag must be set before it is called. Duplicate sibling
 * names throw MetadataException. FindElementByPath walks the model itself by a list of names.
 */
using DocsGen;
using System;
using System.Windows.Forms;
using TemplateBuilder.Model.Entities;
using TemplateBuilder.Model.Entities.Metadata;

namespace TemplateBuilder.Model.Services
{
    public static class MetadataExecutor
    {
        public static void ExecuteNode(TreeNode parent, MetadataObject node)
        {
            ExecuteNode(parent, node, null, null);
        }
        /// <summary>
        /// Array objects get their own node from the caller, but no children are added under them
        /// here. Because this check comes first, IsExpanded has no effect for arrays.
        /// </summary>
        public static void ExecuteNode(TreeNode parent, MetadataObject node, string controlVariableId, string controlArray)
        {
            if (node.IsArray)
                return;
            if (node.Attributes != null && node.Attributes.Count != 0)
                foreach (MetadataAttribute attribute in node.Attributes)
                {
                    // Attribute and object names share one key space per parent, so an attribute
                    // and a child object with the same name also clash. Nodes added before the
                    // throw stay in the tree.
                    if (!IsUnique(attribute.Name, parent))
                        throw new MetadataException(ErrorType.METADATA_UNIQUE_NAME_ATTR);
                    TreeNode attributeNode;
                    // For example, label "Total" with example "42" shows as "Total (example: 42)".
                    if (attribute.Example != null)
                        attributeNode = parent.Nodes.Add(attribute.Name, attribute.Label + " (example: " + attribute.Example + ")");
                    else
                        attributeNode = parent.Nodes.Add(attribute.Name, attribute.Label);
                    attributeNode.Name = attribute.Name;
                    attributeNode.Tag = new MetadataParams(attribute, controlVariableId, controlArray);
                    SetIcon(attributeNode);
                }
            if (node.Descendants != null && node.Descendants.Count != 0)
            {
                foreach (MetadataObject objectNode in node.Descendants)
                {
                    if (!IsUnique(objectNode.Name, parent))
                    {
                        throw new MetadataException(ErrorType.METADATA_UNIQUE_NAME_OBJ);
                    }
                    TreeNode newNode = parent.Nodes.Add(objectNode.Name, objectNode.Label);
                    newNode.Name = objectNode.Name;
                    newNode.Tag = new MetadataParams(objectNode, controlVariableId, controlArray);
                    SetIcon(newNode);
                    ExecuteNode(newNode, objectNode, controlVariableId, controlArray);
                }
            }
            // Expands the node whose children were just added.
            if (node.IsExpanded)
                parent.Expand();
        }
        /// <summary>
        /// Attributes map to an icon by data type, with the default key for any other type. Objects
        /// get the directive key when they are arrays and the node key otherwise. Any tag item that
        /// is not a MetadataAttribute is cast to MetadataObject.
        /// </summary>
        private static void SetIcon(TreeNode node)
        {
            object nodeClass = ((MetadataParams)node.Tag).MetadataClass;
            if (nodeClass is MetadataAttribute)
            {
                switch (((MetadataAttribute)nodeClass).DataType)
                {
                    case EDataType.DateTime:
                        node.ImageKey = Constants.DATE_TIME_IMAGE_KEY;
                        node.SelectedImageKey = Constants.DATE_TIME_IMAGE_KEY;
                        break;
                    case EDataType.Integer:
                        node.ImageKey = Constants.NUMBER_IMAGE_KEY;
                        node.SelectedImageKey = Constants.NUMBER_IMAGE_KEY;
                        break;
                    case EDataType.String:
                        node.ImageKey = Constants.TEXT_IMAGE_KEY;
                        node.SelectedImageKey = Constants.TEXT_IMAGE_KEY;
                        break;
                    default:
                        node.ImageKey = Constants.DEFAULT_IMAGE_KEY;
                        node.SelectedImageKey = Constants.DEFAULT_IMAGE_KEY;
                        break;
                }
            }
            else if (((MetadataObject)nodeClass).IsArray)
            {
                node.ImageKey = Constants.DIRECTIVE_IMAGE_KEY;
                node.SelectedImageKey = Constants.DIRECTIVE_IMAGE_KEY;
            }
            else
            {
                node.ImageKey = Constants.NODE_IMAGE_KEY;
                node.SelectedImageKey = Constants.NODE_IMAGE_KEY;
            }
        }

        /// <summary>
        /// TreeNodeCollection.ContainsKey compares keys without regard to case, so "Order" and
        /// "order" count as duplicates.
        /// </summary>
        private static bool IsUnique(string key, TreeNode node)
        {
            if (node.Nodes.ContainsKey(key))
                return false;
            return true;
        }

        /// <summary>
        /// controlArray must have at least one entry, and its first entry must equal the start
        /// node's own name. Each later entry is looked up among the current node's descendants. The
        /// result is null when an entry is not found or a node has no descendants. For example,
        /// ["order","items"] from root "order" returns its "items" child. The loop does not stop at
        /// a match, so when names repeat, the last match is used.
        /// </summary>
        public static MetadataObject FindElementByPath(MetadataObject node, string[] controlArray)
        {
            MetadataObject checkedElement = node;
            bool found = false;
            if (!checkedElement.Name.Equals(controlArray[0]))
                return null;
            for (int i = 1; i < controlArray.Length; i++)
            {
                found = false;
                if (checkedElement.Descendants == null || checkedElement.Descendants.Count == 0)
                    return null;
                foreach (MetadataObject descendant in checkedElement.Descendants)
                {
                    if (descendant.Name.Equals(controlArray[i]))
                    {
                        found = true;
                        checkedElement = descendant;
                    }
                }
                if (!found)
                    return null;
            }
            return checkedElement;
        }
    }
}
