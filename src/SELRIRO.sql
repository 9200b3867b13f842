-- Schema SELRIRO on the SQLite database stand-in: one table per mapped entity set (the views
-- vProduct and vAddressBook as plain tables) and the two catalog tables of logins and rights.

CREATE TABLE [TAsset] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [AssetTypeId] int,
    [Status] int,
    [Flags] int,
    [NativeAssetId] int,
    [ASSET_ROOT_ID] int,
    [ASSET_LABEL] nvarchar
);

CREATE TABLE [TAssetInventory] (
    [Id] INTEGER PRIMARY KEY,
    [Flags] int NOT NULL,
    [CreateDate] datetime,
    [UserId] int
);

CREATE TABLE [TAssetInventoryItem] (
    [AssetProcessId] INTEGER PRIMARY KEY,
    [InventoryId] int,
    [AssetId] int,
    [Status] int,
    [Date] datetime,
    [Note] nvarchar,
    [UserId] int
);

CREATE TABLE [TAssetLink] (
    [Id] INTEGER PRIMARY KEY,
    [Asset1Id] int,
    [Asset2Id] int
);

CREATE TABLE [TAssetProcess] (
    [Id] INTEGER PRIMARY KEY,
    [ProcessTypeId] int,
    [Date] datetime,
    [AssetId] int,
    [UserId] int
);

CREATE TABLE [TAssetProcessType] (
    [Id] INTEGER PRIMARY KEY,
    [NativeId] int
);

CREATE TABLE [TAssetShare] (
    [Id] INTEGER PRIMARY KEY,
    [AssetId] int,
    [UserId] int
);

CREATE TABLE [TAssetType] (
    [Id] INTEGER PRIMARY KEY,
    [IconId] int
);

CREATE TABLE [TAttachment] (
    [Id] INTEGER PRIMARY KEY,
    [EntityTypeFlag] int NOT NULL,
    [EntityId] int NOT NULL,
    [Filename] nvarchar,
    [FileSize] int NOT NULL,
    [ContentType] nvarchar,
    [Data] blob,
    [TFaq_Id] int,
    [TDownload_Id] int,
    [TJob_Id] int,
    [TTicket_Id] int,
    [TEmail_Id] int,
    [TUser_Id] int,
    [TUser_Id1] int
);

CREATE TABLE [TAttribute] (
    [Id] INTEGER PRIMARY KEY,
    [AssetId] int,
    [AttributeTypeId] int,
    [Date] datetime,
    [Number] int,
    [String] nvarchar,
    [Float] float,
    [RealAssetId] int,
    [RealProcessId] int
);

CREATE TABLE [TAttributeFile] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Data] blob,
    [Date] datetime,
    [AttributeId] int
);

CREATE TABLE [TAttributeShare] (
    [Id] INTEGER PRIMARY KEY,
    [AttributeTypeId] int,
    [AssetTypeId] int,
    [ProcessTypeId] int,
    [LabelOrder] int
);

CREATE TABLE [TAttributeType] (
    [Id] INTEGER PRIMARY KEY,
    [NativeId] int,
    [ValueType] int,
    [IconId] int
);

CREATE TABLE [TBarcodeSettings] (
    [Id] INTEGER PRIMARY KEY,
    [Number] int
);

CREATE TABLE [TCI] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Guid] nvarchar,
    [TypeId] int,
    [Flags] int,
    [ComputerId] int,
    [AssetId] int,
    [ProductId] int,
    [UserId] int,
    [AddressBookId] int,
    [ContractId] int,
    [Where] nvarchar,
    [GroupId] int
);

CREATE TABLE [TCIAttribute] (
    [Id] INTEGER PRIMARY KEY,
    [CIId] int,
    [AttributeTypeId] int,
    [AttributeTypeShareId] int,
    [String] nvarchar,
    [Number] int,
    [Float] float,
    [Date] datetime
);

CREATE TABLE [TCIAttributeType] (
    [Id] INTEGER PRIMARY KEY,
    [ValueType] int,
    [DefaultValue] nvarchar,
    [IconId] int
);

