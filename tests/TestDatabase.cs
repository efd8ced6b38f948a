using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace SmartPayment.Tests
{
    /// <summary>
    /// Points SMARTPAYMENT_DB, once for the run, at a new database file.
    /// </summary>
    internal static class TestDatabase
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "SmartPaymentTests.db");
            File.Delete(path);
            Environment.SetEnvironmentVariable("SMARTPAYMENT_DB", "Data Source=" + path);
        }
    }
}
