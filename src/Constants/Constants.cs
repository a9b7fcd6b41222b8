/*
 * Holds shared replication settings: names, two seeded catalogs of model objects, and the T-SQL
 * text run against SQL Server. Most strings come from ProtectedStrings.Get, and conflict
 * descriptions also go through Localizer.GetString. All of this is evaluated once, during static
 * initialization and in textual order, which is why later fields can splice in earlier ones such
 * as SameNode and SQLJobFor. The statements use positional parameters @var1, @var2 and so on that
 * must be bound by the executing command; a few end in an open assignment and need a value
 * appended.
 */
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Models;
using System;
using System.Collections.Generic;

namespace Valvovo.ReplicationCore.Constants
{
    /// <summary>
    /// Every member is a static readonly field, so an initializer that throws, such as a Guid
    /// constructor given a non-GUID string, surfaces as a TypeInitializationException on the first
    /// access to any member.
    /// </summary>
    public sealed class Constants
    {
        public static readonly string DefultMainServerName = ProtectedStrings.Get(26022);

        /// <summary>
        /// An integer in the same yyyymmdd shape that the schedule statements below take for their
        /// start and end date parameters.
        /// </summary>
        public static readonly int SqlNoDate = 99991231;

        public static readonly string OPReplicationType = ProtectedStrings.Get(8806);

        /// <summary>
        /// Besides being used on its own, this value is embedded into AcmAddSnapShotPublisher and
        /// AcmAddReplicationJobSubscription when those fields initialize, so it must stay declared
        /// above them; a later position would leave it null at that moment and splice an empty
        /// string into the SQL.
        /// </summary>
        public static readonly string SameNode = ProtectedStrings.Get(9336);

        public static readonly string Priority = ProtectedStrings.Get(26046);

        public static readonly string LastHostName = ProtectedStrings.Get(26054);

        public static readonly string ValvovoDBName = ProtectedStrings.Get(26082);

        public static readonly string ValvovoDBLatinName = ProtectedStrings.Get(26104);

        public static readonly int ConflictType = 1;

        /// <summary>
        /// Plain concatenation rather than Path.Combine: the looked-up part is appended directly to
        /// the base directory string, so it has to carry its own relative layout.
        /// </summary>
        public static readonly string LayoutMangerFilePath =
            AppDomain.CurrentDomain.BaseDirectory + ProtectedStrings.Get(26136);

        public static readonly string CoreTableUploadType = ProtectedStrings.Get(26212);


