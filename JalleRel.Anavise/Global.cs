/*
 * Holds application-wide static state: the loaded data set, the current file's name, type and
 * saved flag, the import filters and the shared time range. Assigning the data set raises
 * DataSetChanged and then may replace the global time range, which raises GlobalTimeRangeChanged.
 * Events are raised with a null sender because there is no instance.
 */
using System;
using System.Collections.Generic;
using NationalInstruments.UI;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import;
using JalleRel.Anavise.Import.InverterWeb;

namespace JalleRel.Anavise
{
    class Global
    {
        public enum FileType
        {
            XmlGzip,
            Xml,
            Binary
        }
        static DataSet _dataSet;
        public static event EventHandler DataSetChanged;
        public static DataSet DataSet
        {
            get { return _dataSet; }
            // DataSetChanged handlers run before the range is updated, so they still see the
            // previous range. A null data set, or one whose minimum is still DateTime.MaxValue or
            // whose maximum is still DateTime.MinValue, leaves the old range in place.
            set
            {
                _dataSet = value;
                OnDataSetChanged();
                if (_dataSet != null)
                    if (_dataSet.MinimumTimestamp < DateTime.MaxValue && _dataSet.MaximumTimestamp > DateTime.MinValue)
                        GlobalTimeRange = new Range(_dataSet.MinimumTimestamp, _dataSet.MaximumTimestamp);
            }            
        }

        static bool _currentFileSaved;
        /// <summary>
        /// Unlike the file name, neither this flag nor CurrentFileType raises an event when set.
        /// </summary>
        public static bool CurrentFileSaved
        {
            get { return _currentFileSaved; }
            set
            {
                _currentFileSaved = value;
            }
        }

        static string _currentFileName;
        public static event EventHandler CurrentFileNameChanged;
        public static string CurrentFileName
        {
            get { return _currentFileName; }
            set 
            {
                _currentFileName = value;
                OnCurrentFileNameChanged();
            }
        }

        static FileType _currentFileType;
        public static FileType CurrentFileType
        {
            get { return _currentFileType; }
            set
            {
                _currentFileType = value;
            }
        }

        static List<IDataImportFilter> _dataImportPlugins;
        public static List<IDataImportFilter> DataImportPlugins
        {
            // Built on first read holding only the inverter-web filter; later reads return that
            // same list, so additions by any caller are seen by all.
            get
            {
                if (_dataImportPlugins == null)
                {
                    _dataImportPlugins = new List<IDataImportFilter>();                    
                    _dataImportPlugins.Add(new ImportFilterInverterWeb());
                }
                return _dataImportPlugins;
            }
        }

        static Range _globalTimeRange;
        public static event EventHandler GlobalTimeRangeChanged;
        public static Range GlobalTimeRange 
        {
            get { return _globalTimeRange; }
            // A null value is stored but raises no event, so listeners keep showing the last
            // range.
            set
            {
                _globalTimeRange = value;
                if (value != null)
                    OnGlobalTimeRangeChanged();
            }
        }

        #region EventArgs
        public static void OnDataSetChanged()
        {
            // Copying the delegate first stops a subscriber removed between the check and the call
            // from causing a null invocation.
            EventHandler handler = DataSetChanged;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
        protected static void OnCurrentFileNameChanged()
        {
            EventHandler handler = CurrentFileNameChanged;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
        protected static void OnGlobalTimeRangeChanged()
        {
            EventHandler handler = GlobalTimeRangeChanged;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
        #endregion
    }
}
