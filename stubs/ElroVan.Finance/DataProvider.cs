// Stand-in for ElroVan.Finance's data side: DataCycle, IDataProvider, CommonDataProvider (bar
// columns loaded from arrays) and CacheDataManagerBase (the source a chart pulls its bars from).
using System;
using System.Collections;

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

        public CommonDataProvider(CacheDataManagerBase dataManager)
        {
            DataManager = dataManager;
        }

        public CacheDataManagerBase DataManager { get; }
        public DataCycle DataCycle { get; set; } = DataCycle.Day;

        public double[] this[string name] { get { return _data[name.ToUpper()] as double[]; } }

        public int Count { get { return this["CLOSE"] == null ? 0 : this["CLOSE"].Length; } }

        /// <summary>Takes the columns in the order open, high, low, close, volume, date (OLE dates).</summary>
        public void LoadBinary(double[][] columns)
        {
            _data.Clear();
            for (int i = 0; i < Columns.Length && i < columns.Length; i++)
                _data[Columns[i]] = columns[i];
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
