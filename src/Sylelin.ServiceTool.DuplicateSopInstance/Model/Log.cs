namespace Sylelin.ServiceTool.DuplicateSopInstance.Model
{
    /// <summary>
    /// Write a line to the tool's log
    /// </summary>
    /// <param name="format">Message string</param>
    /// <param name="args">Message directive parameters</param>
    public delegate void Log(string format, params object[] args);
}
