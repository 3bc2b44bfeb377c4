// Stand-in for ElroVan.Finance's data side: DataCycle, IDataProvider, CommonDataProvider (bar
// columns loaded from arrays, read rolled up into its DataCycle) and CacheDataManagerBase (the source a
// chart pulls its bars from).
using System;
using System.Collections;
using System.Linq;

namespace ElroVan.Finance
{
    public enum DataCycleBase { Tick, Minute, Hour, Day, Week, Month, Quarter, Year }

    public class DataCycle
    {
        public DataCycle(DataCycleBase cycleBase, int repeat)
        {
            CycleBase = cycleBase;
            Repeat = repeat;
        }

        public DataCycleBase CycleBase { get; }
        public int Repeat { get; }

        public static DataCycle Tick { get { return new DataCycle(DataCycleBase.Tick, 1); } }
        public static DataCycle Minute { get { return new DataCycle(DataCycleBase.Minute, 1); } }
        public static DataCycle TimeChart { get { return new DataCycle(DataCycleBase.Minute, 1); } }
        public static DataCycle Hour { get { return new DataCycle(DataCycleBase.Hour, 1); } }
        public static DataCycle Day { get { return new DataCycle(DataCycleBase.Day, 1); } }
        public static DataCycle Week { get { return new DataCycle(DataCycleBase.Week, 1); } }
        public static DataCycle Month { get { return new DataCycle(DataCycleBase.Month, 1); } }
        public static DataCycle Quarter { get { return new DataCycle(DataCycleBase.Quarter, 1); } }
        public static DataCycle Year { get { return new DataCycle(DataCycleBase.Year, 1); } }

        public override string ToString()
        {
            return CycleBase.ToString().ToUpper() + (Repeat > 1 ? Repeat.ToString() : "");
        }
    }
}

namespace ElroVan.Finance.DataProvider
{
    public interface IDataProvider
    {
        double[] this[string name] { get; }
        int Count { get; }
        DataCycle DataCycle { get; set; }
    }

    public class CommonDataProvider : IDataProvider, IDisposable
    {
        private static readonly string[] Columns = { "OPEN", "HIGH", "LOW", "CLOSE", "VOLUME", "DATE" };
        private readonly Hashtable _data = new Hashtable();
        private readonly Hashtable _strings = new Hashtable();
        private Hashtable _cycleData;
        private DataCycle _dataCycle = DataCycle.Day;

        public CommonDataProvider(CacheDataManagerBase dataManager)
        {
            DataManager = dataManager;
        }

        public CacheDataManagerBase DataManager { get; }
        public DataCycle DataCycle { get { return _dataCycle; } set { _dataCycle = value; _cycleData = null; } }

        public double[] this[string name] { get { return CycleData()[name.ToUpper()] as double[]; } }

        public int Count { get { return this["CLOSE"] == null ? 0 : this["CLOSE"].Length; } }

        /// <summary>Takes the columns in the order open, high, low, close, volume, date (OLE dates).</summary>
        public void LoadBinary(double[][] columns)
        {
            _data.Clear();
            _cycleData = null;
            for (int i = 0; i < Columns.Length && i < columns.Length; i++)
                _data[Columns[i]] = columns[i];
        }

        /// <summary>
        /// The loaded bars (in date order) rolled up into DataCycle: each group takes the date and open of
        /// its first bar, the highest high, the lowest low, the close of its last bar and the summed volume.
        /// Ticks are not rolled up.
        /// </summary>
        private Hashtable CycleData()
        {
            if (_cycleData != null)
                return _cycleData;
            var dates = _data["DATE"] as double[];
            if (dates == null || DataCycle.CycleBase == DataCycleBase.Tick)
                return _data;
            var periods = dates.Select(Period).ToArray();
            var starts = Enumerable.Range(0, dates.Length).Where(i => i == 0 || periods[i] != periods[i - 1]).ToList();
            _cycleData = new Hashtable();
            foreach (DictionaryEntry column in _data)
            {
                var bars = (double[])column.Value;
                _cycleData[column.Key] = starts.Select((from, g) =>
                {
                    var group = new ArraySegment<double>(bars, from, (g + 1 < starts.Count ? starts[g + 1] : bars.Length) - from);
                    switch ((string)column.Key)
                    {
                        case "HIGH": return group.Max();
                        case "LOW": return group.Min();
                        case "VOLUME": return group.Sum();
                        case "CLOSE": return group.Last();
                        default: return group.First();
                    }
                }).ToArray();
            }
            return _cycleData;
        }

        // The start of the group a bar falls in: minutes and hours counted from midnight, weeks from Monday.
        private DateTime Period(double date)
        {
            DateTime d = DateTime.FromOADate(date);
            switch (DataCycle.CycleBase)
            {
                case DataCycleBase.Minute: return d.Date.AddMinutes(Math.Floor(d.TimeOfDay.TotalMinutes / DataCycle.Repeat) * DataCycle.Repeat);
                case DataCycleBase.Hour: return d.Date.AddHours(Math.Floor(d.TimeOfDay.TotalHours / DataCycle.Repeat) * DataCycle.Repeat);
                case DataCycleBase.Week: return d.Date.AddDays(-((int)d.DayOfWeek + 6) % 7);
                case DataCycleBase.Month: return new DateTime(d.Year, d.Month, 1);
                case DataCycleBase.Quarter: return new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
                case DataCycleBase.Year: return new DateTime(d.Year, 1, 1);
                default: return d.Date;
            }
        }

        public void SetStringData(string name, string value)
        {
            _strings[name.ToUpper()] = value;
        }

        internal string GetStringData(string name)
        {
            return _strings[name.ToUpper()] as string;
        }

        public void Dispose()
        {
            _data.Clear();
            _strings.Clear();
        }
    }

    public abstract class CacheDataManagerBase
    {
        public abstract IDataProvider GetData(string code, int count);

        public virtual void Dispose()
        {
        }
    }
}
