namespace Renlaza.GALVARA.Common.Enumerators
{
    /// <summary>
    /// The table id of each section of the main page (the one it passes to the section's Filter
    /// and UpdateConf). Files use the category's id.
    /// </summary>
    public enum ReportName
    {
        System = 1,
        OS = 4,
        Bios = 5,
        Processor = 6,
        PhysicalDisks = 7,
        SharedResource = 8,
        UnitMapping = 9,
        RunCommands = 10,
        NetworkPrinters = 11,
        SetupInformation = 12,
        Video = 13,
        Services = 14,
        Monitor = 15,
        Network = 16,
        Keyboard = 17,
        RegisteredSoftware = 18,
        Memory = 19,
        Hardware = 22,
        Software = 23,
        ChangeList = 24,
        DataAdditional = 25,
        LocalUsers = 43
    }

    /// <summary>
    /// The type of a value of the front-end configuration.
    /// </summary>
    public enum TypeValueEnum
    {
        Integer = 1
    }
}
