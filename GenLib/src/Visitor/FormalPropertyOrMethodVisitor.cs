/*
 * Converts a formal property or method chain into a Variable holding an ordered list of property
 * and method steps. If the first segment is a parenthesized call, the leading id names a method on
 * "this". Every later name in such a chain must also be a call, or CustomSyntaxException is
 * thrown. Otherwise the leading id is the root variable, and each name becomes a property or, when
 * parentheses follow it, a method.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class FormalPropertyOrMethodVisitor : DocsGenParserBaseVisitor<Variable>
    {
        public override Variable VisitFormal_property_or_method([NotNull] DocsGenParser.Formal_property_or_methodContext context)
        {
            var propertyEnds = context.property_end();
            var length = propertyEnds.Length;
            Variable v;

            // The first segment being a call means the leading id is itself a method, so the root
            // becomes "this". For example, f(1) gives "this" with method f and parameter 1.
            if (propertyEnds[0].OPAR() != null)
            {
                v = new Variable("this");

                if (propertyEnds[0].parameters() == null)
                {
                    // The constructor with true is used for calls with empty parentheses, and the
                    // one with a Parameter when an argument exists.
                    v.PropertyOrMethodList.Add(new PropertyOrMethod(context.id().GetText(), true));
                }
                else
                {
                    v.PropertyOrMethodList.Add(new PropertyOrMethod(context.id().GetText(), new ParametersVisitor().Visit(propertyEnds[0].parameters())));
                }

                // Segments from index 1 to the second-to-last are checked. Parenthesis segments
                // are skipped because the name before them has already used their parameters. Each
                // name must be followed by parentheses.
                for (int i = 1; i < length - 1; i++)
                {
                    if (propertyEnds[i].OPAR() == null)
                    {
                        if (propertyEnds[i + 1].OPAR() == null)
                        {
                            throw new CustomSyntaxException(ErrorType.FUNCTION_FOLLOWED_BY_NON_FUNCTION);
                        }

                        if (propertyEnds[i + 1].parameters() == null)
                        {
                            v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[i].ID().GetText(), true));
                        }
                        else
                        {
                            v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[i].ID().GetText(), new ParametersVisitor().Visit(propertyEnds[i + 1].parameters())));
                        }
                    }
                }

                // This catches a chain whose final segment is a bare name. A single segment passes
                // because it was already checked to be a call.
                if (propertyEnds[length - 1].OPAR() == null)
                {
                    throw new CustomSyntaxException(ErrorType.OPAR_MISSING);
                }
            }
            else
            {
                v = new Variable(context.id().GetText());

                // Each name looks one segment ahead to decide between property and method. For
                // example, the segments .b .c (2) .d give b as a property, c as a method with 2,
                // the parenthesis skipped, and d added below.
                for (int i = 0; i < length - 1; i++)
                {
                    if (propertyEnds[i].OPAR() == null)
                    {
                        if (propertyEnds[i + 1].OPAR() == null)
                        {
                            v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[i].ID().GetText()));
                        }
                        else
                        {
                            if (propertyEnds[i + 1].parameters() == null)
                            {
                                v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[i].ID().GetText(), true));
                            }
                            else
                            {
                                v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[i].ID().GetText(), new ParametersVisitor().Visit(propertyEnds[i + 1].parameters())));
                            }
                        }
                    }
                }

                // When the last segment is parentheses, the loop has already used it for the name
                // before it; only a trailing bare name remains to add.
                if (propertyEnds[length - 1].OPAR() == null)
                {
                    v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[length - 1].ID().GetText()));
                }
            }

            return v;
        }
    }
}
