// Replacement for the maker's Zensaro.Calvin library, which can't be had: the workflow step's
// parameters that the library reads, and a plain class that the caller fills in.
namespace Zensaro.Calvin.Workflow
{
    /// <summary>
    /// Parameters of a workflow step
    /// </summary>
    public interface IWorkflowStepParameters
    {
        /// <summary>
        /// Analysis parameter file
        /// </summary>
        string AnalysisConfigurationFile { get; }

        /// <summary>
        /// Whether the temp folder is made from the output folder
        /// </summary>
        bool CreateAPTTempFolderFromOutput { get; }

        /// <summary>
        /// Message of the last error
        /// </summary>
        string ErrorMsg { get; set; }

        /// <summary>
        /// Output folder
        /// </summary>
        string OutputFolder { get; }
    }

    /// <summary>
    /// Workflow step parameters filled in by the caller
    /// </summary>
    public class WorkflowStepParameters : IWorkflowStepParameters
    {
        /// <inheritdoc/>
        public string AnalysisConfigurationFile { get; set; }

        /// <inheritdoc/>
        public bool CreateAPTTempFolderFromOutput { get; set; }

        /// <inheritdoc/>
        public string ErrorMsg { get; set; }

        /// <inheritdoc/>
        public string OutputFolder { get; set; }
    }
}
