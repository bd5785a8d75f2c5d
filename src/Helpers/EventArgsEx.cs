/*
 * Event arguments naming which PageType step to show next.
 */
using System;
namespace ELDANOR.IR.Startup.Helpers
{
    public class EventArgsEx : EventArgs
    {
        public EventArgsEx(PageType nextStep)
        {
            this.NextStep = nextStep;
        }
        public PageType NextStep { get; set; }
    }
}
