/*
 * Event data that carries one settable string, Content.
 */
using System;

namespace GarraRex.lmq
{
    public class LMQEventArg : EventArgs
    {
        public string Content { get; set; }
    }
}