        /// <summary>
        /// Twelve entries forming a tree through Parent: the entry keyed 26802 has two children,
        /// and its child keyed 26998 has four more, each Parent built from the same key as that
        /// parent's Id. Only the first three set IsEnable and ArticalChecked; the rest keep the
        /// model's defaults. The readonly modifier fixes only the list reference, so any change to
        /// its items is seen by every reader.
        /// </summary>
        public static readonly List<ValvovoPublishingArticles> PublisherArticals = new List<ValvovoPublishingArticles>()
        {
            new ValvovoPublishingArticles()
            {
                // new Guid(string) throws FormatException on a malformed value, which here would
                // abort initialization of the whole class.
                Id = new Guid(ProtectedStrings.Get(26254)),
                Name = ProtectedStrings.Get(4956),
                PrcName = ProtectedStrings.Get(26330),
                IsEnable = false,
                ArticalChecked = true
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(26406)),
                Name = ProtectedStrings.Get(6546),
                PrcName = ProtectedStrings.Get(26482),
                IsEnable = false,
                ArticalChecked = true,
                TypeTable = ProtectedStrings.Get(26562),
                HelperTable = ProtectedStrings.Get(26576),
                OrderTable = ProtectedStrings.Get(26596)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(26612)),
                Name = ProtectedStrings.Get(3998),
                PrcName = ProtectedStrings.Get(26688),
                IsEnable = false,
                ArticalChecked = true,
                TypeTable = ProtectedStrings.Get(26768),
                HelperTable = ProtectedStrings.Get(26782),
                OrderTable = ProtectedStrings.Get(26596)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(26802)),
                Name = ProtectedStrings.Get(5738),
                PrcName = ProtectedStrings.Get(26878),
                TypeTable = ProtectedStrings.Get(26946),
                HelperTable = ProtectedStrings.Get(26960),
                OrderTable = ProtectedStrings.Get(26980),
            },

            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(26998)),
                Parent = new Guid(ProtectedStrings.Get(26802)),
                Name = ProtectedStrings.Get(4244),
                PrcName = ProtectedStrings.Get(27074),
                TypeTable = ProtectedStrings.Get(27140),
                HelperTable = ProtectedStrings.Get(27154),
                OrderTable = ProtectedStrings.Get(27174),
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(27202)),
                Parent = new Guid(ProtectedStrings.Get(26802)),
                Name = ProtectedStrings.Get(4690),
                PrcName = ProtectedStrings.Get(27278),
                TypeTable = ProtectedStrings.Get(27348),
                HelperTable = ProtectedStrings.Get(27362),
                OrderTable = ProtectedStrings.Get(26980)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(27382)),
                Parent = new Guid(ProtectedStrings.Get(26998)),
                Name = ProtectedStrings.Get(7064),
                PrcName = ProtectedStrings.Get(27458)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(27522)),
                Parent = new Guid(ProtectedStrings.Get(26998)),
                Name = ProtectedStrings.Get(6716),
                PrcName = ProtectedStrings.Get(27598)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(27678)),
                Parent = new Guid(ProtectedStrings.Get(26998)),
                Name = ProtectedStrings.Get(6976),
                PrcName = ProtectedStrings.Get(27754)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(27824)),
                Parent = new Guid(ProtectedStrings.Get(26998)),
                Name = ProtectedStrings.Get(5506),
                PrcName = ProtectedStrings.Get(27900)
            }
            ,
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(27980)),
                Name = ProtectedStrings.Get(6672),
                PrcName = ProtectedStrings.Get(28056)
            },
            new ValvovoPublishingArticles()
            {
                Id = new Guid(ProtectedStrings.Get(28128)),
                Name = ProtectedStrings.Get(10548),
                PrcName = ProtectedStrings.Get(28204)
            }
            
        };

        /// <summary>
        /// Sixteen conflict descriptors, one per table. Part1 keys are shared by groups of entries,
        /// such as 28300 for the first three and 28978 for the next six, while Part2 and Part3
        /// differ per entry. The keys 27140 and 27348 also serve as TypeTable of two entries in
        /// PublisherArticals.
        /// </summary>
        public static readonly List<RepConflictsInfoModel> RepConflictsInfoList = new List<RepConflictsInfoModel>()
        {
            new RepConflictsInfoModel()
            {
                // TableDesc is resolved through Localizer once, at class initialization; the
                // stored text is not recomputed afterwards.
                TableName = ProtectedStrings.Get(28286),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4326), null),
                Part1 = ProtectedStrings.Get(28300),
                Part2 = ProtectedStrings.Get(28340),
                Part3 = ProtectedStrings.Get(28448)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(28484),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4354), null),
                Part1 = ProtectedStrings.Get(28300),
                Part2 = ProtectedStrings.Get(28498),
                Part3 = ProtectedStrings.Get(28688)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(28724),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4462), null),
                Part1 = ProtectedStrings.Get(28300),
                Part2 = ProtectedStrings.Get(28738),
                Part3 = ProtectedStrings.Get(28928)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(28964),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4296), null),
                Part1 = ProtectedStrings.Get(28978),
                Part2 = ProtectedStrings.Get(29020),
                Part3 = ProtectedStrings.Get(29266)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(29302),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4256), null),
                Part1 = ProtectedStrings.Get(28978),
                Part2 = ProtectedStrings.Get(29336),
                Part3 = ProtectedStrings.Get(29566)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(29608),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4386), null),
                Part1 = ProtectedStrings.Get(28978),
                Part2 = ProtectedStrings.Get(29622),
                Part3 = ProtectedStrings.Get(29808)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(29844),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4422), null),
                Part1 = ProtectedStrings.Get(28978),
                Part2 = ProtectedStrings.Get(29858),
                Part3 = ProtectedStrings.Get(30124)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(30160),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4566), null),
                Part1 = ProtectedStrings.Get(28978),
                Part2 = ProtectedStrings.Get(30176),
                Part3 = ProtectedStrings.Get(30366)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(30404),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4532), null),
                Part1 = ProtectedStrings.Get(28978),
                Part2 = ProtectedStrings.Get(30420),
                Part3 = ProtectedStrings.Get(30698)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(27140),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4600), null),
                Part1 = ProtectedStrings.Get(30736),
                Part2 = ProtectedStrings.Get(30800),
                Part3 = ProtectedStrings.Get(30832)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(30868),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4494), null),
                Part1 = ProtectedStrings.Get(30894),
                Part2 = ProtectedStrings.Get(30966),
                Part3 = ProtectedStrings.Get(31102)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(31142),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(5756), null),
                Part1 = ProtectedStrings.Get(31156),
                Part2 = ProtectedStrings.Get(31208),
                Part3 = ProtectedStrings.Get(31240)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(31276),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(5820), null),
                Part1 = ProtectedStrings.Get(31156),
                Part2 = ProtectedStrings.Get(31290),
                Part3 = ProtectedStrings.Get(31404)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(31440),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(5854), null),
                Part1 = ProtectedStrings.Get(31156),
                Part2 = ProtectedStrings.Get(31454),
                Part3 = ProtectedStrings.Get(31566)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(31602),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(5786), null),
                Part1 = ProtectedStrings.Get(31616),
                Part2 = ProtectedStrings.Get(31668),
                Part3 = ProtectedStrings.Get(31700)
            },
            new RepConflictsInfoModel()
            {
                TableName = ProtectedStrings.Get(27348),
                TableDesc = Localizer.GetString(ProtectedStrings.Get(4706), null),
                Part1 = ProtectedStrings.Get(31736),
                Part2 = ProtectedStrings.Get(31794),
                Part3 = ProtectedStrings.Get(31826)
            }

        };

        /// <summary>
        /// Reuses a lookup key that no other field in this class uses.
        /// </summary>
        public static readonly string Name = ProtectedStrings.Get(6776);

        /// <summary>
        /// Same text as the column name that AcmGetOption selects.
        /// </summary>
        public static readonly string Value = "Value";

        /// <summary>
        /// Same key as the first article's Name and as SubsecriberLocalizationKey, so all three
        /// hold the same text.
        /// </summary>
        public static readonly string CoreTable = ProtectedStrings.Get(4956);

        public static readonly string OPActiveBranch = "ActiveBranch";

        /// <summary>
        /// Used as the job-name prefix in SQLTblConstraintLog, which must therefore stay declared
        /// after this field.
        /// </summary>
        public static readonly string SQLJobFor = ProtectedStrings.Get(13830);

        public static readonly string GetReplicationFilterPRC = "valvovo_prc_GetReplicationFilter";

        public static readonly string ApplyRepRestorePrcName = "valvovo_prc_ApplyReplicationRestore";

        public static readonly string AcmAddOption =
            "UPDATE dbo.valvovo_tb_ReplicationOption SET Value = @var2 WHERE Name = @var1; " +
            "IF @@ROWCOUNT = 0 INSERT INTO dbo.valvovo_tb_ReplicationOption (Name, Value) VALUES (@var1, @var2)";

        /// <summary>
        /// An absent name yields an empty result set rather than an error.
        /// </summary>
        public static readonly string AcmGetOption = "SELECT Value FROM dbo.valvovo_tb_ReplicationOption WHERE Name = @var1";

        public static readonly string AcmDeleteOption = "DELETE FROM dbo.valvovo_tb_ReplicationOption WHERE Name = @var1";

        public static readonly string AcmCheckPublisher =
            "IF OBJECT_ID(N'dbo.sysmergepublications') IS NOT NULL SELECT name AS Name FROM dbo.sysmergepublications WHERE name = @var1";

        public static readonly string AcmCheckPublisherSnapShot =
            "IF OBJECT_ID(N'dbo.syspublications') IS NOT NULL EXEC sp_executesql N'SELECT name FROM dbo.syspublications WHERE name = @publication', " +
            "N'@publication SYSNAME', @publication = ";

        /// <summary>
        /// Same guard as AcmCheckPublisher, returning every merge publication name sorted
        /// alphabetically.
        /// </summary>
        public static readonly string AcmGetPublisher =
            "IF OBJECT_ID(N'dbo.sysmergepublications') IS NOT NULL SELECT name AS Name FROM dbo.sysmergepublications ORDER BY name";

        /// <summary>
        /// Also ends in an open assignment that the caller completes with the publication name.
        /// </summary>
        public static readonly string AcmDeletePublisher = "EXEC sp_dropmergepublication @publication = ";

        public static readonly string AcmAddPublisherPrc = "EXEC dbo.";

        public static readonly string AcmAddPublisher = " @DataBaseName = @var1";

        public static readonly string AcmAddPublisherParams = ", @UploadType = @var2";

        public static readonly string AcmAddSnapShotPublisher =
            "DECLARE @schema SYSNAME, @table SYSNAME; " +
            "EXEC sp_replicationdboption @dbname = @var1, @optname = N'publish', @value = N'true'; " +
            "EXEC sp_addpublication @publication = N'" + SameNode + "', @repl_freq = N'snapshot', @status = N'active', @allow_push = N'true', " +
            "@independent_agent = N'true', @immediate_sync = N'true', @sync_method = N'native'; " +
            "DECLARE PublishedTables CURSOR LOCAL FAST_FORWARD FOR SELECT SCHEMA_NAME(schema_id), name FROM sys.tables " +
            "WHERE is_ms_shipped = 0 AND name NOT LIKE N'MSmerge[_]%' AND name NOT LIKE N'sysmerge%' ORDER BY name; " +
            "OPEN PublishedTables; " +
            "FETCH NEXT FROM PublishedTables INTO @schema, @table; " +
            "WHILE @@FETCH_STATUS = 0 " +
            "BEGIN " +
            "EXEC sp_addarticle @publication = N'" + SameNode + "', @article = @table, @source_owner = @schema, @source_object = @table; " +
            "FETCH NEXT FROM PublishedTables INTO @schema, @table; " +
            "END; " +
            "CLOSE PublishedTables; " +
            "DEALLOCATE PublishedTables;";

        public static readonly string AcmAddReplicationJobPublisher =
            "EXEC sp_addpublication_snapshot @publication = @var1, @frequency_type = @var2, @frequency_interval = @var3, " +
            "@frequency_subday = @var4, @frequency_subday_interval = @var5, @frequency_relative_interval = @var6, " +
            "@frequency_recurrence_factor = @var7, @active_start_date = @var8, @active_end_date = @var9, " +
            "@active_start_time_of_day = @var10, @active_end_time_of_day = @var11, " +
            "@publisher_security_mode = @var12, @publisher_login = @var13, @publisher_password = @var14";

        /// <summary>
        /// Chooses the agent type by publication name: the snapshot publication named by SameNode
        /// gets sp_addpushsubscription_agent, any other name gets the merge push agent. Both
        /// branches take the same eighteen parameters in the same order, so one set of bindings
        /// serves either case.
        /// </summary>
        public static readonly string AcmAddReplicationJobSubscription =
            "IF @var1 = N'" + SameNode + "' " +
            "EXEC sp_addpushsubscription_agent @publication = @var1, @subscriber = @var2, @subscriber_db = @var3, " +
            "@job_login = @var4, @job_password = @var5, " +
            "@subscriber_security_mode = @var6, @subscriber_login = @var7, @subscriber_password = @var8, " +
            "@frequency_type = @var9, @frequency_interval = @var10, @frequency_relative_interval = @var11, " +
            "@frequency_recurrence_factor = @var12, @frequency_subday = @var13, @frequency_subday_interval = @var14, " +
            "@active_start_time_of_day = @var15, @active_end_time_of_day = @var16, @active_start_date = @var17, @active_end_date = @var18 " +
            "ELSE " +
            "EXEC sp_addmergepushsubscription_agent @publication = @var1, @subscriber = @var2, @subscriber_db = @var3, " +
            "@job_login = @var4, @job_password = @var5, " +
            "@subscriber_security_mode = @var6, @subscriber_login = @var7, @subscriber_password = @var8, " +
            "@frequency_type = @var9, @frequency_interval = @var10, @frequency_relative_interval = @var11, " +
            "@frequency_recurrence_factor = @var12, @frequency_subday = @var13, @frequency_subday_interval = @var14, " +
            "@active_start_time_of_day = @var15, @active_end_time_of_day = @var16, @active_start_date = @var17, @active_end_date = @var18";

        public static readonly string AcmUpdateReplicationJobSubscription =
            "DECLARE @jobId UNIQUEIDENTIFIER, @scheduleId INT; " +
            "SELECT TOP (1) @jobId = CONVERT(UNIQUEIDENTIFIER, job_id) FROM distribution.dbo.MSmerge_agents " +
            "WHERE publisher_db = @var1 AND publication = @var2 AND subscriber_db = @var3; " +
            "IF @jobId IS NULL SELECT TOP (1) @jobId = CONVERT(UNIQUEIDENTIFIER, job_id) FROM distribution.dbo.MSdistribution_agents " +
            "WHERE publisher_db = @var1 AND publication = @var2 AND subscriber_db = @var3; " +
            "SELECT TOP (1) @scheduleId = schedule_id FROM msdb.dbo.sysjobschedules WHERE job_id = @jobId; " +
            "EXEC msdb.dbo.sp_update_schedule @schedule_id = @scheduleId, @freq_type = @var4, @freq_interval = @var5, " +
            "@freq_relative_interval = @var6, @freq_recurrence_factor = @var7, @freq_subday_type = @var8, @freq_subday_interval = @var9, " +
            "@active_start_time = @var10, @active_end_time = @var11, @active_start_date = @var12, @active_end_date = @var13";

        public static readonly string AcmAddLinkedServer =
            "EXEC sp_addlinkedserver @server = @var1, @srvproduct = N'', @provider = N'SQLNCLI', @datasrc = @var2";

        /// <summary>
        /// The droplogins option also removes login mappings of the linked server, so
        /// AcmAddLinkedServerLogin must run again after it is re-created.
        /// </summary>
        public static readonly string AcmDeleteLinkedServer = "EXEC sp_dropserver @server = @var1, @droplogins = N'droplogins'";

        public static readonly string AcmCheckLinkedServer =
            "SELECT name FROM sys.servers WHERE is_linked = 1 AND data_source = @var1 AND name = @var2";

        public static readonly string AcmAddLinkedServerLogin =
            "IF @var2 <> N'' EXEC sp_addlinkedsrvlogin @rmtsrvname = @var1, @useself = N'False', @locallogin = NULL, @rmtuser = @var2, @rmtpassword = @var3";

        public static readonly string MappingTblDistributors =
            "SELECT d.DistributorId, d.ServerId, d.WindowsLogin, d.WindowsPassword, d.IsDistributorCreated, d.ArchivalWorkingDirectory, " +
            "ISNULL(s.ServerName, @@SERVERNAME) AS ServerName, s.DisplayName " +
            "FROM dbo.Mapping_Distributors AS d LEFT JOIN dbo.serverconnections AS s ON s.Id = d.ServerId";

        public static readonly string SQLTblConstraintLog =
            "SELECT Name FROM (SELECT REPLACE(STUFF(name, 1, LEN(N'" + SQLJobFor + "'), N''), @var1, N'') AS Name, RIGHT(name, LEN(@var1)) AS job_name " +
            "FROM msdb.dbo.sysjobs WHERE name LIKE N'" + SQLJobFor.Replace("_", "[_]") + "%') AS ConflictJobs";

        /// <summary>
        /// Resolves to the same text as CoreTable.
        /// </summary>
        public static readonly string SubsecriberLocalizationKey = ProtectedStrings.Get(4956);

        /// <summary>
        /// Unlike the key above, this key and the ones below are plain literals passed as they
        /// stand.
        /// </summary>
        public static readonly string ExceedSubscribersCountLocalizationKey = "SubCountNotAvailable";

        public static readonly string ExecutedSuccessfullyLocalizationKey = "TaskDone";

        public static readonly string Msg_Exit_Wizard = "CloseWizard";

        public static readonly string Msg_Select_Server_Database = "FillAllField";

        public static readonly string Msg_No_DB_Found = "ErrorInConnection";

    }
}
