// Stand-in for the Serenity framework's data types (not served here). Only the members the
// plug-in calls are here.
using System;
using System.Collections.Generic;

namespace Serenity.Data
{
    /// <summary>A record of a table.</summary>
    public class Row
    {
    }
}

namespace Serenity.Services
{
    public class SaveRequest<TEntity>
    {
        public TEntity Entity { get; set; }

        /// <summary>Splits a key made of '|'-joined parts.</summary>
        public static string[] ParseKey(string key) => (key ?? "").Split('|');
    }
}

namespace Serenity.ComponentModel
{
    /// <summary>A bag of named values.</summary>
    public class ExpandoObject : Dictionary<string, object>
    {
    }
}
