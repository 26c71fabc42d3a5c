using System;

namespace Sylelin.ServiceTool.DuplicateSopInstance.Model
{
    /// <summary>
    /// Shows the progress of a long task, which the user can stop
    /// </summary>
    public interface IProgress
    {
        /// <summary>
        /// Run the task
        /// </summary>
        /// <param name="function">The task; it asks the function that it is given whether Stop was pressed</param>
        /// <returns>What the task returns</returns>
        bool Run(Func<Func<bool>, bool> function);
    }
}