CREATE TABLE [TCIAttributeTypeShare] (
    [Id] INTEGER PRIMARY KEY,
    [CITypeId] int,
    [AttributeTypeId] int,
    [DefaultValue] nvarchar,
    [SyncType] int,
    [SyncColumn] nvarchar,
    [SyncAttributeTypeId] int
);

CREATE TABLE [TCIRelation] (
    [Id] INTEGER PRIMARY KEY,
    [RelationTypeId] int NOT NULL,
    [CI1Id] int,
    [CI2Id] int
);

CREATE TABLE [TCIRelationType] (
    [Id] INTEGER PRIMARY KEY,
    [IconId] int,
    [Name1] nvarchar,
    [Name2] nvarchar,
    [Flags] int
);

CREATE TABLE [TCIRelationTypeShare] (
    [Id] INTEGER PRIMARY KEY,
    [RelationTypeId] int,
    [CITypeId1] int,
    [CITypeId2] int
);

CREATE TABLE [TCISynchronisation] (
    [Id] INTEGER PRIMARY KEY,
    [SourceType] int NOT NULL,
    [CiTypeId] int,
    [UserCiTypeId] int,
    [DomainId] int,
    [GroupId] int,
    [AssetId] int
);

CREATE TABLE [TCIType] (
    [Id] INTEGER PRIMARY KEY,
    [Flags] int,
    [IconId] int
);

CREATE TABLE [TCIUser] (
    [Id] INTEGER PRIMARY KEY,
    [UserUID] smallint,
    [NTUsername] nvarchar,
    [UserId] int
);

CREATE TABLE [TComment] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [EntityTypeFlag] int,
    [EntityId] int,
    [Date] datetime NOT NULL,
    [Text] nvarchar,
    [UserId] int,
    [TypeId] int,
    [CategoryId] int,
    [Flags] int,
    [COMMENT_TICKET_ID] int,
    [COMMENT_JOB_ID] int,
    [COMMENT_CUSTOMER_ID] int,
    [COMMENT_EMAIL_ID] int,
    [COMMENT_FAQ_ID] int,
    [COMMENT_TEAM_ID] int,
    [COMMENT_DEPARTMENT_ID] int
);

CREATE TABLE [TComputer] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [DomainId] int,
    [Number] nvarchar,
    [IP] nvarchar,
    [Item1] nvarchar,
    [Item2] nvarchar,
    [Status] int,
    [Auditing] int,
    [UId] nvarchar,
    [UIdType] int,
    [Date] datetime,
    [Model] nvarchar,
    [ProductNumber] nvarchar,
    [Note] nvarchar,
    [ScanningType] int,
    [IpStatic] int,
    [DoNotMove] int,
    [PlatformGroup] int,
    [Processors] int,
    [Type] int,
    [Item3] nvarchar,
    [Item4] nvarchar,
    [AdUId] nvarchar,
    [SmsUId] nvarchar,
    [Price] float,
    [RevisionDate] datetime,
    [RevisionExpDate] datetime,
    [Cores] int,
    [Flags] int,
    [ShipDate] datetime,
    [WarrantyEndDate] datetime,
    [CustomItemId] int,
    [TypeId] int,
    [ContainerCId] int,
    [COMPUTER_ITEM5] nvarchar,
    [COMPUTER_ITEM6] nvarchar,
    [COMPUTER_ITEM7] nvarchar,
    [COMPUTER_ITEM8] nvarchar
);

CREATE TABLE [TComputerShare] (
    [Id] INTEGER PRIMARY KEY,
    [UserId] int,
    [ComputerId] int,
    [Date] datetime,
    [ScnDate] datetime,
    [MonDate] datetime,
    [AdDate] datetime,
    [SmsDate] datetime,
    [Flags] int
);

CREATE TABLE [TComputerType] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Note] nvarchar,
    [IconId] int,
    [Flags] int
);

CREATE TABLE [TConfirm] (
    [Id] INTEGER PRIMARY KEY,
    [ConfirmdefId] int,
    [EntitytypeFlag] int,
    [EntityId] int,
    [Date] datetime,
    [UserId] int,
    [Note] nvarchar,
    [Flags] int NOT NULL
);

