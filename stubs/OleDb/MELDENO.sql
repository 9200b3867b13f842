-- Stand-in source database of the MELDENO synchronization: one table per Select of
-- MELDENOSynchronizationViewModel, with exactly the columns it names. No keys or constraints:
-- the source may repeat a Key (an Id, a device name, a department) and the sync must cope.

CREATE TABLE AD_Servers (
    Id INTEGER,
    Hostname NVARCHAR(255),
    FQDN NVARCHAR(255),
    IP NVARCHAR(255),
    State BIT,
    Modul NVARCHAR(255),
    OS NVARCHAR(255),
    OSVersion NVARCHAR(255),
    OU NVARCHAR(255),
    Description NVARCHAR(255),
    LastLogin DATETIME,
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE APM_NEW (
    Id INTEGER,
    Nazev NVARCHAR(255),
    SLA NVARCHAR(255),
    CetnostZasahu NVARCHAR(255),
    MiraDopadu NVARCHAR(255),
    Modul NVARCHAR(255),
    SubModul NVARCHAR(255),
    Popis NVARCHAR(255),
    SpravceICT NVARCHAR(255),
    KU NVARCHAR(255),
    Domena NVARCHAR(255),
    KategorieSystemu NVARCHAR(255),
    dokumentace NVARCHAR(255),
    firma NVARCHAR(255),
    email NVARCHAR(255),
    telefon NVARCHAR(255),
    osoba NVARCHAR(255),
    helpdesk_odkaz NVARCHAR(255),
    ObchodniSmlouva NVARCHAR(255),
    InterniPoznamka NVARCHAR(255),
    ExterniPoznamka NVARCHAR(255),
    Poznamka NVARCHAR(255)
);

CREATE TABLE CMDB_Base (
    Id INTEGER,
    DeviceName NVARCHAR(255),
    DevicePowerState NVARCHAR(255),
    OSName NVARCHAR(255),
    DeviceModel NVARCHAR(255),
    DeviceServiceTag NVARCHAR(255),
    DeviceAssetTag NVARCHAR(255),
    Datacenter NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE CMDB_CPU (
    Id INTEGER,
    HostName NVARCHAR(255),
    DeviceName NVARCHAR(255),
    DeviceServiceTag NVARCHAR(255),
    ProcessorModelName NVARCHAR(255),
    ProcessorNymberCores INTEGER,
    ProcessorSlotNumber NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE CMDB_DataCenter (
    Id INTEGER,
    HostName NVARCHAR(255),
    DeviceName NVARCHAR(255),
    DeviceModel NVARCHAR(255),
    DeviceServiceTag NVARCHAR(255),
    Datacenter NVARCHAR(255),
    Room NVARCHAR(255),
    Aisle NVARCHAR(255),
    Rack NVARCHAR(255),
    RackSlot INTEGER,
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE CMDB_Disk (
    Id INTEGER,
    HostName NVARCHAR(255),
    DeviceName NVARCHAR(255),
    DeviceServiceTag NVARCHAR(255),
    DiskMediaType NVARCHAR(255),
    DiskFormFactor NVARCHAR(255),
    DiskCapacity NVARCHAR(255),
    DiskModel NVARCHAR(255),
    DiskPredictiveFailureState NVARCHAR(255),
    DiskFQDD NVARCHAR(255),
    VirtualDiskName NVARCHAR(255),
    VirtualDiskSize NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE CMDB_RAM (
    Id INTEGER,
    HostName NVARCHAR(255),
    DeviceName NVARCHAR(255),
    DeviceServiceTag NVARCHAR(255),
    MemorySize INTEGER,
    MemoryType NVARCHAR(255),
    MemorySpeed INTEGER,
    MemoryRank NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE CMDB_Warranty (
    Id INTEGER,
    HostName NVARCHAR(255),
    DeviceName NVARCHAR(255),
    DeviceServiceTag NVARCHAR(255),
    WarrantyEndDate DATETIME,
    WarrantyDaysRemaining INTEGER,
    WarrantyServiceLevelDescription NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE ESX (
    Id INTEGER,
    Vcentrum NVARCHAR(255),
    Host NVARCHAR(255),
    State NVARCHAR(255),
    Vendor NVARCHAR(255),
    Model NVARCHAR(255),
    SerialNumber NVARCHAR(255),
    Version NVARCHAR(255),
    TotalCPU INTEGER,
    TotalRAM INTEGER,
    TotalDatastore INTEGER,
    VMName NVARCHAR(255),
    HostName NVARCHAR(255),
    FQDN NVARCHAR(255),
    IP NVARCHAR(255),
    OS NVARCHAR(255),
    vCPU INTEGER,
    vRAM INTEGER,
    TotalHDD INTEGER,
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE Nexpose (
    ict_celek NVARCHAR(255),
    jmeno_zarizeni NVARCHAR(255),
    ip_adresa NVARCHAR(255),
    os NVARCHAR(255),
    odpovedny_administrator NVARCHAR(255),
    stupen_kriticnost NVARCHAR(255),
    posledni_discovery DATETIME,
    posledni_scan DATETIME,
    pocet_zranitelnosti INTEGER,
    rizikove_skore INTEGER,
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE OS_Stats (
    OS NVARCHAR(255),
    ID INTEGER,
    Obdobi DATETIME,
    Domena NVARCHAR(255),
    Vyskyt INTEGER,
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255),
    Spravce NVARCHAR(255)
);

CREATE TABLE SAP_Employee (
    logonname NVARCHAR(255),
    employeeID INTEGER,
    x1 NVARCHAR(255),
    x2 NVARCHAR(255),
    title NVARCHAR(255),
    extensionAttribute3 NVARCHAR(255),
    extensionAttribute4 NVARCHAR(255),
    extensionAttribute1 NVARCHAR(255),
    extensionAttribute2 NVARCHAR(255),
    x3 INTEGER,
    employeeType NVARCHAR(255),
    x4 INTEGER,
    extensionAttribute5 NVARCHAR(255),
    employeeNumber FLOAT,
    description NVARCHAR(255),
    department INTEGER,
    extensionAttribute6 NVARCHAR(255),
    telephoneNumber FLOAT,
    ipPhone INTEGER,
    facsimileTelephoneNumber FLOAT,
    mobile FLOAT,
    x5 NVARCHAR(255),
    streetAddress NVARCHAR(255),
    physicalDeliveryOfficeName NVARCHAR(255),
    postalCode INTEGER,
    l NVARCHAR(255),
    extensionAttribute8 INTEGER,
    thumbnailPhoto NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255)
);

CREATE TABLE SAP_ORG (
    Dep NVARCHAR(255),
    Des NVARCHAR(255),
    DateFrom DATETIME,
    DateTo DATETIME,
    Poznamka NVARCHAR(255)
);
