/*
 * A plugin import filter that turns an InverterWeb text file into a DataSet. Import reads all
 * lines and takes the inverter type from the first. PrepareDataSet then supplies the channel group
 * for that type. Each later line appends one sample per field to the matching channel, in column
 * order. The group's channel count therefore fixes how many fields each line must have, and any
 * mismatch aborts the whole import with an InvalidDataException.
 */
using System;
using System.Globalization;
using System.IO;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import.InverterTools;
using JalleRel.Anavise.Plugin;

namespace JalleRel.Anavise.Import.InverterWeb
{
    /// <summary>
    /// Reads an InverterWeb file: text, fields separated by ';'. Line 1 names the inverter type;
    /// each further line holds a timestamp (dd.MM.yyyy HH:mm:ss) and one raw value per channel of
    /// the group, in the group's channel order. An empty analog field is a missing value (NaN), an
    /// empty event field adds no sample.
    /// </summary>
    public class ImportFilterInverterWeb : IDataImportFilter
    {
        #region IPlugin
        public string Name
        {
            get { return "InverterWeb"; }
        }

        public string Author
        {
            get { return "JalleRel"; }
        }

        public Version Version
        {
            get { return GetType().Assembly.GetName().Version; }
        }

        public string Description
        {
            get { return "Import von InverterWeb-Dateien (SolarMax, SolarStar)"; }
        }

        public IPluginHost PluginHost
        {
            get;
            set;
        }
        #endregion

        public string FileFilter
        {
            get { return "InverterWeb-Dateien (*.csv)|*.csv|Alle Dateien (*.*)|*.*"; }
        }

        /// <summary>
        /// Throws an InvalidDataException naming the line that does not fit.
        /// </summary>
        public DataSet Import(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            InverterType type;
            // IsDefined is needed because Enum.TryParse also accepts numeric strings, so a line
            // such as 7 would otherwise parse to an undefined type.
            if (lines.Length == 0 || !Enum.TryParse(lines[0].Trim(), out type) || !Enum.IsDefined(typeof(InverterType), type))
                throw new InvalidDataException("Zeile 1: unbekannter Wechselrichtertyp.");

            PrepareDataSet prepare = new PrepareDataSet(Path.GetFileNameWithoutExtension(fileName), type);
            ChannelGroup group = prepare.ChannelGroup;
            for (int l = 1; l < lines.Length; l++)
            {
                // Blank lines are skipped but still counted, so error messages keep the file's
                // 1-based line numbers (index l plus one).
                if (lines[l].Trim().Length == 0) continue;
                string[] fields = lines[l].Split(';');
                // One timestamp plus one field per channel; e.g. a group of 3 channels needs 4
                // fields, and the message reports 3 expected and the field count minus one as
                // found.
                if (fields.Length != group.Channels.Count + 1)
                    throw new InvalidDataException(string.Format("Zeile {0}: {1} Werte erwartet, {2} gefunden.", l + 1, group.Channels.Count, fields.Length - 1));
                DateTime timestamp;
                if (!DateTime.TryParseExact(fields[0].Trim(), "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp))
                    throw new InvalidDataException(string.Format("Zeile {0}: ungültiger Zeitstempel \"{1}\".", l + 1, fields[0]));
                for (int c = 0; c < group.Channels.Count; c++)
                {
                    string field = fields[c + 1].Trim();
                    // The number is parsed before the channel kind is known, so an event field
                    // must also parse as a double.
                    double value = double.NaN;
                    if (field.Length > 0 && !double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                        throw new InvalidDataException(string.Format("Zeile {0}: ungültiger Wert \"{1}\" für \"{2}\".", l + 1, field, group.Channels[c].Name));
                    AnalogChannel analog = group.Channels[c] as AnalogChannel;
                    if (analog != null)
                    {
                        analog.Samples.Add(new Sample<double>(timestamp, value));
                    }
                    else if (field.Length > 0)
                    {
                        // Event codes must be whole numbers: 4.0 passes, 4.5 throws.
                        if (value != Math.Floor(value))
                            throw new InvalidDataException(string.Format("Zeile {0}: ungültiger Störungscode \"{1}\".", l + 1, field));
                        // Each line gives its event sample a collection holding just one code.
                        ProcessEventCollection codes = new ProcessEventCollection();
                        codes.Add((int)value);
                        ((ProcessEventChannel)group.Channels[c]).Samples.Add(new Sample<ProcessEventCollection>(timestamp, codes));
                    }
                }
            }
            return prepare.GetDataSet();
        }
    }
}