CREATE TABLE [TConfirmDef] (
    [Id] INTEGER PRIMARY KEY,
    [Date] datetime,
    [Name] nvarchar,
    [Description] nvarchar,
    [TypeId] int,
    [CategoryId] int,
    [EntityTypeFlag] int,
    [Level] int,
    [UserId] int,
    [TeamId] int,
    [CustomerId] int,
    [DepartmentId] int,
    [Template1Id] int,
    [Template2Id] int,
    [OrgunitId] int,
    [Flags] int NOT NULL,
    [ServiceId] int,
    [StatusId] int,
    [ConfirmStatusId] int,
    [RefuseStatusId] int,
    [RepeatNotification] int,
    [Template3Id] int
);

CREATE TABLE [TConfirmUser] (
    [Id] INTEGER PRIMARY KEY,
    [ConfirmId] int NOT NULL,
    [UserId] int NOT NULL,
    [NotificationDatetime] datetime,
    [Flags] int,
    [Email] nvarchar
);

CREATE TABLE [TContract] (
    [Id] INTEGER PRIMARY KEY,
    [Date] datetime,
    [DateStart] datetime,
    [DateEnd] datetime,
    [Name] nvarchar,
    [Number] nvarchar,
    [SupplierId] int,
    [Price1] float,
    [Price2] float,
    [Cost1] float,
    [Cost2] float,
    [Type] nvarchar,
    [Category] nvarchar,
    [Item1] nvarchar,
    [Item2] nvarchar,
    [Item3] nvarchar,
    [Item4] nvarchar,
    [Note] nvarchar,
    [Status] int,
    [Flags] int,
    [CONTRACT_REAL_ADDRESSBOOK_ID] int,
    [CONTRACT_REAL_USERADDRESSBOOK_ID] int
);

CREATE TABLE [TCustomButton] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [SaveAction] int NOT NULL,
    [TicketFieldId] int,
    [Flags] int NOT NULL
);

CREATE TABLE [TCustomButtonAction] (
    [Id] INTEGER PRIMARY KEY,
    [CustombuttonId] int,
    [DefinitionId] int,
    [Value] nvarchar,
    [ValueId] int
);

CREATE TABLE [TCustomField] (
    [Id] INTEGER PRIMARY KEY,
    [Type] int NOT NULL,
    [Name] nvarchar,
    [Regexp] nvarchar,
    [Default] nvarchar,
    [Flags] int NOT NULL,
    [Tooltip] nvarchar,
    [Note] nvarchar,
    [ConnString] nvarchar,
    [Sql] nvarchar,
    [LdapPath] nvarchar,
    [LdapQuery] nvarchar,
    [LdapTextProp] nvarchar,
    [LdapValueProp] nvarchar,
    [OrgunitId] int,
    [DataColumn] nvarchar,
    [TextColumn] nvarchar,
    [VisibleColumns] nvarchar,
    [ColumnsWidth] nvarchar
);

CREATE TABLE [TCustomItem] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [EntitytypeFlag] int,
    [Date] datetime,
    [Flags] int
);

CREATE TABLE [TCustomReport] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [ChartType] int NOT NULL,
    [Sql] nvarchar,
    [Flags] int,
    [HyperlinkTextColumn] nvarchar,
    [HyperlinkValueColumn] nvarchar
);

CREATE TABLE [TCustomReportFilter] (
    [Id] INTEGER PRIMARY KEY,
    [ReportId] int,
    [FilterType] int,
    [ReplacementString] nvarchar,
    [DataSource] nvarchar,
    [Label] nvarchar,
    [Expression] nvarchar
);

CREATE TABLE [TCustomer] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Email1] nvarchar,
    [Email2] nvarchar,
    [Item1] nvarchar,
    [Item2] nvarchar,
    [TypeId] int,
    [CategoryId] int,
    [PriorityId] int,
    [SlaId] int,
    [Rating] int,
    [OrgunitId] int,
    [Flags] int,
    [BoardId] int,
    [APExpire] datetime,
    [SDExpire] datetime,
    [CMDBExpire] datetime
);

