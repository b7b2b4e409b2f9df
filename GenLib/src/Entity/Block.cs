/*
 * Holds a sequence of atoms and the controlling variables that a foreach binds within it, keyed by
 * identifier.
 */
using System;
using System.Collections.Generic;

namespace GenLib.Entity
{
    public class Block : Base
    {
        public List<Atom> Atoms { get; private set; }
        public Dictionary<string, ControllingVariable> controllingVariables = new Dictionary<string, ControllingVariable>();
        public Block(List<Atom> atoms)
        {
            Atoms = atoms;
            // The reversal is in place, so the caller's list is reordered too.
            Atoms.Reverse();
        }
    }
}
