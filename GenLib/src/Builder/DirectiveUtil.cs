/*
 * Resolves a template variable to a node of a data tree. The stack of local-variable scopes is
 * searched first, and the data root is tried only when no scope holds the identifier. Either way,
 * the variable's property chain is then followed by name through Descendants. A failed lookup, or
 * a result with no descendants, ends in a DataException.
 */
using System;
using System.Collections.Generic;
using GenLib.Data;
using GenLib.Entity;

namespace GenLib.Builder
{
    public static class DirectiveUtil
    {
        public static DataObject ResolveDataObject(DataObject dataRoot, Variable variable, List<Dictionary<string, ControllingVariable>> controllingVariables)
        {
            DataObject dataObject = FindDataObjectInLocalVars(variable, controllingVariables);
            if (dataObject == null)
            {
                dataObject = FindDataObjectInExternalData(variable, dataRoot);
            }
            // Only a node with children counts as found, so a chain that ends on a leaf throws
            // just as a missing name does.
            if(dataObject == null || dataObject.Descendants == null || dataObject.Descendants.Count == 0)
            {
                throw new DataException(ErrorType.DATA_OBJECT_NOT_FOUND);
            }
            return dataObject;
        }
        
        private static DataObject FindDataObjectInLocalVars(Variable variable, List<Dictionary<string, ControllingVariable>> controllingVariables)
        {
            // The search runs from the end of the list, so an inner scope shadows outer ones. The
            // first scope holding the name decides, and if its property walk fails, no outer scope
            // is tried.
            for (int i = controllingVariables.Count - 1; i >= 0; i--)
            {
                Dictionary<string, ControllingVariable> next = controllingVariables[i];
                if (next.ContainsKey(variable.Identificator))
                {
                    return FindDataObjectByProperties(next[variable.Identificator].DataObject, variable);
                }
            }

            return null;
        }

        private static DataObject FindDataObjectInExternalData(Variable variable, DataObject dataRoot)
        {
            if (variable.Identificator.Equals(dataRoot.Name))
            {
                return FindDataObjectByProperties(dataRoot, variable);
            }
            else
            {
                return null;
            }
        }

        private static DataObject FindDataObjectByProperties(DataObject dataObject, Variable variable)
        {
            DataObject finalDataObject = dataObject;
            foreach (PropertyOrMethod prop in variable.PropertyOrMethodList)
            {
                // A method anywhere in the chain makes the whole walk fail; it is not skipped.
                if (prop.IsMethod)
                {
                    return null;
                }
                finalDataObject = GetDescendant(finalDataObject.Descendants, prop.Name);
                if (finalDataObject == null)
                {
                    return null;
                }
            }

            return finalDataObject;
        }

        private static DataObject GetDescendant(List<DataObject> dataObjects, string propertyName)
        {
            if (dataObjects == null)
            {
                return null;
            }
            for (int i = 0; i < dataObjects.Count; i++)
            {
                // Names are compared ordinally and case-sensitively, and the first of two
                // same-named siblings wins.
                if (dataObjects[i].Name.Equals(propertyName))
                {
                    return dataObjects[i];
                }
            }
            return null;
        }

    }

}