CREATE TABLE [TDepartment] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [Name] nvarchar,
    [Description] nvarchar,
    [Email] nvarchar,
    [Uid] nvarchar,
    [Number] nvarchar,
    [OrgunitId] int,
    [Flags] int
);

CREATE TABLE [TDepartmentMember] (
    [Id] INTEGER PRIMARY KEY,
    [DepartmentId] int,
    [UserId] int,
    [Date] datetime,
    [Flags] int
);

CREATE TABLE [TDomain] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Identifier] nvarchar,
    [ParentId] int,
    [AdsPath] nvarchar,
    [Flags] int,
    [LikeComputer] nvarchar
);

CREATE TABLE [TDownload] (
    [Id] INTEGER PRIMARY KEY,
    [Date] datetime,
    [Name] nvarchar,
    [Description] nvarchar,
    [Link] nvarchar,
    [UserId] int,
    [AdminId] int,
    [TypeId] int,
    [CategoryId] int,
    [OrgunitId] int,
    [Flags] int
);

CREATE TABLE [TDownloadAccess] (
    [Id] INTEGER PRIMARY KEY,
    [DownloadId] int,
    [RoleId] int,
    [Access] int,
    [Flags] int
);

CREATE TABLE [TEmail] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [Date] datetime NOT NULL,
    [Subject] nvarchar,
    [FromName] nvarchar,
    [FromEmail] nvarchar,
    [To] nvarchar,
    [Cc] nvarchar,
    [Body] blob,
    [Crc] nvarchar,
    [CustomerId] int,
    [UserId] int,
    [AdminId] int,
    [TicketId] int,
    [OrgunitId] int,
    [Flags] int NOT NULL
);

CREATE TABLE [TFaq] (
    [Id] INTEGER PRIMARY KEY,
    [Date] datetime,
    [Number] int,
    [Symptoms] nvarchar,
    [ProblemDesc] blob,
    [ResolutionDesc] blob,
    [MoreInformation] nvarchar,
    [KeyWords] nvarchar,
    [TypeId] int,
    [CategoryId] int,
    [StatusId] int,
    [AdminId] int,
    [OrgunitId] int,
    [Flags] int,
    [ServiceId] int,
    [FAQ_PROBLEM] nvarchar,
    [FAQ_RESOLUTION] nvarchar
);

CREATE TABLE [TGroup] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Identifier] nvarchar,
    [ParentId] int,
    [AdsPath] nvarchar,
    [Flags] int
);

CREATE TABLE [THolidayHistory] (
    [Id] INTEGER PRIMARY KEY,
    [UserId] int NOT NULL,
    [DateFrom] datetime,
    [DateUntil] datetime,
    [Flags] int
);

CREATE TABLE [TIcon] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [NativeId] int,
    [File] blob,
    [Flags] int,
    [FileDark] blob
);

CREATE TABLE [TItemCategory] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [EnumOrder] int NOT NULL,
    [OrgunitId] int
);

CREATE TABLE [TItemChannel] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [EnumOrder] int NOT NULL,
    [OrgunitId] int
);

CREATE TABLE [TItemImpact] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [Enumorder] int NOT NULL,
    [OrgunitId] int
);

CREATE TABLE [TItemPriority] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [EnumOrder] int NOT NULL,
    [OrgunitId] int
);

CREATE TABLE [TItemStatus] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [EnumOrder] int NOT NULL,
    [OrgunitId] int,
    [NativeId] int,
    [BackColor] nvarchar,
    [ITEMSTATUS_FLAGS] int NOT NULL
);

CREATE TABLE [TItemType] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [EnumOrder] int NOT NULL,
    [OrgunitId] int,
    [NativeId] int
);

CREATE TABLE [TItemUrgence] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [EntityTypeFlag] int NOT NULL,
    [EnumOrder] int NOT NULL,
    [OrgunitId] int NOT NULL
);

CREATE TABLE [TJob] (
    [Id] INTEGER PRIMARY KEY,
    [Uid] nvarchar,
    [Number] int,
    [ParentId] int,
    [Date] datetime,
    [DateStart] datetime,
    [DateEnd] datetime,
    [DateDue] datetime,
    [DateFinished] datetime,
    [TypeId] int,
    [PriorityId] int,
    [CategoryId] int,
    [StatusId] int,
    [UserId] int,
    [AdminId] int,
    [TeamId] int,
    [CustomerId] int,
    [SubjectId] int,
    [Subject] nvarchar,
    [Name] nvarchar,
    [Body] blob,
    [CostEst] int,
    [Cost] int,
    [OrgunitId] int,
    [Flags] int,
    [PreviousAdminId] int
);

