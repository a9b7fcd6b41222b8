using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Models;
using System;
using System.Collections.Generic;

namespace Valvovo.ReplicationCore.Constants
{
    public sealed class Constants
    {
        public static readonly string DefultMainServerName = ProtectedStrings.Get(26022);

        public static readonly int SqlNoDate = 99991231;

        public static readonly string OPReplicationType = ProtectedStrings.Get(8806);

        public static readonly string SameNode = ProtectedStrings.Get(9336);

        public static readonly string Priority = ProtectedStrings.Get(26046);

        public static readonly string LastHostName = ProtectedStrings.Get(26054);

        public static readonly string ValvovoDBName = ProtectedStrings.Get(26082);

        public static readonly string ValvovoDBLatinName = ProtectedStrings.Get(26104);

        public static readonly int ConflictType = 1;

        public static readonly string LayoutMangerFilePath =
            AppDomain.CurrentDomain.BaseDirectory + ProtectedStrings.Get(26136);

        public static readonly string CoreTableUploadType = ProtectedStrings.Get(26212);


        public static readonly List<ValvovoPublishingArticles> PublisherArticals = new List<ValvovoPublishingArticles>()
        {
            new ValvovoPublishingArticles()
            {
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

        public static readonly List<RepConflictsInfoModel> RepConflictsInfoList = new List<RepConflictsInfoModel>()
        {
            new RepConflictsInfoModel()
            {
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

    }
}
