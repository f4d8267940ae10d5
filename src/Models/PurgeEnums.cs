/*
 * Integer-backed enums naming purge option settings, each drawing's result and save choice,
 * drawing detail fields, purge categories, tabs and progress display modes. Members number from
 * zero in declaration order, so inserting or reordering one shifts every later value.
 */
namespace BelneNor.Models
{
    public enum enumDwgPurgeOptions : int
    {
        /// <summary>
        /// Runs 0 to 10, so rdXrefAlwaysPurge is 0 and rdDGNFoundCommandLine is 10.
        /// </summary>
        rdXrefAlwaysPurge,
        rdXrefPromptPurge,
        rdXrefNeverPurge,

        chkShowProgressInWindow,
        chkShowProgressInStatus,
        chkShowTextWindow,
        chkShowDwgPurgeRsltsSlctd,

        chkScanforDGNonStart,
        rdDGNFoundStatusBar,
        rdDGNFoundInfoCenter,
        rdDGNFoundCommandLine,
    }

    public enum enumDrawingResult : int
    {
        /// <summary>
        /// NotPurged is 0, so it is the default value of any enumDrawingResult that was never
        /// assigned.
        /// </summary>
        NotPurged,
        Purged,
        Failed,
    }

    public enum enumDrawingSaveOptions : int
    {
        ReplaceDwg,
        SavetoDiffFolder,
        DontSave,
    }

    public enum enumMainTags : int
    {
        DwgName,
        DwgStatus,
        DwgVersion,
        DwgPath,
        DwgTime,
        DwgOldSize,
        DwgNewSize,
        DwgXrefs,
    }

    public enum enumPurgeTags : int
    {
        /// <summary>
        /// Twenty-one members numbered 0 to 20, from PurgeDGNData at 0 to PurgeDGNUnderLays at 20.
        /// </summary>
        PurgeDGNData,
        PurgeDGNComplexData,

        PurgeBlocks,
        PurgeRegApps,
        PurgeAnnoScales,
        PurgeLayers,
        PurgeLinetypes,
        PurgeDimensions,
        PurgeMaterials,
        PurgeMlineStyles,
        PurgeTextStyles,
        PurgeVisualStyles,
        PurgeMleaderStyles,
        PurgeTabelStyles,
        PurgePlotStyles,

        PurgeGroups,
        PurgeShapes,
        PurgeRasterImages,

        PurgeDWFUnderLays,
        PurgePDFUnderLays,
        PurgeDGNUnderLays
    }

    public enum enumTabNames : int
    {
        tabPurge,
        tabBatchStngs,
        tabDwgStngs,
        tabXrefs,
        tabExtraTools,
        tabAbout
    }

    public enum enumTypeofProgressbar : int
    {
        /// <summary>
        /// Statusline is 0 and therefore the default value.
        /// </summary>
        Statusline,
        NewWindow,
        Nothing
    }
}