CREATE TABLE [TRating] (
    [Id] INTEGER PRIMARY KEY,
    [EntitytypeFlag] int,
    [EntityId] int,
    [Date] datetime,
    [Uid] nvarchar,
    [UserId] int,
    [Value] int,
    [Note] nvarchar,
    [Flags] int,
    [RATING_TICKET_ID] int,
    [RATING_FAQ_ID] int,
    [RATING_DOWNLOAD_ID] int
);

CREATE TABLE [TResolution] (
    [Id] INTEGER PRIMARY KEY,
    [BodyString] nvarchar,
    [Date] datetime,
    [TickedId] int,
    [AdminId] int,
    [ChannelId] int,
    [FagId] int,
    [UserRatingId] int,
    [Body] blob,
    [Cost] float
);

CREATE TABLE [TResolutionTime] (
    [Id] INTEGER PRIMARY KEY,
    [EntityTypeFlag] int,
    [EntityId] int,
    [Date] datetime,
    [Time] int,
    [Note] nvarchar,
    [UserId] int,
    [TypeId] int,
    [CategoryId] int,
    [Flags] int
);

CREATE TABLE [TRole] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Flags] int NOT NULL
);

CREATE TABLE [TRoleAccess] (
    [Id] INTEGER PRIMARY KEY,
    [RoleId] int,
    [EntityTypeFlag] int,
    [SitemapId] int,
    [OrgunitId] int,
    [Flags] int NOT NULL
);

CREATE TABLE [TRoleRestriction] (
    [Id] INTEGER PRIMARY KEY,
    [RoleId] int NOT NULL,
    [ServiceId] int NOT NULL,
    [Flags] int NOT NULL
);

CREATE TABLE [TRootCause] (
    [Id] INTEGER PRIMARY KEY,
    [EntityTypeFlag] int,
    [EntityId] int,
    [Date] datetime,
    [Note] nvarchar,
    [UserId] int,
    [Flags] int
);

CREATE TABLE [TRule] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [Date] datetime,
    [DateStart] datetime,
    [DateEnd] datetime,
    [Name] nvarchar,
    [Description] nvarchar,
    [SrcActionFlags] int NOT NULL,
    [SrcTableId] int,
    [SrcColumnsUpdated] integer,
    [SrcSql] nvarchar,
    [DestActionFlags] int NOT NULL,
    [DestTableId] int,
    [DestSql] nvarchar,
    [DestUserId] int,
    [DestTeamId] int,
    [DestOrgunitId] int,
    [DestFolderId] int,
    [TemplateId] int,
    [OrgunitId] int,
    [Flags] int,
    [DestWebserviceId] nvarchar,
    [WebserviceId] int,
    [LdapPath] nvarchar,
    [LdapObjectName] nvarchar,
    [LdapObjectScheme] nvarchar,
    [LdapProperties] nvarchar,
    [AdditionalFlags] int NOT NULL,
    [Priority] int,
    [DestEmails] nvarchar,
    [TeamsWebhook] nvarchar,
    [TeamsMessage] nvarchar
);

CREATE TABLE [TSDConfirm] (
    [Id] INTEGER PRIMARY KEY,
    [Company] nvarchar,
    [Division] nvarchar,
    [ServiceId] int,
    [TypeId] int,
    [CategoryId] int,
    [Vacation] smallint,
    [ConfirmuserId] int NOT NULL,
    [AlterUserId] int,
    [Flags] int,
    [Level] int,
    [OrgunitId] int
);

CREATE TABLE [TScheduler] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [DateStart] datetime,
    [DateEnd] datetime,
    [Lastrun] datetime,
    [Interval] int NOT NULL,
    [Flags] int,
    [Priority] int,
    [Description] nvarchar,
    [Day] int,
    [OrgunitId] int
);

