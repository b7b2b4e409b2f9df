/*
 * Lexer of the template language. Text is read one character a token; `$name` and `${` start a
 * mark, `#` starts a directive (the `#` itself is skipped, so that a directive's first token
 * starts just after it) and `\x` is an escaped `x`.
 */
lexer grammar DocsGenLexer;

ESCAPED_CHAR : '\\' . ;
FORMAL_START : '${' -> pushMode(FORMAL) ;
REFERENCE : '$' NAME -> pushMode(PROPERTY) ;
HASH : '#' -> skip, pushMode(DIRECTIVE) ;
TEXT : . ;

fragment NAME : [a-zA-Z_] [a-zA-Z_0-9]* ;
fragment STRING_LITERAL : '"' ~["\r\n]* '"' ;

// after `$name` in text: `.name` and `(...)` continue the mark, anything else ends it
mode PROPERTY;
DOT : '.' { InputStream.LA(1) < 128 && char.IsLetter((char)InputStream.LA(1)) || InputStream.LA(1) == '_' }? -> pushMode(MEMBER) ;
OPAR : '(' -> pushMode(ARGUMENTS) ;
P_ESCAPED_CHAR : '\\' . -> type(ESCAPED_CHAR), popMode ;
P_FORMAL_START : '${' -> type(FORMAL_START), popMode, pushMode(FORMAL) ;
P_REFERENCE : '$' NAME -> type(REFERENCE) ;
P_HASH : '#' -> skip, popMode, pushMode(DIRECTIVE) ;
P_TEXT : . -> type(TEXT), popMode ;

mode MEMBER;
ID : NAME -> popMode ;

// inside `${...}`
mode FORMAL;
F_ID : NAME -> type(ID) ;
F_DOT : '.' -> type(DOT) ;
F_OPAR : '(' -> type(OPAR), pushMode(ARGUMENTS) ;
CBRACE : '}' -> popMode ;
F_OTHER : . -> type(TEXT) ;

// the parameter of a method call
mode ARGUMENTS;
STRING : STRING_LITERAL ;
INTEGER : [0-9]+ ;
CPAR : ')' -> popMode ;
A_OTHER : . -> type(TEXT) ;

// after `#`
mode DIRECTIVE;
FOREACH : 'foreach' -> mode(DIRECTIVE_HEAD) ;
TABLEFOREACH : 'tableforeach' -> mode(DIRECTIVE_HEAD) ;
INCLUDE : 'include' -> mode(DIRECTIVE_HEAD) ;
END : 'end' -> popMode ;
D_TEXT : . -> type(TEXT), popMode ;

// `($item in $order.items)` or `("path")`
mode DIRECTIVE_HEAD;
H_WS : [ \t]+ -> skip ;
H_OPAR : '(' -> type(OPAR) ;
IN : 'in' ;
H_REFERENCE : '$' NAME -> type(REFERENCE) ;
H_DOT : '.' -> type(DOT) ;
H_ID : NAME -> type(ID) ;
H_STRING : STRING_LITERAL -> type(STRING) ;
H_CPAR : ')' -> type(CPAR), popMode ;
H_OTHER : . -> type(TEXT) ;
