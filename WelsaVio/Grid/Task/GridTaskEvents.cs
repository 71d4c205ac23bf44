/*
 * Declares task-grid event signatures: command clicks carry their arguments, others only the
 * sender.
 */
using C1.Win.C1Command;

namespace WelsaVio.Grid.Task
{
    public delegate void CommandHandler(object sender, CommandClickEventArgs commandClickEventArgs);
    public delegate void SingleEventHandler(object sender);
}