CREATE TABLE [TSchedulerAction] (
    [Id] INTEGER PRIMARY KEY,
    [SchedulerId] int NOT NULL,
    [DefinitionId] int,
    [Value] nvarchar,
    [ValueId] int
);

CREATE TABLE [TSchedulerActionDefinition] (
    [Id] INTEGER PRIMARY KEY,
    [Resource] nvarchar,
    [Column] nvarchar,
    [Type] int NOT NULL,
    [Datasource] nvarchar,
    [Flags] int
);

CREATE TABLE [TService] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [Name] nvarchar,
    [FullName] nvarchar,
    [Description] nvarchar,
    [Email] nvarchar,
    [Color] nvarchar,
    [Backcolor] nvarchar,
    [Image] blob,
    [PrimarySlaId] int,
    [CreateDate] datetime NOT NULL,
    [ChangeDate] datetime NOT NULL,
    [ChangeUserId] int,
    [AdminTeamId] int,
    [BackupAdminTeamId] int,
    [OrgunitId] int NOT NULL,
    [Flags] int NOT NULL,
    [TicketTypeId] int,
    [ImpactId] int,
    [PriorityId] int,
    [ChannelId] int,
    [CategoryId] int,
    [Order] int
);

CREATE TABLE [TServiceCITypeRestriction] (
    [Id] INTEGER PRIMARY KEY,
    [CITypeId] int NOT NULL,
    [ServiceId] int NOT NULL,
    [Flags] int NOT NULL
);

CREATE TABLE [TServiceCategory] (
    [Id] INTEGER PRIMARY KEY,
    [ServiceId] int NOT NULL,
    [CategoryId] int NOT NULL,
    [Flags] int,
    [SlaId] int,
    [TeamId] int
);

CREATE TABLE [TServiceSla] (
    [Id] INTEGER PRIMARY KEY,
    [SlaId] int NOT NULL,
    [ServiceId] int NOT NULL,
    [Flags] int
);

CREATE TABLE [TSettings] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Date] datetime,
    [Number] int,
    [String] nvarchar
);

CREATE TABLE [TSiteMap] (
    [Id] INTEGER PRIMARY KEY,
    [ParentId] int,
    [Url] nvarchar,
    [Name] nvarchar,
    [Description] nvarchar,
    [Image] nvarchar,
    [Nativeid] int
);

CREATE TABLE [TSla] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [TypeId] int,
    [CategoryId] int,
    [ResolutionTime] int,
    [WeekHours] nvarchar,
    [DateStart] datetime,
    [DateEnd] datetime,
    [OrgunitId] int,
    [Flags] int,
    [PriorityId] int,
    [ReactionTime] int,
    [AssignToTime] int,
    [ResolutionPauseStatus] nvarchar,
    [SLA_L2_RESOLUTIONTIME] int,
    [SLA_L3_RESOLUTIONTIME] int
);

CREATE TABLE [TStatusMap] (
    [Id] INTEGER PRIMARY KEY,
    [StatusId] int NOT NULL,
    [DestStatusId] int,
    [OrgunitId] int,
    [ServiceTypeId] int,
    [Flags] int
);

CREATE TABLE [TSurvey] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [StartDate] datetime,
    [EndDate] datetime,
    [AssetProcessId] int,
    [CiId] int,
    [Link] nvarchar,
    [Flags] int,
    [Q1] nvarchar,
    [Q2] nvarchar,
    [Q3] nvarchar,
    [Q4] nvarchar,
    [Q5] nvarchar,
    [Q6] nvarchar,
    [Q7] nvarchar,
    [Q8] nvarchar,
    [Q9] nvarchar,
    [Q10] nvarchar,
    [Note] nvarchar,
    [Q1Type] int,
    [Q2Type] int,
    [Q3Type] int,
    [Q4Type] int,
    [Q5Type] int,
    [Q6Type] int,
    [Q7Type] int,
    [Q8Type] int,
    [Q9Type] int,
    [Q10Type] int,
    [Q1Avg] float,
    [Q2Avg] float,
    [Q3Avg] float,
    [Q4Avg] float,
    [Q5Avg] float,
    [Q6Avg] float,
    [Q7Avg] float,
    [Q8Avg] float,
    [Q9Avg] float,
    [Q10Avg] float,
    [TotalAvg] float
);

