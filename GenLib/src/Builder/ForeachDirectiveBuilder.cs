/*
 * Expands one foreach directive in the generated Word document, once for each child of the data
 * object that the control array resolves to. Each pass binds the block's controlling variable to
 * one child, refreshes the Word ranges, builds the block and copies the result after the
 * directive. It then deletes the directive's range and, except on the final pass, pastes the
 * directive text back from the temporary template for the next pass.
 */
using GenLib.Data;
using GenLib.Document;
using GenLib.Entity;

namespace GenLib.Builder
{
    class ForeachDirectiveBuilder : Builder
    {
        public ForeachDirective ForeachDirective { get; set; }

        public ForeachDirectiveBuilder(ForeachDirective foreachDirective)
        {
            ForeachDirective = foreachDirective;
        }

        public void Build()
        {
            ControllingVariable controllingVariable = null;
            // If the key is missing, TryGetValue leaves null, which is reported as a syntax error.
            ForeachDirective.Block.controllingVariables.TryGetValue(ForeachDirective.ControlVariableId.Identificator, out controllingVariable);
            if (controllingVariable == null)
            {
                throw new CustomSyntaxException(ErrorType.CONTROLLING_VARIABLE_FE_NOT_FOUND);
            }
            DataObject data = DirectiveUtil.ResolveDataObject(DataRoot, ForeachDirective.ControlArray, ControllingVariables);
            // Going from the last child backwards puts each new copy straight after the directive,
            // ahead of earlier copies, so the final order matches Descendants.
            for(int i = data.Descendants.Count - 1; i >= 0; i--)
            {
                DataObject tmp = data.Descendants[i];
                controllingVariable.DataObject = tmp;
                // Ranges must be rebuilt each pass because the previous pass deleted and re-pasted
                // the directive text.
                DocumentManager.Instance.AddWordRange(ForeachDirective.ElementRange);
                DocumentManager.Instance.AddWordRange(ForeachDirective.Block.ElementRange);
                new BlockBuilder(ForeachDirective.Block).Build();
                var generatedBlockRange = ForeachDirective.Block.ElementRange.Range;
                if (generatedBlockRange != null)
                {
                    // On the first pass only, one character is dropped from the end of the copy,
                    // and the end is then restored.
                    if (i == data.Descendants.Count - 1)
                    {
                        generatedBlockRange.End -= 1;
                        DocumentManager.Instance.CopyRange(generatedBlockRange, ForeachDirective.ElementRange.Range.End);
                        generatedBlockRange.End += 1;
                    }
                    else
                    {
                        DocumentManager.Instance.CopyRange(generatedBlockRange, ForeachDirective.ElementRange.Range.End);
                    }
                    DocumentManager.Instance.DeleteRange(ForeachDirective.ElementRange.Range);
                    if (i != 0)
                    {
                        DocumentManager.Instance.CopyRangeFromTemplate(ForeachDirective.ElementRange, ForeachDirective.ElementRange.Start);
                    }
                }
            }
        }
    }
}
