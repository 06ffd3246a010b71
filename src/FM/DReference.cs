/*
 * A cardinality-holding node type that adds no behaviour of its own.
 */
using System;

namespace FM
{
    [Serializable]
    public class DReference : CardinalityHolder
    {
        public DReference()
        {
        }
    }
}