CREATE TABLE [TTeam] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Email] nvarchar,
    [OrgunitId] int,
    [Flags] int NOT NULL,
    [ImpactId] int
);

CREATE TABLE [TTeamMember] (
    [Id] INTEGER PRIMARY KEY,
    [TeamId] int,
    [UserId] int,
    [Date] datetime,
    [Flags] int
);

CREATE TABLE [TTeamRestriction] (
    [Id] INTEGER PRIMARY KEY,
    [TeamId] int NOT NULL,
    [ServiceId] int NOT NULL,
    [Flags] int NOT NULL
);

CREATE TABLE [TTemplate] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Subject] nvarchar,
    [Body] blob,
    [NativeId] int,
    [OrgunitId] int,
    [Flags] int
);

CREATE TABLE [TTicket] (
    [Id] INTEGER PRIMARY KEY,
    [BodyString] nvarchar,
    [UId] nvarchar,
    [Number] int,
    [Date] datetime NOT NULL,
    [TypeId] int,
    [PriorityId] int,
    [ChannelId] int,
    [CategoryId] int,
    [StatusId] int,
    [UserId] int,
    [AdminId] int,
    [TeamId] int,
    [CustomerId] int,
    [SubjectId] int,
    [Subject] nvarchar,
    [Body] blob,
    [DateDue] datetime,
    [DateClosed] datetime,
    [CreateTime] int,
    [OrgunitId] int,
    [Flags] int NOT NULL,
    [ResolutionTime] int,
    [OpenDate] datetime,
    [ConfirmResolutionDate] datetime,
    [ServiceId] int,
    [SlaId] int,
    [SubmitterId] int,
    [PrevStatusId] int,
    [LastChangeDate] datetime,
    [PauseResolutionDate] datetime,
    [AssignDate] datetime,
    [EffortEstimate] float,
    [RealWork] float,
    [Benefits] blob,
    [SubcategoryId] int,
    [UrgenceId] int,
    [PreviousAdminId] int,
    [LastUpdateUserId] int,
    [TICKET_L2_ADMIN_ID] int,
    [TICKET_L3_ADMIN_ID] int,
    [TICKET_SUBMIT_DATE] datetime,
    [TICKET_L3_TEAM_ID] int,
    [TICKET_L2_RESOLUTION_TIME] int,
    [TICKET_L2_TEAM_ID] int,
    [TICKET_PARENT_ID] int,
    [TICKET_L3_RESOLUTION_TIME] int,
    [TICKET_MINUTES_FROM_OPEN] int,
    [TICKET_ROOT_ID] int,
    [BodyText] nvarchar
);

CREATE TABLE [TTicketCI] (
    [TicketId] int NOT NULL,
    [CIId] int NOT NULL,
    [Date] datetime,
    [Flags] nvarchar,
    PRIMARY KEY ([TicketId], [CIId])
);

CREATE TABLE [TTicketCustomField] (
    [Id] INTEGER PRIMARY KEY,
    [TickedId] int NOT NULL,
    [CustomfieldId] int NOT NULL,
    [Data] nvarchar
);

CREATE TABLE [TTicketDecomposition] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Description] nvarchar,
    [Active] int,
    [TypeId] int,
    [CategoryId] int,
    [Date] datetime,
    [OrgunitId] int,
    [ServiceId] int,
    [StatusId] int
);

CREATE TABLE [TTicketDecompositionJob] (
    [Id] INTEGER PRIMARY KEY,
    [DecompositionId] int,
    [Name] nvarchar,
    [Subject] nvarchar,
    [TypeId] int,
    [CategoryId] int,
    [PriorityId] int,
    [AdminId] int,
    [TeamId] int,
    [DateDueHours] int,
    [DateAdded] datetime,
    [TICKET_DECOMPOSITION_JOB_SERVICE_ID] int
);

