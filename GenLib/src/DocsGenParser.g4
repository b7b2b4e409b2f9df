/*
 * Parser of the template language; the visitors in Visitor/ build the Parse, Block and Atom
 * objects from its rules.
 */
parser grammar DocsGenParser;

options { tokenVocab = DocsGenLexer; }

parse : block EOF ;
block : atom* ;
atom : TEXT | ESCAPED_CHAR | variable | formal | property_or_method | directive ;
formal : FORMAL_START ( id | formal_property_or_method ) CBRACE ;
variable : REFERENCE | id ;
property_or_method : variable property_end+ ;
formal_property_or_method : id property_end+ ;
directive : foreach_directive | tableforeach_directive | include_directive ;
property_end : DOT ID | OPAR parameters? CPAR ;
parameters : parameter ;
foreach_directive : FOREACH OPAR variable IN property_or_method CPAR block end ;
tableforeach_directive : TABLEFOREACH OPAR variable IN property_or_method CPAR block end ;
include_directive : INCLUDE OPAR STRING CPAR ;
end : END ;
parameter : STRING | INTEGER ;
id : ID ;
