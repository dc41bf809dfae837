/*
 * Lets subclasses run an action on a pool thread while blocking until it completes.
 */
using System;
using System.Threading.Tasks;

namespace ELDAVAN
{
internal class ThreadAware
{
    public ThreadAware()
    { }

    protected void InvokeOnNewThread(Action action)
    {
        Task.Run(action).Wait();
    }
}
}
