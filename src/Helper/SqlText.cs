/*
 * Holds SQL text for subscriber records. GetSubscriber filters valvovo_tb_Subscriber with three
 * LIKE patterns and left-joins serverconnections, so a subscriber without a saved connection still
 * appears, with a null ServerConnectionID. DelSubscriber drops the push merge subscription and
 * then deletes its row in one batch.
 */
namespace Valvovo.ReplicationCore.Helper
{
    public static class SqlText
    {
        public static readonly string GetSubscriber =
            "SELECT s.Publication, s.ServerName, s.SubscriberDB AS DisplayName, s.Host_Name, c.Id AS ServerConnectionID " +
            "FROM dbo.valvovo_tb_Subscriber AS s LEFT JOIN dbo.serverconnections AS c ON c.ServerName = s.ServerName " +
            "WHERE s.Publication LIKE @var1 AND s.ServerName LIKE @var2 AND s.SubscriberDB LIKE @var3";

        public static readonly string DelSubscriber =
            "EXEC sp_dropmergesubscription @publication = @var1, @subscriber = @var2, @subscriber_db = @var3, @subscription_type = N'push'; " +
            "DELETE FROM dbo.valvovo_tb_Subscriber WHERE Publication = @var1 AND ServerName = @var2 AND SubscriberDB = @var3";

        /// <summary>
        /// Ends in a space, so text appended to it stays apart from the procedure name.
        /// </summary>
        public static readonly string AddSubscriber = "EXEC dbo.valvovo_prc_AddSubscriber ";

        public static readonly string AddCoreSubscriber = ", ";
    }
}
