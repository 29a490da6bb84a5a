namespace Zensaro.WorkflowFramework
{
    /// <summary>
    /// Parameter Mapping structure.
    /// For each parameter in the Parameter list, there is a corresponding entry
    /// in the mapping file (which in Engineering is and .apt.paramname file).
    /// </summary>
    public class ParameterMapping
    {
        #region Workflow Config parameters
        /// <summary>
        /// Parameter name for analysis name (used for result file name, etc.)
        /// </summary>
        public const string AnalysisName = "set-analysis-name";

        /// <summary>
        /// Parameter name for analysis type (used for result file name, etc.)
        /// </summary>
        public const string AnalysisType = "analysis-type";

        /// <summary>
        /// Parameter name for annotation file.
        /// </summary>
        public const string AnnotationFile = "annotation-file";

        /// <summary>
        /// Parameter name for browser annotation file.
        /// </summary>
        public const string BrowserAnnotationFile = "browser-annotation-file";

        /// <summary>
        /// Parameter name for array type
        /// </summary>
        public const string ArrayType = "array-type";

        /// <summary>
        /// Parameter name for cdf file
        /// </summary>
        public const string CDFFile = "cdf-file";        

        /// <summary>
        /// Parameter name for cel file
        /// </summary>
        public const string CELFile = "cels";

        /// <summary>
        /// Parameter name for chip type
        /// </summary>
        public const string ChipType = "chip-type";

        /// <summary>
        /// Parameter name for chp file
        /// </summary>
        public const string CHPFile = "chps";
        
        /// <summary>
        /// Parameter name for config (options) file.
        /// </summary>
        public const string ConfigurationFile = "config-file";

        /// <summary>
        /// Parameter name for CSV id file.
        /// </summary>
        public const string csvID = "csvid-param";

        /// <summary>
        /// Parameter name for exec-guid.
        /// </summary>
        public const string ExecGuid = "exec-guid";

        /// <summary>
        /// Parameter name for file name suffix.
        /// </summary>
        public const string FileNameSuffix = "file-name-suffix";

        /// <summary>
        /// Parameter name for library files folder
        /// </summary>
        public const string LibraryFilePath = "analysis-files-path";

        /// <summary>
        /// Parameter name for analysis library path.
        /// </summary>
        public const string LibraryPath = "analysis-files-path";

        /// <summary>
        /// Parameter name for meta data info.
        /// </summary>
        public const string MetaDataInfo = "meta-data-info";

        /// <summary>
        /// Default output folder
        /// </summary>
        public const string APTOutputFolder = "out-dir";

        /// <summary>
        /// Parameter name for output folder.
        /// </summary>
        public const string OutputFolder = "outputFolder";

        /// <summary>
        /// Parameter name for product name
        /// </summary>
        public const string ProductName = "product-name";

        /// <summary>
        /// Parameter name for product version
        /// </summary>
        public const string ProductVersion = "product-version";

        /// <summary>
        /// Parameter name for program company
        /// </summary>
        public const string ProgramCompany = "program-company";

        /// <summary>
        /// Parameter name for program name
        /// </summary>
        public const string ProgramName = "program-name";

        /// <summary>
        /// Parameter name for program version
        /// </summary>
        public const string ProgramVersion = "program-version";

        /// <summary>
        /// Parameter name for reference model file input.
        /// </summary>
        public const string ReferenceModelInput = "reference-input";

        /// <summary>
        /// Parameter name for reference model file output.
        /// </summary>
        public const string ReferenceModelOutput = "reference-output";

        /// <summary>
        /// Parameter name for reference model file.
        /// </summary>
        public const string ReferenceModelFile = "reference-file";

        /// <summary>
        /// Parameter name for report file.
        /// </summary>
        public const string ReportFile = "report-file";
        
        /// <summary>
        /// Parameter name for results file.
        /// </summary>
        public const string ResultsFile = "results-file";

        /// <summary>
        /// parameter name for result files
        /// </summary>
        public const string aptResultFile = "result-files";

        /// <summary>
        /// parameter name for libary specific suffix
        /// </summary>
        public const string suffix = "suffix";

        /// <summary>
        /// Parameter name for temp folder.
        /// </summary>
        public const string TempFolder = "temp-dir";

        /// <summary>
        /// Parameter name for ALA algname contained in the resuts file
        /// </summary>
        public const string VersionToReport = "version-to-report";

        /// <summary>
        /// Parameter name for APT log file. For use with Engineering batch programs.
        /// </summary>
        public const string APTLogFile = "log-file";

        /// <summary>
        /// Extension of APT log file. 
        /// </summary>
        public const string APTLogFileExt = ".apt.log";

        /// <summary>
        /// analysisWorkflow.db path
        /// </summary>
        public const string AnalysisWorkflowDbPath = "configDatabase";

        /// <summary>
        /// IntendedUse tag
        /// </summary>
        public const string IntendedUseTag = "zensaro-intended-use-classification";

        /// <summary>
        /// NAGA file name tag
        /// </summary>
        public const string NAGAFileTag = "netaffxgenomicannotations-file";

        /// <summary>
        /// HVRegion file tag
        /// </summary>
        public const string HVRegionsFileTag = "hvregions-file";
        #endregion

        #region investigator parameters.xml

        ///APT3.0 param
        public const string WorkflowScriptKey = "workflowScript";

        /// file name for validate script
        public const string ValidateFileKey = "validateFile";

        /// centralQCHistoryFile param name
        public const string CentralQCHistoryFile = "centralqchistoryFile";
        
        /// destination param name
        public const string CentralStoragePath = "destination";

        /// annotation file param name
        public const string AnalysisAnnotationFile = "annotationFile";

        /// annotation file param name
        public const string NAGAAnnotationFile = "browserAnnotationFile";
        
        // <Copy Number overlap file>
        public const string OverlapMap = "overlapMap";

        // <Copy Number overlap file>
        public const string CytoregionsFile = "cytoregionsFile";

        /// <input-target-prep-type>WT Kit Input</input-target-prep-type>
        /// Types of values of param <input-target-prep-type>use_pm_only</input-target-prep-type>
        public const string AssayType = "target-prep-type";

        /// child file
        public const string ChildFile = "index-cychp-file";

        /// mother file
        public const string MotherFile = "mother-cychp-file";

        /// father file
        public const string FatherFile = "father-cychp-file";

        /// allele freq file
        public const string AlleleFreqFile = "allele-frequency-file";

        /// family diagnostic results file
        public const string TrioResultsFile = "familial-file";

        //Onco keys
        public const string OncoUseRecentering = "custom-l2r-adjustment";

        /// <summary>
        /// Adjustment keys for the Onco workflow; the name that the mapping file assigns to each
        /// key is what the algorithm receives.
        /// </summary>
        public const string OncoCustomRecenteringAdjustment = "new-custom-l2r-adjustment";

        public const string OncoTuscanRecenteringAdjustment = "tuscan-l2r-adjustment";


        #endregion


    }
}
