namespace JalleRel.Anavise.Plugin
{
    /// <summary>
    /// The program that hosts the plugins; it hands itself to each plugin it loads.
    /// </summary>
    public interface IPluginHost
    {
    }
}
