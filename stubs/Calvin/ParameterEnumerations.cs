// Replacement for the maker's Zensaro.Calvin library, which can't be had: the parameter type
// enumeration, with the one value that the library uses.
namespace Zensaro.Calvin.Common
{
    /// <summary>
    /// Parameter enumerations
    /// </summary>
    public class ParameterEnumerations
    {
        /// <summary>
        /// Type of a parameter value
        /// </summary>
        public enum ParameterType
        {
            /// <summary>
            /// A string value
            /// </summary>
            ParameterTypeString
        }
    }
}
