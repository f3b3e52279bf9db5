using JalleRel.Anavise.Data;
using JalleRel.Anavise.Plugin;

namespace JalleRel.Anavise.Import
{
    /// <summary>
    /// A plugin that reads a file of its format into a data set.
    /// </summary>
    public interface IDataImportFilter : IPlugin
    {
        /// <summary>
        /// File dialog filter of the files the plugin reads, e.g. "Text (*.txt)|*.txt".
        /// </summary>
        string FileFilter
        {
            get;
        }

        /// <summary>
        /// Reads the file; throws when it cannot be read.
        /// </summary>
        DataSet Import(string fileName);
    }
}