CREATE TABLE [TTicketField] (
    [Id] INTEGER PRIMARY KEY,
    [ResourceName] nvarchar,
    [Flags] int NOT NULL,
    [Table] nvarchar,
    [Column] nvarchar,
    [ValueTable] nvarchar,
    [ValueColumn] nvarchar,
    [ValueId] nvarchar
);

CREATE TABLE [TTicketFieldAccess] (
    [Id] INTEGER PRIMARY KEY,
    [Datetime] datetime,
    [UserId] int,
    [FieldId] int,
    [IsCustomfield] int,
    [RoleId] int,
    [StatusId] int,
    [ServiceId] int,
    [Row] int,
    [Column] int,
    [Mandatory] int,
    [Editable] int,
    [OrgunitId] int,
    [Flags] int,
    [CustomFieldId] int
);

CREATE TABLE [TTicketHistory] (
    [Id] INTEGER PRIMARY KEY,
    [TickedId] int,
    [FieldtypeId] int,
    [FieldId] int,
    [ModifiedDate] datetime,
    [OldValue] nvarchar,
    [NewValue] nvarchar,
    [UserId] int,
    [ActionId] int NOT NULL,
    [OldDatetime] datetime,
    [NewDatetime] datetime,
    [Source] int,
    [OldVarbinary] blob,
    [NewVarbinary] blob,
    [TICKETHISTORY_REAL_TICKETFIELD_ID] int,
    [TICKETHISTORY_REAL_CUSTOMFIELD_ID] int
);

CREATE TABLE [TTicketStatusHistory] (
    [Id] INTEGER PRIMARY KEY,
    [TicketId] int NOT NULL,
    [StatusId] int NOT NULL,
    [AdminId] int,
    [Duration] int,
    [TICKET_STATUS_HISTORY_DATE_START] datetime NOT NULL,
    [TICKET_STATUS_HISTORY_L2_ADMIN_ID] int,
    [TICKET_STATUS_HISTORY_L3_ADMIN_ID] int,
    [TICKET_STATUS_HISTORY_DATE_END] datetime
);

CREATE TABLE [TUser] (
    [Id] INTEGER PRIMARY KEY,
    [GroupId] int,
    [Username] nvarchar,
    [Number] nvarchar,
    [Name] nvarchar,
    [Surname] nvarchar,
    [Department] nvarchar,
    [Email] nvarchar,
    [Role] int,
    [Item1] nvarchar,
    [Item2] nvarchar,
    [Note] nvarchar,
    [Phone] nvarchar,
    [DoNotMove] int,
    [Status] int,
    [Date] datetime,
    [Flags] int,
    [AwayUntilDate] datetime,
    [LastOnDate] datetime,
    [LastOnIp] nvarchar,
    [Password] nvarchar,
    [RoleId] int,
    [TypeId] int,
    [CustomerId] int,
    [OrgunitId] int,
    [Item3] nvarchar,
    [Item4] nvarchar,
    [Proffesion] nvarchar,
    [AdUId] nvarchar,
    [Item5] nvarchar,
    [Item6] nvarchar,
    [Item7] nvarchar,
    [Item8] nvarchar,
    [LastActivityDate] datetime,
    [AwayFromDate] datetime,
    [RecoveryRequestDatetime] datetime,
    [USER_OTP] nvarchar,
    [USER_DISPLAY_NAME] nvarchar
);

CREATE TABLE [vAddressBook] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Address] nvarchar,
    [State] nvarchar,
    [Person] nvarchar,
    [Phone] nvarchar,
    [Fax] nvarchar,
    [Email] nvarchar,
    [WWW] nvarchar,
    [Note] nvarchar
);

CREATE TABLE [vProduct] (
    [Id] INTEGER PRIMARY KEY,
    [Name] nvarchar,
    [Version] nvarchar,
    [Note] nvarchar,
    [Item1] nvarchar,
    [Item2] nvarchar,
    [Item3] nvarchar,
    [Item4] nvarchar
);

CREATE TABLE [DbLogins] (
    [uid] smallint PRIMARY KEY,
    [name] nvarchar NOT NULL
);

CREATE TABLE [DbLoginRights] (
    [uid] smallint NOT NULL,
    [table_name] nvarchar NOT NULL,
    [permission_name] nvarchar NOT NULL
);
