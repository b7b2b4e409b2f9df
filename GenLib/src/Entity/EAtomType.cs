/*
 * Kinds of template atoms, from plain text and escaped characters to directives.
 */
namespace GenLib.Entity
{
    public enum EAtomType
    {
        TEXT,
        ESCAPED_CHAR,
        VARIABLE,
        FORMAL,
        PROPERTY_OR_METHOD,
        DIRECTIVE,
    }
}
