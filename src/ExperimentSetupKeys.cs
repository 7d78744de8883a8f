/*
 * Keeps the string keys used for experiment setup settings in one place, grouped as general setup
 * page options, per-nucleic-acid-type baseline settings, analysis settings, protein settings and
 * microarray settings. Because these are const fields, their values are copied into calling code
 * at compile time, so a changed value only reaches other assemblies once they are rebuilt.
 */
namespace Pegasus.Client.Core.Infrastructure
{
    public static class ExperimentSetupKeys
    {
        #region Setup Page Settings

        public const string AutoNaming = "AutoNaming";
        public const string AutoMeasure = "AutoMeasure";
        public const string AutoBlank = "AutoBlank";
        public const string CuvetteExists = "CuvetteExists";
        public const string UseCuvette = "UseCuvette";
        public const string PathLengthChoice = "PathLengthChoice";
        public const string StirSpeed = "StirSpeed";

        #region Nucleic Acid settings

        /// <summary>
        /// One unit key is shared by every nucleic acid type, unlike the baseline keys below.
        /// </summary>
        public const string NucleicAcidUnit = "NucleicAcidUnit";

        // dsDNA
        public const string BaselineCorrectionDna = "BaselineCorrectionDna";
        /// <summary>
        /// Each nucleic acid type has its own pair of keys: the baseline correction key on the line
        /// above and this wavelength key.
        /// </summary>
        public const string BaselineWavelengthDna = "BaselineWavelengthDna";

        // ssDNA
        public const string BaselineCorrectionSsDna = "BaselineCorrectionSsDna";
        public const string BaselineWavelengthSsDna = "BaselineWavelengthSsDna";

        // RNA
        public const string BaselineCorrectionRna = "BaselineCorrectionRna";
        public const string BaselineWavelengthRna = "BaselineWavelengthRna";

        // Oligo-RNA
        public const string BaselineCorrectionOligoRna = "BaselineCorrectionOligoRna";
        public const string BaselineWavelengthOligoRna = "BaselineWavelengthOligoRna";

        // Oligo-DNA
        public const string BaselineCorrectionOligoDna = "BaselineCorrectionOligoDna";
        public const string BaselineWavelengthOligoDna = "BaselineWavelengthOligoDna";

        // Custom
        public const string BaselineCorrectionCustomFactor = "BaselineCorrectionCustomFactor";
        public const string BaselineWavelengthCustomFactor = "BaselineWavelengthCustomFactor";

        #endregion Nucleic Acid settings

        /// <summary>
        /// These analysis keys sit outside the nucleic acid and protein groups, while microarray
        /// has its own pair below.
        /// </summary>
        public const string AnalysisCorrection = "AnalysisCorrection";
        public const string AnalysisWavelength = "AnalysisWavelength";

        #region Protein settings

        public const string ProteinUnit = "ProteinUnit";
        /// <summary>
        /// The A205 pair below is a separate protein baseline correction and wavelength, apart from
        /// this general pair.
        /// </summary>
        public const string ProteinBaselineCorrection = "ProteinBaselineCorrection";
        public const string ProteinBaselineWavelength = "ProteinBaselineWavelength";
        public const string ProteinA205BaselineCorrection = "ProteinA205BaselineCorrection";
        public const string ProteinA205BaselineWavelength = "ProteinA205BaselineWavelength";

        #endregion Protein settings

        /// <summary>
        /// Code refers to this key by the field name MicroArraAnalysisCorrection, but the stored
        /// string is MicroArrayAnalysisCorrection.
        /// </summary>
        public const string MicroArraAnalysisCorrection = "MicroArrayAnalysisCorrection";
        public const string MicroArrayAnalysisWavelength = "MicroArrayAnalysisWavelength";

        #endregion
    }
}
