// Replacement for the maker's Zensaro.Core.Common library, which can't be had: log categories and
// severities, and a container that hands out instances registered under a key.
using System.Collections.Generic;

namespace Zensaro.Core.Common
{
    /// <summary>
    /// Log category
    /// </summary>
    public enum Category
    {
        /// <summary>
        /// Application
        /// </summary>
        CategoryApp
    }

    /// <summary>
    /// Log severity
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// Error
        /// </summary>
        Error
    }

    /// <summary>
    /// Instances registered under a key
    /// </summary>
    public static class DIContainer
    {
        private static readonly Dictionary<string, object> s_Instances = new Dictionary<string, object>();

        /// <summary>
        /// Registers the instance under the key, replacing any earlier one.
        /// </summary>
        public static void Register<T>(string key, T instance)
        {
            s_Instances[key] = instance;
        }

        /// <summary>
        /// Returns the instance registered under the key; throws when there is none.
        /// </summary>
        public static T Resolve<T>(string key)
        {
            return (T)s_Instances[key];
        }
    }
}
