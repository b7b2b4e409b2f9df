/*
 * Converts a property or method chain that starts with a variable into a Variable holding ordered
 * property and method steps. A leading call makes the root "this", with the variable's name as the
 * first method, and every later name must then be a call. Otherwise VariableVisitor supplies the
 * root, and each name becomes a property or a method depending on whether parentheses follow.
 * GetPropertyName reads the name from either an id or a reference token.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class PropertyOrMethodVisitor : DocsGenParserBaseVisitor<Variable>
    {
        public override Variable VisitProperty_or_method([NotNull] DocsGenParser.Property_or_methodContext context)
        {
            var propertyEnds = context.property_end();
            var length = propertyEnds.Length;
            Variable v;

            // For example, a chain with segments (1) .g () gives "this" with methods name(1) and
            // g().
            if (propertyEnds[0].OPAR() != null)
            {
                v = new Variable("this");

                if (propertyEnds[0].parameters() == null)
                {
                    v.PropertyOrMethodList.Add(new PropertyOrMethod(GetPropertyName(context), true));
                }
                else
                {
                    v.PropertyOrMethodList.Add(new PropertyOrMethod(GetPropertyName(context), new ParametersVisitor().Visit(propertyEnds[0].parameters())));
                }

                // Parenthesis segments are skipped here because the name before them has already
                // used their parameters.
                for (int i = 1; i < length - 1; i++)
                {
                    if (propertyEnds[i].OPAR() == null)
                    {
                        // Two names in a row inside a chain that starts with a call throw here. A
                        // bare final name is caught after the loop instead.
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

                // A trailing bare name in a chain that starts with a call throws OPAR_MISSING.
                if (propertyEnds[length - 1].OPAR() == null)
                {
                    throw new CustomSyntaxException(ErrorType.OPAR_MISSING);
                }
            }
            else
            {
                // In this branch the root variable comes from VariableVisitor, not from
                // GetPropertyName.
                v = new VariableVisitor().Visit(context.variable());

                // For example, a .b .c(1) .d gives root a with property b, method c with 1, and
                // then d from the check after the loop.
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

                if (propertyEnds[length - 1].OPAR() == null)
                {
                    v.PropertyOrMethodList.Add(new PropertyOrMethod(propertyEnds[length - 1].ID().GetText()));
                }
            }

            return v;
        }

        /// <summary>
        /// The reference case drops the first character of the token text and keeps the rest as the
        /// name.
        /// </summary>
        private string GetPropertyName(DocsGenParser.Property_or_methodContext context)
        {
            string name;

            if (context.variable().id() != null)
            {
                name = context.variable().id().GetText();
            }
            else
            {
                name = context.variable().REFERENCE().GetText().Remove(0, 1);
            }

            return name;
        }
    }
}
