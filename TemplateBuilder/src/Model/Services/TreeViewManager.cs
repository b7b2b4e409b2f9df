/*
 * Manages the metadata tree view. Construction clears it and installs an image list of Office
 * built-in icons keyed by Constants. UpdateTreeView adds a root node for a MetadataObject and lets
 * MetadataExecutor fill its subtree between BeginUpdate and EndUpdate. IsSameTree compares a
 * model's name with the first root node.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TemplateBuilder.Model.Entities;
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Utils;

namespace TemplateBuilder.Model.Services
{
    public class TreeViewManager
    {
        private TreeView _treeView;

        public TreeViewManager(TreeView treeView)
        {
            _treeView = treeView;
            ClearTreeView();
        }

        /// <summary>
        /// Each call adds one more top-level node; existing ones are kept. The root's tag carries
        /// no control variable, while its descendants receive the given ones. Errors from
        /// ExecuteNode are shown in a message box, and the partly built subtree remains. Because
        /// the exception is caught, EndUpdate still runs.
        /// </summary>
        public void UpdateTreeView(MetadataObject node, string controlVariableId, string controlArray)
        {
            _treeView.BeginUpdate();

            TreeNode newNode = _treeView.Nodes.Add(node.Name, node.Label);
            newNode.Tag = new MetadataParams(node);

            try
            {
                MetadataExecutor.ExecuteNode(newNode, node, controlVariableId, controlArray);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Updating metadata tree view failed.\nError:\n" + exception.Message, "Error: Updating metadata treeview", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            _treeView.EndUpdate();
        }

        private void ClearTreeView()
        {
            _treeView.Nodes.Clear();

            // The image list keeps its default 16x16 ImageSize, so icons fetched at larger sizes
            // are scaled down when added. ItemHeight sets the row height.
            _treeView.ImageList = SetImageList();
            _treeView.ItemHeight = 20;
        }

        private static ImageList SetImageList()
        {
            ImageList imageList = new ImageList();
            System.Drawing.Image nodeImage = ImageConvertor.Convert(Globals.ThisAddIn.Application.CommandBars.GetImageMso("WebSiteMapHierarchView", 16, 16));
            System.Drawing.Image dateTimeImage = ImageConvertor.Convert(Globals.ThisAddIn.Application.CommandBars.GetImageMso("DataTypeMediumDate", 16, 16));
            System.Drawing.Image numberImage = ImageConvertor.Convert(Globals.ThisAddIn.Application.CommandBars.GetImageMso("DataTypeNumber", 28, 28));
            System.Drawing.Image textImage = ImageConvertor.Convert(Globals.ThisAddIn.Application.CommandBars.GetImageMso("DataTypeRichText", 26, 26));
            System.Drawing.Image directiveImage = ImageConvertor.Convert(Globals.ThisAddIn.Application.CommandBars.GetImageMso("ToolboxGallery", 20, 20));
            System.Drawing.Image defaultImage = ImageConvertor.Convert(Globals.ThisAddIn.Application.CommandBars.GetImageMso("WebSiteMapHierarchView", 24, 24));
            imageList.Images.Add(Constants.NODE_IMAGE_KEY, nodeImage);
            imageList.Images.Add(Constants.DATE_TIME_IMAGE_KEY, dateTimeImage);
            imageList.Images.Add(Constants.NUMBER_IMAGE_KEY, numberImage);
            imageList.Images.Add(Constants.TEXT_IMAGE_KEY, textImage);
            imageList.Images.Add(Constants.DIRECTIVE_IMAGE_KEY, directiveImage);
            imageList.Images.Add(Constants.DEFAULT_IMAGE_KEY, defaultImage);
            return imageList;
        }

        /// <summary>
        /// Requires at least one node in the tree, since GetTreeRoot reads Nodes[0]. Names are
        /// compared with case.
        /// </summary>
        public bool IsSameTree(MetadataObject node)
        {
            if (GetTreeRoot().Name.Equals(node.Name))
                return true;
            return false;
        }

        private TreeNode GetTreeRoot()
        {
            // Nodes held by the TreeView itself are top-level, so their Parent is null and the
            // first root is returned as is.
            var result = _treeView.Nodes[0];
            while (result.Parent != null)
            {
                result = result.Parent;
            }
            return result;
        }
    }
}
