/*
 * Enumerations naming replication kinds, login modes, tree node kinds, schedule settings and
 * conflict kinds; some members alias others, and several carry explicit power-of-two values.
 */
namespace Valvovo.ReplicationCore.Models
{
    /// <summary>
    /// SnapShotReplication shares Snapshot's value, so the two compare equal.
    /// </summary>
    public enum ReplicationType
    {
           Privileges
          ,BranchesAndType
          ,Types
          ,Snapshot
          ,SnapShotReplication = Snapshot
          ,Transactional
          ,ReplicationWithAgent
    }
    /// <summary>
    /// Sql and SQLServerAuthentication share SQLAuthentication's value 0, so all three compare
    /// equal; WindowsAuthentication is 1.
    /// </summary>
    public enum SecurityMode
    {
        SQLAuthentication, WindowsAuthentication, Sql = SQLAuthentication, SQLServerAuthentication = SQLAuthentication
    }

    public enum TreeNodeType
    {
        Server, Publisher, Subscriber, MainPublisher, Root, Article, Column
    }

    /// <summary>
    /// Each day is a distinct bit, so days can be ORed together: Monday | Wednesday gives 2 + 8 =
    /// 10, and None (0) means no day.
    /// </summary>
    public enum FrequencyIntervalEnum
                       {
                      None = 0
                      ,Sunday = 1
                      ,Monday = 2
                      ,Tuesday = 4
                      ,Wednesday = 8
                      ,Thursday = 16
                      ,Friday = 32
                      ,Saturday = 64
                      }
    /// <summary>
    /// The numbers are set explicitly rather than counted from zero, so reordering members keeps
    /// their values.
    /// </summary>
    public enum FrequencyType
                     {
                        Once = 1
                        ,Daily = 4
                        ,Weekly = 8
                        ,Monthly = 16
                        ,MonthlyWeekly = 32
                        ,SQLAgentStarts = 64
                        ,ComputerIsIdle = 128
                     }
    public enum FrequencySubday
                     {
                        None = 0
                        ,Once = 1
                        ,Second = 2
                        ,Minute = 4
                        ,Hour = 8
}

    /// <summary>
    /// Numbering starts at 1 and skips 2, so the default value 0 matches no named member.
    /// </summary>
    public enum ReplicationConflictType
                      {
                        UpdateConflictRowLevel=1
                        ,UpdateDeleteWinsConflictDeletePublisher=3
                        ,UpdateDeleteWinsConflictDeleteSubscriber=4
                        ,UploadInsertFailed=5
                        ,DownloadInsertFailed=6
                        ,UploadDeleteFailed=7
                        ,DownloadDeleteFailed = 8
                        ,UploadUpdateFailed=9
                        ,DownloadUpdateFailed=10
                        ,Other=11
                        
                      }

  
}
