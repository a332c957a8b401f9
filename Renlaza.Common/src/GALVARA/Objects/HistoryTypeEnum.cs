namespace Renlaza.GALVARA.Common.Objects
{
    /// <summary>
    /// Audited actions (event log action ids): entering a section of the main page, and opening
    /// the survey wizard. A section has the same id as its permission.
    /// </summary>
    public enum HistoryTypeEnum
    {
        SystemSection = FunctionalityEnum.SystemSection,
        OsSection = FunctionalityEnum.OsSection,
        BiosSection = FunctionalityEnum.BiosSection,
        MemorySection = FunctionalityEnum.MemorySection,
        ProcessorSection = FunctionalityEnum.ProcessorSection,
        DiskSection = FunctionalityEnum.DiskSection,
        SharedResourcesSection = FunctionalityEnum.SharedResourcesSection,
        SectionMaps = FunctionalityEnum.SectionMaps,
        SectionStartup = FunctionalityEnum.SectionStartup,
        PrintersSection = FunctionalityEnum.PrintersSection,
        SoftwareSerialSection = FunctionalityEnum.SoftwareSerialSection,
        FilesSection = FunctionalityEnum.FilesSection,
        SetupInformationSection = FunctionalityEnum.SetupInformationSection,
        VideoSection = FunctionalityEnum.VideoSection,
        ServicesSection = FunctionalityEnum.ServicesSection,
        SectionMonitor = FunctionalityEnum.SectionMonitor,
        NetworkSection = FunctionalityEnum.NetworkSection,
        SectionKeyboard = FunctionalityEnum.SectionKeyboard,
        SectionAlarm = FunctionalityEnum.SectionAlarm,
        AdditionalInformation = FunctionalityEnum.AdditionalInformation,
        SearchStations = 181,
        OpenMobileSurvey = 235
    }

    /// <summary>
    /// Permissions (action ids) that the main page checks.
    /// </summary>
    public enum FunctionalityEnum
    {
        SystemSection = 151,
        OsSection = 152,
        BiosSection = 153,
        MemorySection = 154,
        ProcessorSection = 155,
        DiskSection = 156,
        SharedResourcesSection = 157,
        SectionMaps = 158,
        SectionStartup = 159,
        PrintersSection = 160,
        SoftwareSerialSection = 161,
        FilesSection = 162,
        SetupInformationSection = 163,
        VideoSection = 164,
        ServicesSection = 165,
        SectionMonitor = 166,
        NetworkSection = 167,
        SectionKeyboard = 168,
        SectionHardware = 169,
        SectionSoftware = 170,
        SectionAlarm = 171,
        AdditionalInformation = 172,
        SectionLocalUsers = 173,
        SectionLocalUser = 173,
        SectionLocalGroups = 174,
        SectionLocalService = 175,
        SectionNetworkService = 176,
        ManagementRemote = 177,
        ChangePassword = 178,
        NewInformation = 179,
        Users = 180
    }
}
