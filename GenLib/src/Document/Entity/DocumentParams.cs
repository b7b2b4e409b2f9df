/*
 * Common base for the directive details that AnalyzeDocument reports for a position.
 */
namespace GenLib.Document.Entity
{
    public abstract class DocumentParams
    {
    }
}
