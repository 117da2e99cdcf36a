using System;
using System.IO;
using XImagingXhandler.XDAL;
using Xunit;

// The connection string is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XCoreBLL.Tests
{
    /// <summary>
    /// Gives each test a new database file, with the schema and seed rows of a first open.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");

        protected DatabaseTest()
        {
            SqliteHelper.ConnectionString = "Data Source=" + path + ";Pooling=False";
        }

        public void Dispose()
        {
            File.Delete(path);
        }
    }
}
