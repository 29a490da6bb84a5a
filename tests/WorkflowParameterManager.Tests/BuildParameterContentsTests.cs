/*
 * Drives one BuildParameterContents per test the way a workflow step does, attaching
 * WorkflowStepParameters whose output folder lies under a fresh temporary directory. The
 * constructor registers a text logger, and the error-path tests read its file to check what was
 * logged. Dispose deletes the whole directory. Parameters are keyed by a pair of analysis name and
 * parameter name, with the empty string for general entries. Tests that check several cases
 * rebuild the contents between them, so entries and error messages from one case do not carry
 * over.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Xunit;

using Zensaro.Calvin.Workflow;
using Zensaro.Core.Common;
using Zensaro.Logging;
using Zensaro.Utilities;
using Zensaro.WorkflowFramework;

namespace WorkflowParameterManager.Tests
{
    /// <summary>
    /// Each job of BuildParameterContents, used as a workflow step uses it.
    /// </summary>
    public class BuildParameterContentsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own directory.
        /// </summary>
        private readonly string m_Folder = Directory.CreateTempSubdirectory("wpm").FullName;
        private readonly string m_LogFile;
        private readonly string m_OutputFolder;
        private BuildParameterContents m_Contents;

        public BuildParameterContentsTests()
        {
            m_LogFile = Path.Combine(m_Folder, "test.apt.log");
            m_OutputFolder = Path.Combine(m_Folder, "out");
            // Registered under the same key the program uses.
            DIContainer.Register<ILogger>(IxmelorResource.TextLoggerKey, new TextLogger(m_LogFile));
            m_Contents = NewContents();
        }

        public void Dispose()
        {
            Directory.Delete(m_Folder, true);
        }

        private BuildParameterContents NewContents()
        {
            BuildParameterContents contents = new BuildParameterContents();
            // No configuration file is set here; tests that load one assign it through StepParams.
            contents.analParams = new WorkflowStepParameters { OutputFolder = m_OutputFolder };
            return contents;
        }

        private WorkflowStepParameters StepParams
        {
            // The cast exposes step-specific properties such as ErrorMsg and
            // CreateAPTTempFolderFromOutput, and changes made through it are seen by m_Contents.
            get { return (WorkflowStepParameters)m_Contents.analParams; }
        }

        private static KeyValuePair<string, string> Key(string analysis, string name)
        {
            return new KeyValuePair<string, string>(analysis, name);
        }

        private string Value(string analysis, string name)
        {
            return m_Contents.ParamList[Key(analysis, name)].currentValue;
        }

        private string WriteFile(string name, string contents)
        {
            string fileName = Path.Combine(m_Folder, name);
            File.WriteAllText(fileName, contents);
            return fileName;
        }

        [Fact]
        public void InitializeParameterContents_LoadsTheAnalysisParameterFile()
        {
            // The same name with and without an analysis attribute gives two distinct keys,
            // (empty, cdf-file) and (copynumber, cdf-file).
            StepParams.AnalysisConfigurationFile = WriteFile("a.parameters",
                "<ParameterFile><Parameter name=\"cdf-file\" currentValue=\"a.cdf\"/>" +
                "<Parameter name=\"cdf-file\" analysis=\"copynumber\" currentValue=\"b.cdf\"/></ParameterFile>");

            Assert.True(m_Contents.InitializeParameterContents());
            Assert.Equal(2, m_Contents.ParamList.Count);
            Assert.Equal("a.cdf", Value(string.Empty, "cdf-file"));
            Assert.Equal("b.cdf", Value("copynumber", "cdf-file"));
        }

        [Fact]
        public void InitializeParameterContents_ReportsMissingMalformedAndDuplicateFiles()
        {
            string missing = Path.Combine(m_Folder, "missing.parameters");
            StepParams.AnalysisConfigurationFile = missing;
            Assert.False(m_Contents.InitializeParameterContents());
            Assert.Equal("Missing file: " + missing, StepParams.ErrorMsg);

            m_Contents = NewContents();
            // Truncated XML; the failure is expected to be logged under OpenParamFile.
            StepParams.AnalysisConfigurationFile = WriteFile("bad.parameters", "<ParameterFile><Parameter");
            Assert.False(m_Contents.InitializeParameterContents());
            Assert.NotNull(StepParams.ErrorMsg);
            Assert.Contains("OpenParamFile", File.ReadAllText(m_LogFile));

            m_Contents = NewContents();
            // A missing analysis attribute and analysis="" both map to the empty analysis, so
            // these two entries collide on the key printed as [, p].
            StepParams.AnalysisConfigurationFile = WriteFile("dup.parameters",
                "<ParameterFile><Parameter name=\"p\" currentValue=\"1\"/><Parameter name=\"p\" analysis=\"\" currentValue=\"2\"/></ParameterFile>");
            Assert.False(m_Contents.InitializeParameterContents());
            Assert.Equal("Parameter list has duplicate parameters: [, p]", StepParams.ErrorMsg);
            Assert.Contains("AddParametersToList: Parameter list has duplicate parameters: [, p]", File.ReadAllText(m_LogFile));
        }

        [Fact]
        public void InitMappingList_LoadsNamesApartFromParametersAndAcceptsNoFile()
        {
            // The name-mapping file uses the parameter-file format but fills ParamNameMapList and
            // leaves ParamList empty; an empty file name still returns true and adds nothing.
            Assert.True(m_Contents.InitMappingList(WriteFile("a.paramname",
                "<ParameterFile><Parameter name=\"cels\" currentValue=\"cel-files\"/></ParameterFile>")));
            Assert.True(m_Contents.InitMappingList(string.Empty));

            Assert.Equal("cel-files", m_Contents.ParamNameMapList[Key(string.Empty, "cels")].currentValue);
            Assert.Single(m_Contents.ParamNameMapList);
            Assert.Empty(m_Contents.ParamList);
        }

        [Fact]
        public void AddApplicationParametersToList_KeepsExistingKeysAndLeavesOutTheCompanyUnlessAsked()
        {
            // Seeded under the copynumber analysis; the spec with the same name then updates this
            // entry in place instead of adding one under the empty analysis.
            m_Contents.UpdateParameterList(Key("copynumber", "product-name"), "old");
            Dictionary<string, string> specs = new Dictionary<string, string> { { "product-name", "Suite" }, { "program-company", "Lab" } };

            m_Contents.AddApplicationParametersToList(specs, false);
            Assert.Single(m_Contents.ParamList);
            Assert.Equal("Suite", Value("copynumber", "product-name"));
            Assert.Equal("copynumber", m_Contents.ParamList[Key("copynumber", "product-name")].analysis);

            // With the flag set, program-company is added as well, giving two entries.
            m_Contents.AddApplicationParametersToList(specs, true);
            Assert.Equal(2, m_Contents.ParamList.Count);
            Assert.Contains(m_Contents.ParamList.Values, p => p.name == "program-company" && p.currentValue == "Lab");
        }

        [Fact]
        public void AddApplicationParametersToList_NewNameIsFoundByTheOtherMethods()
        {
            // A spec named report-file lands on the same key as ParameterMapping.ReportFile, so
            // the later update overwrites it instead of adding a second entry.
            m_Contents.AddApplicationParametersToList(new Dictionary<string, string> { { "report-file", "qc.txt" } }, false);

            m_Contents.SetOutputPathForReportsFile();
            Assert.Equal(Path.Combine(m_OutputFolder, "qc.txt"), Value(string.Empty, "report-file"));
            m_Contents.UpdateParameterList(ParameterMapping.ReportFile, "other.txt");
            Assert.Single(m_Contents.ParamList);
        }

        [Fact]
        public void AddSourceFiles_ReplacesThePlaceholderWithNumberedEntries()
        {
            m_Contents.UpdateParameterList(ParameterMapping.CELFile, "placeholder");
            // A category is set on the placeholder to check that it is copied to each numbered
            // entry.
            m_Contents.ParamList[Key(string.Empty, "cels")].category = "input";

            // The placeholder is removed and replaced by cels0 and cels1, numbered by list
            // position from zero.
            m_Contents.AddSourceFiles(new List<string> { "a.CEL", "b.CEL" }, ParameterMapping.CELFile);

            Assert.False(m_Contents.ParamList.ContainsKey(Key(string.Empty, "cels")));
            Assert.Equal("a.CEL", Value(string.Empty, "cels0"));
            Assert.Equal("b.CEL", Value(string.Empty, "cels1"));
            Assert.Equal("input", m_Contents.ParamList[Key(string.Empty, "cels1")].category);
        }

        [Fact]
        public void AddResultsFiles_AddsNumberedEntriesForEachOverload()
        {
            List<string> files = new List<string> { "a", "b" };

            m_Contents.AddResultsFiles(files, "chps");
            // The three overloads each add two entries, six in all. The folder-and-extension forms
            // join the folder with name plus extension, so "/res" and "b" with ".cnchp" give
            // /res/b.cnchp. The key overload keeps its analysis name and leaves the category
            // empty.
            m_Contents.AddResultsFiles(files, "cnchps", "/res", ".cnchp");
            m_Contents.AddResultsFiles(files, Key("copynumber", "cychps"), "/res", ".cychp");

            Assert.Equal(6, m_Contents.ParamList.Count);
            Assert.Equal("b", Value(string.Empty, "chps1"));
            Assert.Equal(Path.Combine("/res", "b.cnchp"), Value(string.Empty, "cnchps1"));
            Assert.Equal(Path.Combine("/res", "a.cychp"), Value("copynumber", "cychps0"));
            Assert.Equal(string.Empty, m_Contents.ParamList[Key("copynumber", "cychps0")].category);
        }

        [Fact]
        public void GetResultFileNames_PlacesSuffixedNamesInTheOutputFolder()
        {
            m_Contents.UpdateParameterList(ParameterMapping.ResultsFile, "placeholder");

            // Each result is the source file name without its extension, followed by the suffix
            // and extension, placed in the output folder: /in/a.CEL with mingc and cnchp gives
            // out/a.mingc.cnchp. The first result fills the existing results-file entry. Later
            // ones are numbered from results-file0 and carry their source path as description.
            List<string> results = m_Contents.GetResultFileNames(new List<string> { "/in/a.CEL", "/in/b.CEL" }, "mingc", "cnchp");

            string first = Path.Combine(m_OutputFolder, "a.mingc.cnchp");
            string second = Path.Combine(m_OutputFolder, "b.mingc.cnchp");
            Assert.Equal(new List<string> { first, second }, results);
            Assert.Equal(first, Value(string.Empty, "results-file"));
            Assert.Equal(second, Value(string.Empty, "results-file0"));
            Assert.Equal("/in/b.CEL", m_Contents.ParamList[Key(string.Empty, "results-file0")].description);
            // A null first argument still yields the extension with a leading dot.
            Assert.Equal(".cnchp", m_Contents.FormatResultsFileExtension(null, "cnchp"));
        }

        [Fact]
        public void UpdateParameterList_AddsThenUpdates()
        {
            m_Contents.UpdateParameterList(ParameterMapping.ExecGuid, "1");
            // The second call on the same key replaces the value, leaving one entry.
            m_Contents.UpdateParameterList(ParameterMapping.ExecGuid, "2");

            Assert.Single(m_Contents.ParamList);
            Assert.Equal("2", Value(string.Empty, "exec-guid"));
        }

        [Fact]
        public void GetLogFileName_PrefixesTheAlgorithmWhenGiven()
        {
            Assert.Equal(Path.Combine("/out", "prod.apt.log"), m_Contents.GetLogFileName("/out", "prod"));
            // The optional algorithm name comes first, giving alg.prod.apt.log.
            Assert.Equal(Path.Combine("/out", "alg.prod.apt.log"), m_Contents.GetLogFileName("/out", "prod", "alg"));
        }

        [Fact]
        public void SetOutputAndTempFolder_CreatesBothOrReportsAFolderThatCannotBeCreated()
        {
            string tempFolder = Path.Combine(m_Folder, "tmp");
            Assert.True(m_Contents.SetOutputAndTempFolder(m_OutputFolder, ref tempFolder));
            Assert.True(Directory.Exists(m_OutputFolder) && Directory.Exists(tempFolder));
            Assert.Equal(m_OutputFolder, Value(string.Empty, "outputFolder"));
            Assert.Equal(tempFolder, Value(string.Empty, "temp-dir"));

            m_Contents = NewContents();
            // A directory cannot be created below an existing file, which forces the failure path.
            string underAFile = Path.Combine(WriteFile("file", "x"), "out");
            Assert.False(m_Contents.SetOutputAndTempFolder(underAFile, ref tempFolder));
            Assert.Equal("Cannot create output folder", StepParams.ErrorMsg);
            Assert.Contains("OutputFolderIsValid", File.ReadAllText(m_LogFile));
        }

        [Fact]
        public void SetOutputAndTempFolder_FromOutputSetsTheTempFolderEntry()
        {
            // With this flag set, the temp folder is taken from the output folder and written back
            // through the ref argument, even when it was null.
            StepParams.CreateAPTTempFolderFromOutput = true;
            string tempFolder = null;

            Assert.True(m_Contents.SetOutputAndTempFolder(m_OutputFolder, ref tempFolder));
            Assert.Equal(m_OutputFolder, tempFolder);
            Assert.Equal(m_OutputFolder, Value(string.Empty, "temp-dir"));
        }

        [Fact]
        public void SetOutputPathForReportsFile_MovesTheReportIntoTheOutputFolderOnce()
        {
            m_Contents.UpdateParameterList(ParameterMapping.ReportFile, "qc.txt");

            m_Contents.SetOutputPathForReportsFile();
            // The second call must not join the output folder onto the name a second time.
            m_Contents.SetOutputPathForReportsFile();

            Assert.Equal(Path.Combine(m_OutputFolder, "qc.txt"), Value(string.Empty, "report-file"));
        }
    }
}
