/*
 * Builds a Block from a block node by running AtomVisitor over each atom child in source order. It
 * stores the atoms with the block's source range.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using System.Collections.Generic;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;
    using GenLib.Util;

    internal class BlockVisitor : DocsGenParserBaseVisitor<Block>
    {
        public override Block VisitBlock([NotNull] DocsGenParser.BlockContext context)
        {
            return new Block(GetAtoms(context.atom())) { ElementRange = ElementUtil.GetElementRange(context) };
        }

        /// <summary>
        /// Uses a new AtomVisitor for each atom; a null result from AtomVisitor is still added, so
        /// the list keeps one entry per child.
        /// </summary>
        private List<Atom> GetAtoms(DocsGenParser.AtomContext[] atomContextList)
        {
            List<Atom> atomList = new ArrayList<Atom>();
            Atom atom;

            foreach (var atomContext in atomContextList)
            { 
                atom = new AtomVisitor().Visit(atomContext);
                atomList.Add(atom);
            }

            return atomList;
        }
    }
}
