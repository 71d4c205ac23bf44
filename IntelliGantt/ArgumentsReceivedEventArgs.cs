using System;

namespace IntelliGantt
{
    /// <summary>
    /// The command line a later start of the program handed to the running one.
    /// </summary>
    public class ArgumentsReceivedEventArgs : EventArgs
    {
        public ArgumentsReceivedEventArgs(string[] args)
        {
            Args = args;
        }

        public string[] Args { get; private set; }
    }
}
