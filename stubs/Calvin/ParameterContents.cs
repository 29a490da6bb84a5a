// Replacement for the maker's Zensaro.Calvin library, which can't be had: a parameter's contents,
// with only the fields that the library reads and writes. ParameterFile reads them as attributes.
using System.Xml.Serialization;

using Zensaro.Calvin.Common;

namespace Zensaro.Calvin.Parameter
{
    /// <summary>
    /// One parameter: its name, analysis, category, values and type.
    /// </summary>
    public class ParameterContents
    {
        /// <summary>
        /// Parameter name
        /// </summary>
        [XmlAttribute]
        public string name;

        /// <summary>
        /// Analysis the parameter belongs to, may be empty
        /// </summary>
        [XmlAttribute]
        public string analysis;

        /// <summary>
        /// Parameter category
        /// </summary>
        [XmlAttribute]
        public string category;

        /// <summary>
        /// Current value
        /// </summary>
        [XmlAttribute]
        public string currentValue;

        /// <summary>
        /// Default value
        /// </summary>
        [XmlAttribute]
        public string defaultValue;

        /// <summary>
        /// Description
        /// </summary>
        [XmlAttribute]
        public string description;

        /// <summary>
        /// Whether the user may edit the value
        /// </summary>
        [XmlAttribute]
        public bool isEditable;

        /// <summary>
        /// Value type
        /// </summary>
        [XmlAttribute]
        public ParameterEnumerations.ParameterType type;
    }
}
