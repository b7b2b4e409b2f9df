/*
 * Holds the fixed message texts the program hands to its exceptions. For example,
 * INCONSISTENT_TABLE is passed to AttributeException when the header and value rows of a foreach
 * table differ in length.
 */
using System;

namespace TemplateBuilder
{
    /// <summary>
    /// The fields are static readonly rather than const, so other assemblies read the text at run
    /// time instead of copying it in when they compile.
    /// </summary>
    public static class ErrorType
    {
        public static readonly String METADATA_UNIQUE_NAME_ATTR = "Name of an attrbiute must be unique at the same level.";
        public static readonly String METADATA_UNIQUE_NAME_OBJ = "Name of an object must be unique at the same level.";
        public static readonly String TREE_NODE_NOT_VALID = "TreeNode is not valid.";
        public static readonly String INVALID_NUM_OF_ATTRS = "Incorrect count of attributes.";
        public static readonly String ATTRIBUTES_EMPTY = "Empty attributes.";
        public static readonly String DATA_OBJECT_NOT_FOUND = "Data object not found.";
        public static readonly String INCONSISTENT_TABLE = "Table for table foreach is not consistent.";
        public static readonly String METADATA_FILE_INVALID_STRUCTURE = "Metadata JSON file is invalid.";
        public static readonly String DATETIME_FORMAT_NOT_VALID = "Datetime format is not valid.";
    }
}
