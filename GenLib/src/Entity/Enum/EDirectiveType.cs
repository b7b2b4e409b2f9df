/*
 * Directive kinds a template can hold: plain foreach and table foreach.
 */
using System;

namespace GenLib.Entity.Enum
{
    public enum EDirectiveType
    {
        FOREACH,
        TABLE_FOREACH,
    }
}
