// Replacement for the maker's Zensaro.Calvin library, which can't be had: reads a parameter file,
// plain XML such as <ParameterFile><Parameter name="cdf-file" analysis="" currentValue="x.cdf"/></ParameterFile>.
using System.IO;
using System.Xml.Serialization;

using Zensaro.Calvin.Parameter;

namespace Zensaro.Calvin.LibraryFile
{
    /// <summary>
    /// The parameters held in a parameter or name-mapping file.
    /// </summary>
    [XmlRoot("ParameterFile")]
    public class ParameterFile
    {
        /// <summary>
        /// The parameters, in file order
        /// </summary>
        [XmlElement("Parameter")]
        public ParameterContents[] Parameters = new ParameterContents[0];

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterFile()
        {
        }

        /// <summary>
        /// Reads the file; throws when it is not a parameter file.
        /// </summary>
        /// <param name="fileName">parameter file</param>
        public ParameterFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                ParameterFile file = (ParameterFile)new XmlSerializer(typeof(ParameterFile)).Deserialize(stream);
                // A file without parameters holds none, rather than a null array.
                if (file.Parameters != null)
                {
                    Parameters = file.Parameters;
                }
            }
        }
    }
}
