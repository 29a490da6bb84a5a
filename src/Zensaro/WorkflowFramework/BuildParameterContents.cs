using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Zensaro.Utilities;
using Zensaro.Logging;
using Zensaro.Calvin;
using Zensaro.Calvin.Common;
using Zensaro.Calvin.Parameter;
using Zensaro.Calvin.Utilities;
using Zensaro.Calvin.LibraryFile;
using Zensaro.Calvin.Workflow;
using Zensaro.Core.Common;

namespace Zensaro.WorkflowFramework
{
    /// <summary>
    /// Parameter list management class
    /// </summary>
    public class BuildParameterContents
    {
        #region local variables
        /// <summary>
        /// The working parameter map, keyed by (analysis or category, parameter name). Application,
        /// source and result entries are all added here, so every key must be unique or
        /// Dictionary.Add throws.
        /// </summary>
        public Dictionary<KeyValuePair<string, string>, ParameterContents> paramList = new Dictionary<KeyValuePair<string, string>, ParameterContents>();

        /// <summary>
        /// Replacing the map through this setter swaps the reference; the constructor that takes a
        /// list also shares the caller's dictionary rather than copying it.
        /// </summary>
        public Dictionary<KeyValuePair<string, string>, ParameterContents> ParamList 
        { 
            get { return paramList; }
            set { paramList = value; }
        }

        /// <summary>
        /// Name-mapping entries loaded by InitMappingList, keyed the same way as paramList but kept
        /// separate from the analysis parameters.
        /// </summary>
        public Dictionary<KeyValuePair<string, string>, ParameterContents> paramNameMapList = new Dictionary<KeyValuePair<string, string>, ParameterContents>();

        public Dictionary<KeyValuePair<string, string>, ParameterContents> ParamNameMapList
        {
            get { return paramNameMapList; }
            set { paramNameMapList = value; }
        }
        /// <summary>
        /// Must be assigned before any method that reads OutputFolder, ErrorMsg or the
        /// configuration file; most of the error paths write to it.
        /// </summary>
        public IWorkflowStepParameters analParams;
        
