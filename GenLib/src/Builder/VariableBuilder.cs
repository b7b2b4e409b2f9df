/*
 * Resolves one template variable to text, appends it to the shared output and writes it into the
 * document at the variable's range. The identifier is looked up first in the controlling-variable
 * scopes and, only if that gives null, from DataRoot. Both searches report through an out index
 * where a trailing run of methods begins, and ExecuteMethod then applies that tail to the value.
 * The identifier this skips data lookup entirely.
 */
using Antlr4.Runtime.Misc;
using GenLib.Data;
using GenLib.Document;
using GenLib.Entity;
using GenLib.Entity.Enum;
using GenLib.Methods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenLib.Builder{
    class VariableBuilder : Builder{

        public Variable Variable { get; set; }
        public VariableBuilder(Variable variable) : base()
        {
            Variable = variable;
        }


        public void Build()
        {
            // index stays -1 unless a method follows the resolved path. A null from the scope
            // search, whether no scope declares the name or the walk found no attribute, falls
            // through to the data-root search, which overwrites index.
            string value = FindValueInControllingVarsList(out int index);
            if (value == null)
            {
                value = FindValueInData(out index);
            }
            if (index != -1 && value != null)
            {
                List<PropertyOrMethod> props = Variable.PropertyOrMethodList;
                // The tail from index on runs as methods only. E.g. item.date.formatDate(x) has
                // the list [date, formatDate] and index 1, so GetRange(1, 1) applies formatDate to
                // date's value.
                List<PropertyOrMethod> calledProps = props.GetRange(index, props.Count - index);
                value = ExecuteMethod(calledProps, value);
            }
            AddText(value);
            DocumentManager.Instance.InsertValueAtRange(value, Variable.ElementRange);
        }

        /// <summary>
        /// Searches through the union of all controlling variables after the identificator.
        /// </summary>
        /// <returns>
        /// The value of the data parameter that the controlling variable is holding.
        /// </returns>
        private string FindValueInControllingVarsList(out int index)
        {
            index = -1;
            
            // Scans scopes from the last pushed back to the first, so an inner declaration shadows
            // an outer one with the same name. Only the first scope holding the name is resolved,
            // and its errors propagate.
            for (int i = ControllingVariables.Count - 1; i >= 0; i--)
            {
                Dictionary<string, ControllingVariable> next = ControllingVariables[i];
                if (next.ContainsKey(Variable.Identificator))
                {
                    return ResolveFromData(next[Variable.Identificator].DataObject, out index);
                }
            }

            return null;
        }

        /// <summary>
        /// Each name descends into a matching child object, otherwise it must be an attribute,
        /// whose value ends the walk. The first method stops the walk and records its position.
        /// E.g. [address, city, formatDate], with address a child and city an attribute, returns
        /// city's value with index 2. A walk that ends on an object returns null with index -1.
        /// </summary>
        private string ResolveFromData(DataObject dataObject, out int index)
        {
            index = -1;

            int counter = 0;
            string value = null;
            DataObject dataObjectRes = dataObject;
            bool foundAttribute = false;
            foreach (PropertyOrMethod prop in Variable.PropertyOrMethodList)
            {
                if (prop.IsMethod)
                {
                    index = counter;
                    return value;
                }
                if (foundAttribute)
                {
                    return value;
                }

                // A child object takes precedence over an attribute of the same name.
                DataObject tmp = GetDescendant(dataObjectRes.Descendants, prop.Name);
                if (tmp == null)
                {
                    value = GetAttribute(dataObjectRes.Attributes, prop.Name);
                    if (value == null)
                    {
                        throw new DataException(ErrorType.ATTRIBUTE_DOES_NOT_EXIST);
                    }
                    foundAttribute = true;
                }
                else
                {
                    dataObjectRes = tmp;
                }

                counter++;
            }

            return value;
        }

        /// <summary>
        /// Returns the first attribute whose name equals the given one (ordinal, case-sensitive). A
        /// null list or no match gives null.
        /// </summary>
        private string GetAttribute(List<DataAttribute> attributes, string name)
        {
            if (attributes == null)
            {
                return null;
            }
            for (int i = 0; i < attributes.Count; i++)
            {
                if (attributes[i].Name.Equals(name))
                {
                    return attributes[i].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search over child objects; null tells the caller to try attributes instead.
        /// </summary>
        private DataObject GetDescendant(List<DataObject> dataObjects, string propertyName)
        {
            if (dataObjects == null)
            {
                return null;
            }
            for (int i = 0; i < dataObjects.Count; i++)
            {
                if (dataObjects[i].Name.Equals(propertyName))
                {
                    return dataObjects[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the variable value defined in variable through the data.
        /// </summary>
        /// <returns>
        /// The value.
        /// </returns>
        private string FindValueInData(out int index)
        {
            // Needs at least one property, because the first one is matched directly against the
            // root's children and attributes.
            index = -1;
            DataObject dataObject = DataRoot;
            List<PropertyOrMethod> props = Variable.PropertyOrMethodList;
            if (props == null || props.Count <= 0)
            {
                throw new DataException(ErrorType.PROPERTY_DOES_NOT_EXIST);
            }
            
            // Reads nothing from data: the whole list runs as a method chain starting from null,
            // e.g. this.currentDate().
            if (Variable.Identificator.Equals("this"))
            {
                return ExecuteMethod(props, null);
            }

            bool found = false;
            // Only the root's own name is accepted as the identifier. The first property may not
            // be a method and is tried as a child before an attribute.
            if (Variable.Identificator.Equals(dataObject.Name))
            {
                if (props[0].IsMethod)
                {
                    throw new CustomSyntaxException(ErrorType.METHOD_IS_NOT_ALLOWED);
                }
                if (dataObject.Descendants != null && dataObject.Descendants.Count > 0)
                {
                    foreach (DataObject descendant in dataObject.Descendants)
                    {
                        if (descendant.Name.Equals(props[0].Name))
                        {
                            dataObject = descendant;
                            found = true;
                            break;
                        }
                    }
                }
                if (!found && dataObject.Attributes != null)
                {
                    foreach (DataAttribute att in dataObject.Attributes)
                    {
                        if (att.Name.Equals(props[0].Name))
                        {
                            // An attribute directly under the root ends the search. index 1 makes
                            // Build run any further entries as methods, so root.attr.formatDate(x)
                            // works.
                            index = 1;
                            return att.Value;
                        }
                    }
                }
            }
            else
            {
                throw new DataException(ErrorType.VARIABLE_DOES_NOT_EXIST + " Variable: " + Variable.Identificator);
            }

            if (!found)
            {
                throw new DataException(ErrorType.VARIABLE_DOES_NOT_EXIST + " Variable: " + Variable.Identificator);
            }

            string value = null;
            // dataObject is now the child named by props[0]. Step i checks that props[i] names the
            // current object, then descends to the child named props[i+1] or takes the attribute
            // of that name without moving. E.g. root order with [customer, name, formatDate]:
            // customer descends, name is an attribute, and at step 1 name differs from customer,
            // so formatDate gives index 2.
            for (int i = 0; i < props.Count - 1; i++)
            {
                if (!found) {
                    break;
                }
                found = false;
                if (props[i].Name.Equals(dataObject.Name))
                {
                    if (dataObject.Descendants != null && dataObject.Descendants.Count > 0)
                    {
                        foreach (DataObject descendant in dataObject.Descendants)
                        {
                            if (descendant.Name.Equals(props[i + 1].Name))
                            {
                                dataObject = descendant;
                                found = true;
                                break;
                            }
                        }
                    }
                    if (!found && dataObject.Attributes != null)
                    {
                        foreach (DataAttribute att in dataObject.Attributes)
                        {
                            if (att.Name.Equals(props[i + 1].Name))
                            {
                                value = att.Value;
                                found = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Only a method may follow the attribute; its position becomes index, and
                    // anything else throws.
                    if (props[i+1].IsMethod)
                    {
                        index = i + 1;
                        return value;
                    }
                    throw new DataException(ErrorType.PROPERTY_DOES_NOT_EXIST);
                }
            }

            // Reached when the path ends on an object or a step matched nothing; the path must end
            // in an attribute.
            if (value == null)
            {
                throw new DataException(ErrorType.ATTRIBUTE_DOES_NOT_EXIST);
            }
            return value;
        }

        /// <summary>
        /// Executes method.
        /// </summary>
        /// <returns>
        /// The method result converted to string
        /// </returns>
        private string ExecuteMethod(List<PropertyOrMethod> propertyOrMethods, string initialInput)
        {
            // Threads value left to right. currentDate throws unless the value so far is null;
            // formatDate needs both a parameter and an input. Other method names leave the value
            // unchanged, and a non-method entry throws.
            string value = initialInput;
            foreach (PropertyOrMethod prop in propertyOrMethods)
            {
                if (prop.IsMethod)
                {
                    if(prop.Name == Constants.CURRENT_DATE)
                    {
                        if (value != null)
                        {
                            throw new CustomSyntaxException(ErrorType.METHOD_IS_EXPECTED_CURRENT_DATE);
                        }
                        value = MethodsLib.MethodCurrentDate();
                    }else if (prop.Name == Constants.FORMAT_DATE)
                    {
                        if (prop.Parameter == null || value == null)
                        {
                            throw new CustomSyntaxException(ErrorType.METHOD_IS_EXPECTED_FORMAT_DATE);
                        }
                        value = MethodsLib.MethodFormatDate(value, prop.Parameter);
                    }
                }
                else
                {
                    throw new CustomSyntaxException(ErrorType.METHOD_IS_EXPECTED);
                }
            }
            return value;
        }
    }
}
