namespace BelneNor.Models
{
    /// <summary>
    /// This enum identifies the list of controls that are GUI items in the Batch Purge Tool
    /// </summary>
    public enum enumBatchDialogTags
    {
        btnSelectFiles,
        btnSelectFolder,
        btnPurge,
        btnCancel,
        btnClose,
        btnSelectAll,
        btnClearAll,
        btnSuccessColor,
        btnFailedColor,
        btnResetColor,
        btnStngFile,
        btnSaveFolder,
        btnSearchFolder,
        btnShowPurgeInfo,
        btnRemoveAll,
        btnAddXrefs,
        btnBackupFolder,
        cmbVersion,
        txtbxSearchPath,
        txtbxSuffix,
        lblAddXrefs,
        lblStngFile,
        lblSuffix,
        lblVersion,
        lblWarning,
        grpSavePurge,
        grpPurgeItems,
        grpGenOptions,
        grpXrefOptions,
        grpPrgrsRslts,
        grpScanDGNMsg,
        chkDisableBackup,
        chkIndexCtl
    }

    /// <summary>
    /// This enum identifies the list of controls that are GUI items for the Extra Tools page
    /// </summary>
    public enum enumAddtnlTools
    {
        chkApplyExtraTools,
        chkZoomExtent,
        chkChangeSpace,
        chkChangeUnits,
        chkChangeSysVar,
        chkLayer,
        chkDeleteFiles
    }

    /// <summary>
    /// This enum identifies the list of information that are displayed in the various controls that are GUI items
    /// </summary>
    public enum enumBatchInfoTexts
    {
        Info1,
        Info2,
        Info3,
        Info4,
        Info5,
        Info6,
        Info7,
        Info8,
        Info9,
        Info10,
        Info11,
        Info12,
        Info13,
        Info14,
        Info15,
        Info16,
        Info17,
        Info18,
        Info19,
        Info20,
        Info21,
        Info22,
        Info23,
        Info24,
        Info25,
        Info26,
        Info27,
        Info28,
        Info29,
        Info30,
        Info31,
        Info32,
        Info33,
        Info34,
        Info35,
        Info36,
        Info37,
        Info38,
        Info39,
        Info40,
        Info41,
        Info42,
        Info43,
        Info44,
        Info45,
        Info46,
        Info47,
        Info48,
        Info49,
        Info50,
        Info51,
        Info52,
        Info53,
        Info54,
        Info55,
        Info56,
        Info57,
        Info58,
        Info59,
        Info60,
        Info61,
        Info62,
        Info63,
        Info64,
        Info65,
        Info66,
        Info67,
        Info68,
        Info69,
        Info70,
        Info71,
        Info72,
        Info73,
        Info74,
        Info75,
        Info76
    }

    /// <summary>
    /// This enum identifies the list of Purge General Tags that identifies whether they are to be export in the purge settings XML file
    /// </summary>
    public enum enumBatchPurgeGeneralTags
    {
        ChangeModDate,
        IncludeSubdir,
        ClearSelection,
        ExportOnlySelected,
        SkipFilesPurged,
        CreateListofXrefs,
        AuditDatabase
    }

    /// <summary>
    /// This enum identifies the file types that are deleted when the check boxes are selected in the Extra Tools page
    /// </summary>
    public enum enumDeleteFiles
    {
        chkFileBak,
        chkFileAdt,
        chkFileDwl,
        chkFilePlot,
        chkFileErr
    }
}
