/*
 * Fills a BuildParameterContents with the parameters a workflow step would pass to its algorithm,
 * then prints every resulting key and value. A text logger is registered first. Step parameters
 * naming the analysis file and output folder are then attached. After that the file is loaded, the
 * output and temp folders are created, the sources and their derived result names are added, and
 * the report file is moved into the output folder. If loading or folder creation fails, the step's
 * error message is printed and the program returns 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Zensaro.Calvin.Parameter;
using Zensaro.Calvin.Workflow;
using Zensaro.Core.Common;
using Zensaro.Logging;
using Zensaro.Utilities;
using Zensaro.WorkflowFramework;

namespace BuildParameterList
{
    /// <summary>
    /// Does a workflow step's part: builds the parameter list for its algorithm and prints it.
    /// Usage: BuildParameterList parameter-file output-folder source-file...
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: BuildParameterList <parameter-file> <output-folder> <source-file>...");
                // Exit code 2 marks wrong usage, apart from 1 for a failed load or folder
                // creation.
                return 2;
            }
            string outputFolder = Path.GetFullPath(args[1]);
            List<string> sources = args.Skip(2).ToList();

            BuildParameterContents contents = new BuildParameterContents();
            string logFile = contents.GetLogFileName(Path.GetTempPath(), "BuildParameterList");
            // Registered before anything is loaded, so that failures from the load and folder
            // steps can be logged to this file.
            DIContainer.Register<ILogger>(IxmelorResource.TextLoggerKey, new TextLogger(logFile));
            WorkflowStepParameters analParams = new WorkflowStepParameters { AnalysisConfigurationFile = args[0], OutputFolder = outputFolder };
            contents.analParams = analParams;

            string tempFolder = Path.Combine(outputFolder, "temp");
            // The short-circuit order means folders are only created after the parameter file has
            // loaded.
            if (!contents.InitializeParameterContents() || !contents.SetOutputAndTempFolder(outputFolder, ref tempFolder))
            {
                Console.Error.WriteLine(analParams.ErrorMsg);
                return 1;
            }
            contents.AddSourceFiles(sources, ParameterMapping.CELFile);
            ParameterContents suffix;
            // The suffix is looked up under the empty analysis name; if the file has none, result
            // names get no suffix.
            contents.ParamList.TryGetValue(new KeyValuePair<string, string>(string.Empty, ParameterMapping.FileNameSuffix), out suffix);
            contents.GetResultFileNames(sources, suffix == null ? string.Empty : suffix.currentValue, "chp");
            contents.SetOutputPathForReportsFile();

            foreach (KeyValuePair<KeyValuePair<string, string>, ParameterContents> entry in contents.ParamList)
            {
                Console.WriteLine("{0} = {1}", entry.Key, entry.Value.currentValue);
            }
            return 0;
        }
    }
}
