/*
 * Declares a delegate for event handlers that receive the sender and one Item.
 */
using MinoNor;

namespace SolveRex {
    public delegate void SingleEventHandler(object sender, Item item);
}
