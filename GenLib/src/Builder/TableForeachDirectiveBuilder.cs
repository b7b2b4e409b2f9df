/*
 * Expands a table foreach. It resolves the data list, builds the block once per list element and
 * adds and fills a table row between iterations. It then copies the built table to the directive's
 * end and deletes the directive text. The controlling variable object is shared with the block, so
 * setting its DataObject before each BlockBuilder run is how the current element reaches variable
 * lookups.
 */
using Antlr4.Runtime.Misc;
using GenLib.Data;
using GenLib.Document;
using GenLib.Entity;
using GenLib.Entity.Enum;
using GenLib.Methods;
using System;

namespace GenLib.Builder{
    class TableForeachDirectiveBuilder : Builder{

        public TableForeachDirective TableForeachDirective { get; set; }
        public TableForeachDirectiveBuilder(TableForeachDirective tableForeachDirective) : base()
        {
            TableForeachDirective = tableForeachDirective;
        }

        public void Build()
        {
            ControllingVariable controllingVariable;
            // TryGetValue leaves the variable null when the block does not declare this id, and
            // that becomes a syntax error.
            TableForeachDirective.Block.controllingVariables.TryGetValue(TableForeachDirective.ControlVariableId.Identificator, out controllingVariable);
            if (controllingVariable == null)
            {
                throw new CustomSyntaxException(ErrorType.CONTROLLING_VARIABLE_TFE_NOT_FOUND);
            }
            DataObject dataList = DirectiveUtil.ResolveDataObject(DataRoot, TableForeachDirective.ControlArray,
                ControllingVariables);

            DocumentManager.Instance.AddWordRange(TableForeachDirective.ElementRange);
            DocumentManager.Instance.AddWordRange(TableForeachDirective.Block.ElementRange);

            // Walks the list from last to first. For i = 0 no row is added, so a list of n
            // elements adds n - 1 rows.
            for (int i = dataList.Descendants.Count - 1; i >= 0; i--)
            {
                DataObject dataObject = dataList.Descendants[i];
                controllingVariable.DataObject = dataObject;
                new BlockBuilder(TableForeachDirective.Block).Build();
                if (i != 0)
                {
                    DocumentManager.Instance.AddRowIntoTableAfterHeader(TableForeachDirective.Block.ElementRange.Range, 1);
                    DocumentManager.Instance.CopyTableValuesFromTemplate(TableForeachDirective.Block.ElementRange, TableForeachDirective.Block.ElementRange.Range);
                }
            }
            DocumentManager.Instance.CopyTable(TableForeachDirective.Block.ElementRange.Range, TableForeachDirective.ElementRange.Range.End);

            // delete the foreach
            DocumentManager.Instance.DeleteRange(TableForeachDirective.ElementRange.Range);
        }

    }
}