        /// <summary>
        /// Logs the message to the text logger
        /// </summary>
        ILogger m_Logger = null;
        #endregion

        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameterList">A list of parameters that contains the right format</param>
        public BuildParameterContents(Dictionary<KeyValuePair<string, string>, ParameterContents> parameterList)
        {
            // Only this constructor resolves the logger up front; the parameterless one leaves it
            // null until JudgeLogger runs in an error path.
            m_Logger = DIContainer.Resolve<ILogger>(IxmelorResource.TextLoggerKey);
            this.paramList = parameterList;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public BuildParameterContents()
        {
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Makes sure the logger is not null
        /// </summary>
        private void JudgeLogger()
        {
            // Resolves the logger lazily so that instances built with the parameterless
            // constructor can still log when an error path calls this first.
            if (Object.Equals(m_Logger, null))
            {
                m_Logger = DIContainer.Resolve<ILogger>(IxmelorResource.TextLoggerKey);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Adds the application parameters to the parameter list
        /// </summary>
        public void AddApplicationParametersToList(Dictionary<string, string> analysisSpecs, bool addProgramInformation)
        {
            // Index of the existing keys by parameter name, so an incoming spec name can find its
            // entry whatever analysis or category it was stored under.
            Dictionary<string, KeyValuePair<string, string> > dictionary = new Dictionary<string, KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> keyValue in paramList.Keys)
            {
                // A second key with the same name is indexed under name+key instead. For example
                // ("a","p") and ("b","p") become "p" and "pb", so later spec lookups only match
                // the first one by plain name.
                if (!dictionary.ContainsKey(keyValue.Value))
                {
                    dictionary.Add(keyValue.Value, keyValue);
                }
                else
                {
                    // This can still throw if name+key is itself already an index entry, which
                    // only happens when names and keys collide in that exact way.
                    dictionary.Add((keyValue.Value + keyValue.Key), keyValue);
                }
            }

            string analysis = string.Empty;
            ParameterContents paramContents = new ParameterContents();
            string category = string.Empty;

            foreach (string paramName in analysisSpecs.Keys)
            {
                paramContents = null;
                    
                // The company entry is skipped entirely, not just blanked, unless program
                // information was requested.
                if (paramName == "program-company" && !addProgramInformation)
                {
                    continue;
                }

                KeyValuePair<string, string> newEntry = new KeyValuePair<string, string>();
                
                category = string.Empty;
                if (dictionary.ContainsKey(paramName))
                {
                    // Reusing the original key and removing the old entry first keeps Add from
                    // throwing on a duplicate and keeps the entry under its analysis key.
                    newEntry = dictionary[paramName]; // return the existing key to add
                    KeyValuePair<string, string> tempEntry = dictionary[paramName];
                    paramList.Remove(tempEntry);
                    // The old key's first part is passed on as the new parameter's analysis field.
                    category = tempEntry.Key;
                }
                else
                {
                    // Spec names that are not already in the list get the empty key part, as entries
                    // without an analysis do in the other methods.
                    newEntry = new KeyValuePair<string, string>(string.Empty, paramName);
                }

                paramContents = CreateParameter(paramName, analysisSpecs[paramName], category);

                paramList.Add(newEntry, paramContents);
            }
        }

        /// <summary>
        /// add a list of files to the given parameter name
        /// </summary>
        /// <param name="sourceFileList"></param>
        /// <param name="paramName"></param>
        public void AddResultsFiles(List<string> sourceFileList, string paramName, string path, string ext)
        {
            // only the parameter name is used for keys.
            // name without analysis is added as an empty string and analysis is added as blanks
            KeyValuePair<string, string> analysisParamKey = new KeyValuePair<string, string>(string.Empty, paramName);
           
            AddResultsFiles(sourceFileList, analysisParamKey, path, ext);
        }

        /// <summary>
        /// add a list of file to the given parameter name.
        /// Result files are in the outputFolder
        /// </summary>
        /// <param name="sourceFileList"></param>
        /// <param name="paramName"></param>
        public void AddResultsFiles(List<string> sourceFileList, string paramName)
        {
            // only the parameter name is used for keys.
            // name without analysis is added as an empty string and analysis is added as blanks
            KeyValuePair<string, string> analysisParamKey = new KeyValuePair<string, string>(string.Empty, paramName);

            string paramCategory = string.Empty;
            ParameterContents paramContents = null;

            int i = 0;
            // add each result file to list.
            for (int item = 0; item < sourceFileList.Count; item++)
            {
                // create param. with full file name for each result file
                paramContents = CreateParameter(analysisParamKey.Value, sourceFileList[item]);
                paramContents.category = paramCategory;

                // The suffix is the position in the list, so the keys become name0, name1, and so
                // on. If those keys are already present, Add throws, so this must not be called
                // twice for the same name.
                KeyValuePair<string, string> tmpKey = new KeyValuePair<string, string>(analysisParamKey.Key, analysisParamKey.Value + (i++).ToString());
                paramList.Add(tmpKey, paramContents);
            }
        }

        /// <summary>
        /// add a list of file to the given parameter name
        /// </summary>
        /// <param name="sourceFileList">list of file names</param>
        /// <param name="paramName">full parameter name with analysis name</param>
        /// <param name="path">path to where the file</param>
        /// <param name="ext">file extension</param>
        public void AddResultsFiles(List<string> sourceFileList, KeyValuePair<string, string> paramName, string path, string ext)
        {
            KeyValuePair<string, string> analysisParamKey;
            string paramCategory = string.Empty;
            ParameterContents paramContents = null;

            int i = 0;
            // add each results file with a full path and the given extension
            for (int item = 0; item < sourceFileList.Count; item++)
            {
                // create param. with full file name for each result file
                paramContents = CreateParameter(paramName.Value, Path.Combine(path, (sourceFileList[item] + ext)));
                paramContents.category = paramCategory;

                // ensure unique key for each results file
                analysisParamKey = new KeyValuePair<string, string>(paramName.Key, paramName.Value + (i++).ToString());
                paramList.Add(analysisParamKey, paramContents);
            }
        }
        /// <summary>
        /// Add source files to the map. These may be CEL, CHP, or CYCHP files.
        /// Note that the paramName is a ParameterName[_n] format where [_n] is an
        /// optional positional number.
        /// </summary>
        /// <param name="sourceFileList">list of files to add</param>
        /// <param name="paramName">list of parameter names</param>
        public void AddSourceFiles(List<string> sourceFileList, string paramName)
        {
            KeyValuePair<string, string> analysisParamKey = new KeyValuePair<string, string>(string.Empty, paramName);
            AddSourceFiles(sourceFileList, analysisParamKey);
        }

        /// <summary>
        /// Add source files to the map. These may be CEL, CHP, or CYCHP files.
        /// Note that the paramName is a ParameterName[_n] format where [_n] is an
        /// optional positional number.
        /// </summary>
        /// <param name="sourceFileList">list of files to add</param>
        /// <param name="paramName">list of parameter names</param>
        public void AddSourceFiles(List<string> sourceFileList, KeyValuePair<string, string> paramName)
        {
            string paramCategory = string.Empty;
            ParameterContents paramContents = null;

            // An existing placeholder entry with this exact key is removed and replaced by the
            // numbered entries. Its category is carried over to each of them, even though
            // CreateParameter sets a default category.
            if (paramList.ContainsKey(paramName))
            {
                paramContents = (ParameterContents)paramList[paramName];
                paramCategory = paramContents.category;
                paramList.Remove(paramName);
            }

            // add each source file with the category of the replaced parameter
            int i = 0;
            // An empty list removes the placeholder and adds nothing.
            for (int item = 0; item < sourceFileList.Count; item++)
            {
                // create param. with full file name for each source file
                paramContents = CreateParameter(paramName.Value, sourceFileList[item]);
                paramContents.category = paramCategory;

                // ensure unique key for each source file
                KeyValuePair<string, string> analysisParamKey = new KeyValuePair<string, string>(paramName.Key, paramName.Value + (i++).ToString());
                paramList.Add(analysisParamKey, paramContents);
            }
        }

        /// <summary>
        /// Gets the AP results file names from the cell file names:
        /// Strips off curr extension
        /// Add results file suffix and results file extension.
        /// </summary>
        /// <param name="sourceList">CEL files</param>
        /// <param name="suffix">suffix for results file</param>
        /// <param name="extension">result file extension</param>
        /// <returns>List of results files</returns>
        public List<string> GetResultFileNames(List<string> sourceList, string suffix, string extension)
        {
            List<string> resultsFiles = new List<string>();

            int iResults = 0;
            ParameterContents paramContents = null;

            string suffixedName = String.Empty;
            string suffixedExt = FormatResultsFileExtension(suffix, extension);

            // add each results file after stripping off the extensions and
            // creating a full path to the new extension
            // results files are added to the Calvin parameter list
            // maybe input and results files were added before and meanwhile 
            // they go in the parameter list too because they are also parameters.
            for (int item = 0; item < sourceList.Count; item++)
            {
                // get results file name with possibly new last extension
                suffixedName = Path.Combine(analParams.OutputFolder, (Path.GetFileNameWithoutExtension(sourceList[item]) + suffixedExt));
                resultsFiles.Add(suffixedName);

                // create a single result param with all result file names 
                // since there can be more than 1 input file
                if (item == 0)
                {
                    KeyValuePair<string, string> analysisParamKey = new KeyValuePair<string, string>(string.Empty, "results-file");
                    if (this.ParamList.ContainsKey(analysisParamKey))
                    {
                        paramContents = this.ParamList[analysisParamKey];
                        this.UpdateParameterValue(paramContents, suffixedName);
                        continue;
                    }
                }
                // create param. with full file name for each result file
                paramContents = CreateParameter("results-file", suffixedName);
                // The description holds the source file name so each result can be traced back to
                // its input.
                paramContents.description = sourceList[item];
                KeyValuePair<string, string> tmpKey = new KeyValuePair<string, string>(string.Empty, "results-file" + (iResults++).ToString());

                ParamList.Add(tmpKey, paramContents);
                
            }
            return resultsFiles;
        }

        /// <summary>
        /// Build the results file extension from the user suffix and the known extension
        /// </summary>
        /// <param name="suffix">user suffix, may be empty</param>
        /// <param name="fileExt">known file extension, may not be empty</param>
        /// <returns>suffix and extension, e.g., ".cnchp" or ".mingc.cnchp"</returns>
        public string FormatResultsFileExtension(string suffix, string fileExt)
        {
            // With an empty or null suffix the result is the dot plus fileExt, for example
            // ".cnchp". Otherwise it is dot, suffix, dot, fileExt, for example ".mingc.cnchp".
            // This assumes WFDot is ".".
            string extension = IxmelorResource.WFDot;
            if (!string.IsNullOrEmpty(suffix))
            {
                extension = IxmelorResource.WFDot + suffix + IxmelorResource.WFDot;
            }
            extension += fileExt;
            return extension;
        }

        /// <summary>
        /// Updates the value of the parameter, if it exists.
        /// Adds the parameter if it does not exist in the list
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        public void UpdateParameterList(string paramName, string paramValue)
        {
            KeyValuePair<string, string> analysisParamKey = new KeyValuePair<string, string>(string.Empty, paramName);
            UpdateParameterList(analysisParamKey, paramValue);
        }

        /// <summary>
        /// Updates the value of the parameter, if it exists.
        /// Adds the parameter if it does not exist in the list
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        public void UpdateParameterList(KeyValuePair<string, string> paramName, string paramValue)
        {
            //Check if the parameter exists and if it does update the value
            if (this.paramList.ContainsKey(paramName))
            {
                UpdateParameterValue(this.paramList[paramName], paramValue);
            }
            else
            {
                ParameterContents paramContents = CreateParameter(paramName.Value, paramValue);                
                paramList.Add(paramName, paramContents);
            }
        }

        /// <summary>
        /// Update the given parameter with the new value.
        /// </summary>
        /// <param name="pc">paramater contents</param>
        /// <param name="newValue">new parameter value</param>
        public void UpdateParameterValue(ParameterContents pc, string newValue)
        {
            pc.currentValue = newValue;
        }

        /// <summary>
        /// Creates a string parameter
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="value">parameter value</param>
        /// <returns>The new parameter</returns>
        public ParameterContents CreateParameter(string name, string value)
        {
            return CreateParameter(name, value, string.Empty);
        }

        /// <summary>
        /// Creates a string parameter
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="value">parameter value</param>
        /// <param name="analysis">parameter analysis, may be empty string, may not be null</param>
        public ParameterContents CreateParameter(string name, string value, string analysis)
        {
            // Every generated parameter is a read-only string, and its default value equals its
            // initial value.
            ParameterContents param = new ParameterContents();
            param.name = name;
            param.currentValue = value;
            param.analysis = analysis;
            param.isEditable = false;
            param.type = ParameterEnumerations.ParameterType.ParameterTypeString;
            param.defaultValue = value;
            // This internal category is overwritten by the AddResultsFiles and AddSourceFiles
            // overloads, which set their own category after creating the parameter.
            param.category = "[internal-use-generated-runtime]";

            return param;
        }

        /// <summary>
        /// Gets the log file name.
        /// </summary>
        /// <param name="outputPath">Path to output log file</param>
        /// <param name="productName">Product name</param>
        /// <returns></returns>
        public string GetLogFileName(string outputPath, string productName)
        {
            return GetLogFileName(outputPath, productName, null);
        }

        /// <summary>
        /// Gets the log file name.
        /// </summary>
        /// <param name="outputPath">Path to output log file</param>
        /// <param name="productName">Product name</param>
        /// <returns></returns>
        public string GetLogFileName(string outputPath, string productName, string algorithmName)
        {
            string outputFileName = string.Empty;
            // With an algorithm name the file name is alg.product plus the log extension, for
            // example "alg.prod.apt.log". Without one it is just "prod.apt.log".
            if (!String.IsNullOrEmpty(algorithmName))
            {
                outputFileName = algorithmName + IxmelorResource.WFDot;
            }
            outputFileName = outputFileName + productName + WorkflowParameterManager.Resources.logFileExt;
            return Path.Combine(outputPath, outputFileName);
        }

        /// <summary>
        /// Set Output and temp folder
        /// </summary>
        /// <param name="outputPath">Output folder</param>
        /// <param name="tempFolder">Temp folder</param>
        public bool SetOutputAndTempFolder(string outputPath, ref string tempFolder)
        {
            // When this flag is set, only the temp-folder-from-output path runs, and any
            // tempFolder the caller passed in is overwritten.
            if (analParams.CreateAPTTempFolderFromOutput)
            {
                return CreateTempFolderFromOutput(outputPath, ref tempFolder);
            }

            // create output path and assert read/write permission in the folder
            // add output folder in the list
            if (OutputFolderIsValid(outputPath))
            {
                this.UpdateParameterList(ParameterMapping.OutputFolder, outputPath);
                // A temp folder that cannot be created is silently left out of the list, yet the
                // call still reports success because the output folder is valid.
                if (OutputFolderIsValid(tempFolder))
                {
                    this.UpdateParameterList(ParameterMapping.TempFolder, tempFolder);                    
                }
                return true;
            }

            analParams.ErrorMsg = WorkflowParameterManager.Resources.BadOutputFolderMsg;
            return false;
        }

        private bool CreateTempFolderFromOutput(string outputPath, ref string tempFolder)
        {

            // The temp folder is set to the output path itself, so the later empty-name fallback
            // only applies when outputPath is empty.
            tempFolder = outputPath;
            this.UpdateParameterList(ParameterMapping.OutputFolder, tempFolder);
            if (OutputFolderIsValid(outputPath))
            {
                if (string.IsNullOrEmpty(tempFolder))
                {
                    tempFolder = Path.Combine(WorkflowParameterManager.Resources.tempFolderName);
                }
                if (OutputFolderIsValid(tempFolder))
                {
                    this.UpdateParameterList(ParameterMapping.TempFolder, tempFolder);
                    return true;
                }
            }
            analParams.ErrorMsg = WorkflowParameterManager.Resources.BadOutputFolderMsg;
            return false;
        }

        /// <summary>
        /// Change the output path for reports file. 
        /// Report file is placed into the output folder.
        /// Output path is known only after parameters are set in batchRunner.
        /// </summary>
        public void SetOutputPathForReportsFile()
        {
            KeyValuePair<string, string> pair = new KeyValuePair<string, string>(string.Empty, ParameterMapping.ReportFile);
            if (this.paramList.ContainsKey(pair))
            {
                try
                {
                    ParameterContents paramContents = this.paramList[pair];
                    // This is a substring check, so any value that already contains the output
                    // folder path anywhere in it is left unchanged.
                    if (!paramContents.currentValue.Contains(analParams.OutputFolder))
                    {
                        // A null currentValue, or an unset OutputFolder, throws here; the catch
                        // below only logs it and leaves the entry unchanged.
                        paramContents.currentValue = Path.Combine(analParams.OutputFolder, paramContents.currentValue);
                    }
                    // ParameterContents is a class, so the change above already shows through this
                    // reference; this reassignment stores the same object again.
                    this.paramList[pair] = paramContents;
                }
                catch (Exception err)
                {
                    JudgeLogger();
                    string estr = Utilities.IxmelorResource.LogFormat;
                    string str = string.Format(estr, MethodBase.GetCurrentMethod().Name, err.Message, err.Source, err.StackTrace);
                    m_Logger.Write(str, Zensaro.Core.Common.Category.CategoryApp, Zensaro.Core.Common.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Creates the folder if it does not exist.
        /// </summary>
        /// <param name="outputPath"></param>
        /// <returns></returns>
        public bool OutputFolderIsValid(string outputPath)
        {
            string str;
            try
            {
                //create output path
                if (!Directory.Exists(outputPath))
                {
                    // CreateDirectory also creates any missing parent folders. It throws on an
                    // empty or invalid path, which ends up as a false return with ErrorMsg set.
                    Directory.CreateDirectory(outputPath);
                }
                UtilitiesHelper.AddUserFileReadWriteAccess(outputPath);
                return true;
            }
            catch (Exception err)
            {
                JudgeLogger();
                string estr = IxmelorResource.LogFormat;
                str = string.Format(estr, MethodBase.GetCurrentMethod().Name, err.Message, err.Source, err.StackTrace);
                m_Logger.Write(str, Zensaro.Core.Common.Category.CategoryApp, Zensaro.Core.Common.Severity.Error);
                analParams.ErrorMsg = WorkflowParameterManager.Resources.BadOutputFolderMsg;
                return false;
            }
        }

        /// <summary>
        /// Initializes the parameter list from the analysis configuration file.
        /// </summary>
        /// <returns></returns>
        public bool InitializeParameterContents()
        {
            return InitAnalysisParameterList(analParams.AnalysisConfigurationFile);
        }

        /// <summary>
        /// Initializes the parameter name to that recognized by the algorithm.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool InitMappingList(string fileName)
        {
            // A missing mapping file is optional and counts as success, unlike the analysis
            // parameter file, which must exist.
            if (string.IsNullOrEmpty(fileName))
            {
                return true;
            }
            else
            {
                return InitParameterList(fileName, paramNameMapList);
            }
        }

        /// <summary>
        /// Initializes the Parameters with .apt.parameters file contents.
        /// This file contains names, values and descriptions of the algorithms.
        /// Keep this list because it is returned in the Workflow Results.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool InitAnalysisParameterList(string fileName)
        {
            return InitParameterList(fileName, paramList);
        }

        /// <summary>
        /// Initializes the Parameters with .apt.parameters file contents.
        /// This file contains names, values and descriptions of the algorithms.
        /// Keep this list because it is returned in the Workflow Results.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool InitParameterList(string fileName, Dictionary<KeyValuePair<string, string>, ParameterContents> map)
        {
            ParameterFile paramFile = new ParameterFile();
            // Any failure to open or parse the file leaves ErrorMsg set and the map untouched.
            if (!OpenParamFile(fileName, ref paramFile))
            {
                return false;
            }

            // add parameters to the list
            if (!AddParametersToList(paramFile, map))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens param file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="paramFile"></param>
        /// <returns></returns>
        private bool OpenParamFile(string fileName, ref ParameterFile paramFile)
        {
            // open parameter file
            if (string.IsNullOrEmpty(fileName) ||
                !File.Exists(fileName))
            {
                analParams.ErrorMsg = string.Format(WorkflowParameterManager.Resources.MissingFileMsg, fileName);
                return false;
            }

            try
            {
                paramFile = new ParameterFile(fileName);            
            }
            catch (Exception err)
            {
                JudgeLogger();
                string estr = IxmelorResource.LogFormat;
                string str = string.Format(estr, MethodBase.GetCurrentMethod().Name, err.Message, err.Source, err.StackTrace);
                m_Logger.Write(str, Zensaro.Core.Common.Category.CategoryApp, Zensaro.Core.Common.Severity.Error);
                analParams.ErrorMsg = err.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the param file contents to the list of parameters.
        /// </summary>
        /// <param name="paramFile"></param>
        /// <returns></returns>
        private bool AddParametersToList(ParameterFile paramFile, Dictionary<KeyValuePair<string, string>, ParameterContents> paramList)
        {
            string analysis = string.Empty;
            string category = string.Empty;
            try
            {
                for (int item = 0; item < paramFile.Parameters.Length; item++)
                {
                    // add param to list, ensure no duplicates.

                    // remember analysis in case we need to add a result file parameter
                    if (!string.IsNullOrEmpty(paramFile.Parameters[item].analysis))
                    {
                        // A parameter with no analysis gets an empty key part, so the same name is
                        // allowed once per analysis.
                        analysis = paramFile.Parameters[item].analysis;
                    }
                    else
                    {
                        analysis = string.Empty;
                    }


                    KeyValuePair<string, string> paramcontainskey = new KeyValuePair<string, string>(analysis, paramFile.Parameters[item].name);

                    if (paramList.ContainsKey(paramcontainskey))
                    {
                        // A duplicate aborts the rest of the load, but the entries added before it
                        // stay in the map.
                        throw new Exception(string.Format(WorkflowParameterManager.Resources.DuplicateParamMsg, paramcontainskey));
                    }
                    paramList.Add(paramcontainskey, paramFile.Parameters[item]);

                }
            }
            catch (Exception err)
            {
                JudgeLogger();
                string estr = IxmelorResource.LogFormat;
                string str = string.Format(estr, MethodBase.GetCurrentMethod().Name, err.Message, err.Source, err.StackTrace);
                m_Logger.Write(str, Zensaro.Core.Common.Category.CategoryApp, Zensaro.Core.Common.Severity.Error);
                analParams.ErrorMsg = err.Message;
                return false;
            }
            return true;
        }

        #endregion
    }
}
