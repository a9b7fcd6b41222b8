#pragma warning disable CS1591, CS0108

namespace ReplicationCore.Properties {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() { }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if ((Resources.resourceMan == null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager(EncodedStrings.StringTable.Get(3892), typeof(Resources).Assembly);
                    Resources.resourceMan = temp;
                }
                return Resources.resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return Resources.resourceCulture;
            }
            set {
                Resources.resourceCulture = value;
            }
        }
        
        internal static string ACCoreTable {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3998), Resources.resourceCulture);
            }
        }
        
        internal static string AccountDetails {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4024), Resources.resourceCulture);
            }
        }
        
        internal static string AccountName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4056), Resources.resourceCulture);
            }
        }
        
        internal static string Add {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4082), Resources.resourceCulture);
            }
        }
        
        internal static string AddDataServer {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4092), Resources.resourceCulture);
            }
        }
        
        internal static string AddDone {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2748), Resources.resourceCulture);
            }
        }
        
        internal static string AllItems() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4122), Resources.resourceCulture);
        }
        
        internal static string ArticalName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4132), Resources.resourceCulture);
            }
        }
        
        internal static string ArticalsTypes {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4158), Resources.resourceCulture);
            }
        }
        
        internal static string AsyncAllSubscribersStartedMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2172), Resources.resourceCulture);
            }
        }
        
        internal static string AsyncAllSubscriberStartedMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2234), Resources.resourceCulture);
            }
        }
        
        internal static string AsyncPublisherStartedMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2066), Resources.resourceCulture);
            }
        }
        
        internal static string AsyncSubscriberStartedMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2118), Resources.resourceCulture);
            }
        }
        
        internal static string AuthenticationType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4188), Resources.resourceCulture);
            }
        }
        
        internal static string Back() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4228), Resources.resourceCulture);
        }
        
        internal static string Bill {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4244), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflctBillCol {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4256), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflctTs {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4296), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflict {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4326), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictBi {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4354), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictCond {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4386), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictDeCond {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4422), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictDi {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4462), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictSales {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4494), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictSnc {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4532), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictSnt {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4566), Resources.resourceCulture);
            }
        }
        
        internal static string BillConflictType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4600), Resources.resourceCulture);
            }
        }
        
        internal static string Branch {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4636), Resources.resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4652), Resources.resourceCulture);
            }
        }
        
        internal static string CancelTask() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4668), Resources.resourceCulture);
        }
        
        internal static string CanotDeleteIsLinked {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3242), Resources.resourceCulture);
            }
        }
        
        internal static string CanotDeletePublisher {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2340), Resources.resourceCulture);
            }
        }
        
        internal static string Cheque {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4690), Resources.resourceCulture);
            }
        }
        
        internal static string ChequeType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4706), Resources.resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4730), Resources.resourceCulture);
            }
        }
        
        internal static string CloseReplicationWindowMessage {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2454), Resources.resourceCulture);
            }
        }
        
        internal static string CloseWizard {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1756), Resources.resourceCulture);
            }
        }
        
        internal static string Code() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4744), Resources.resourceCulture);
        }
        
        internal static string ColumnName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4756), Resources.resourceCulture);
            }
        }
        
        internal static string Confirm() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4780), Resources.resourceCulture);
        }
        
        internal static string ConflictCount {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4814), Resources.resourceCulture);
            }
        }
        
        internal static string ConflictDetails() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4844), Resources.resourceCulture);
        }
        
        internal static string Conflicts {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4872), Resources.resourceCulture);
            }
        }
        
        internal static string ConflictType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4894), Resources.resourceCulture);
            }
        }
        
        internal static string Connection() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4922), Resources.resourceCulture);
        }
        
        internal static string CoreTable {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4956), Resources.resourceCulture);
            }
        }
        
        internal static string CoreTableSyncType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(4978), Resources.resourceCulture);
            }
        }
        
        internal static string Create {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5016), Resources.resourceCulture);
            }
        }
        
        internal static string CreateBrunchCardeBeforeStart {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1588), Resources.resourceCulture);
            }
        }
        
        internal static string CreateDataBase() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5032), Resources.resourceCulture);
        }
        
        internal static string CreatePublisher {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5070), Resources.resourceCulture);
            }
        }
        
        internal static string CreateSubsecriper {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5104), Resources.resourceCulture);
            }
        }
        
        internal static string CurrentState() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5142), Resources.resourceCulture);
        }
        
        internal static string DataBase {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5162), Resources.resourceCulture);
            }
        }
        
        internal static string DataBaseName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5182), Resources.resourceCulture);
            }
        }
        
        internal static string DataCreator {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5210), Resources.resourceCulture);
            }
        }
        
        internal static string DatBaseNameIsExist {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3394), Resources.resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5236), Resources.resourceCulture);
            }
        }
        
        internal static string DayOn {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5248), Resources.resourceCulture);
            }
        }
        
        internal static string DefultUserDiscription {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5262), Resources.resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5308), Resources.resourceCulture);
            }
        }
        
        internal static string DeleteConfirmMsg() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5324), Resources.resourceCulture);
        }
        
        internal static string DeleteDisterbutorMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2022), Resources.resourceCulture);
            }
        }
        
        internal static string DeleteNodeMsg() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5358), Resources.resourceCulture);
        }
        
        internal static string DeleteNodeFailedMsg() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5396), Resources.resourceCulture);
        }
        
        internal static string DeletePublisherMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2294), Resources.resourceCulture);
            }
        }
        
        internal static string DeleteReplication {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5430), Resources.resourceCulture);
            }
        }
        
        internal static string DeleteServerMsg() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5468), Resources.resourceCulture);
        }
        
        internal static string DeleteSubsecriperMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2410), Resources.resourceCulture);
            }
        }
        
        internal static string Distribution {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5506), Resources.resourceCulture);
            }
        }
        
        internal static string Distributor {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5534), Resources.resourceCulture);
            }
        }
        
        internal static string DownloadedCommands {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5560), Resources.resourceCulture);
            }
        }
        
        internal static string Duration {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5600), Resources.resourceCulture);
            }
        }
        
        internal static string DurationT {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5620), Resources.resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5642), Resources.resourceCulture);
            }
        }
        
        internal static string EditSubsecriper {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5654), Resources.resourceCulture);
            }
        }
        
        internal static string EndAt {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5688), Resources.resourceCulture);
            }
        }
        
        internal static string EndDate {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5702), Resources.resourceCulture);
            }
        }
        
        internal static string EndTime {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5720), Resources.resourceCulture);
            }
        }
        
        internal static string Entries {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5738), Resources.resourceCulture);
            }
        }
        
        internal static string EntryConflict {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5756), Resources.resourceCulture);
            }
        }
        
        internal static string EntryConflictCe {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5786), Resources.resourceCulture);
            }
        }
        
        internal static string EntryConflictEn {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5820), Resources.resourceCulture);
            }
        }
        
        internal static string EntryConflictER {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5854), Resources.resourceCulture);
            }
        }
        
        internal static string ErrorInConnection {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3356), Resources.resourceCulture);
            }
        }
        
        internal static string ErrorInPasswordOrUserName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1534), Resources.resourceCulture);
            }
        }
        
        internal static string ErrorInPasswordOrUserNameSQL {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1474), Resources.resourceCulture);
            }
        }
        
        internal static string Fail {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5888), Resources.resourceCulture);
            }
        }
        
        internal static string Failed() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5900), Resources.resourceCulture);
        }
        
        internal static string FieldIsRequired {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1390), Resources.resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5916), Resources.resourceCulture);
            }
        }
        
        internal static string FillAllField {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3328), Resources.resourceCulture);
            }
        }
        
        internal static string FolderPath {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5936), Resources.resourceCulture);
            }
        }
        
        internal static string GeneralMessage1() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(5960), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage2() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6020), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage3() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6080), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage4() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6144), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage5() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6204), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage6() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6268), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage7() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6330), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage8() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6396), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage9() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6438), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage10() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6484), Resources.resourceCulture);
        }
        
        internal static string GeneralMessage11() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6528), Resources.resourceCulture);
        }
        
        internal static string GRCoreTable {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6546), Resources.resourceCulture);
            }
        }
        
        internal static string Help() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6572), Resources.resourceCulture);
        }
        
        internal static string Hours {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6584), Resources.resourceCulture);
            }
        }
        
        internal static string Idle {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6598), Resources.resourceCulture);
            }
        }
        
        internal static string Info {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6610), Resources.resourceCulture);
            }
        }
        
        internal static string InProgress {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6622), Resources.resourceCulture);
            }
        }
        
        internal static string LastMessage {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6646), Resources.resourceCulture);
            }
        }
        
        internal static string LogFile {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6672), Resources.resourceCulture);
            }
        }
        
        internal static string Loser {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6690), Resources.resourceCulture);
            }
        }
        
        internal static string Main {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6704), Resources.resourceCulture);
            }
        }
        
        internal static string Manufacture {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6716), Resources.resourceCulture);
            }
        }
        
        internal static string Minutes {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6742), Resources.resourceCulture);
            }
        }
        
        internal static string Months {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6760), Resources.resourceCulture);
            }
        }
        
        internal static string MustReOpenWindowToApplyNewSetting {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2584), Resources.resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6776), Resources.resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6788), Resources.resourceCulture);
            }
        }
        
        internal static string NewDataBase {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6798), Resources.resourceCulture);
            }
        }
        
        internal static string NewServer {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6824), Resources.resourceCulture);
            }
        }
        
        internal static string NextRunDate {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6846), Resources.resourceCulture);
            }
        }
        
        internal static string NoDate {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6872), Resources.resourceCulture);
            }
        }
        
        internal static string NodeDetails {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3046), Resources.resourceCulture);
            }
        }
        
        internal static string Nodes() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6888), Resources.resourceCulture);
        }
        
        internal static string NotificationPanelMore {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1836), Resources.resourceCulture);
            }
        }
        
        internal static string NotificationPanelWarnings {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1782), Resources.resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6900), Resources.resourceCulture);
            }
        }
        
        internal static string Of() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6916), Resources.resourceCulture);
        }
        
        internal static string OfEvery {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6932), Resources.resourceCulture);
            }
        }
        
        internal static string Ok() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6950), Resources.resourceCulture);
        }
        
        internal static string OneTime {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6958), Resources.resourceCulture);
            }
        }
        
        internal static string Orders {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6976), Resources.resourceCulture);
            }
        }
        
        internal static string PackageName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(6992), Resources.resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7018), Resources.resourceCulture);
            }
        }
        
        internal static string PointerMode {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7038), Resources.resourceCulture);
            }
        }
        
        internal static string Pos {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7064), Resources.resourceCulture);
            }
        }
        
        internal static string PreparingSetting {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7074), Resources.resourceCulture);
            }
        }
        
        internal static string PreparingSettingDetailsMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7110), Resources.resourceCulture);
            }
        }
        
        internal static string PreparingSettingMoveMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7166), Resources.resourceCulture);
            }
        }
        
        internal static string PreparingSettingWelcomeMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7216), Resources.resourceCulture);
            }
        }
        
        internal static string Preview {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7272), Resources.resourceCulture);
            }
        }
        
        internal static string Priority {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7290), Resources.resourceCulture);
            }
        }
        
        internal static string Properties {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7310), Resources.resourceCulture);
            }
        }
        
        internal static string PropertiesDetails() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7334), Resources.resourceCulture);
        }
        
        internal static string ProssingInProgress {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7362), Resources.resourceCulture);
            }
        }
        
        internal static string Providers {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7402), Resources.resourceCulture);
            }
        }
        
        internal static string Publisher {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7424), Resources.resourceCulture);
            }
        }
        
        internal static string PublisherArticalDetailsMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7446), Resources.resourceCulture);
            }
        }
        
        internal static string PublisherDetailsMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7502), Resources.resourceCulture);
            }
        }
        
        internal static string PublisherMoveMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7544), Resources.resourceCulture);
            }
        }
        
        internal static string PublisherWelcomeMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7580), Resources.resourceCulture);
            }
        }
        
        internal static string Ready() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7622), Resources.resourceCulture);
        }
        
        internal static string Refresh {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7648), Resources.resourceCulture);
            }
        }
        
        internal static string RepeatAll {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7666), Resources.resourceCulture);
            }
        }
        
        internal static string Replication {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7688), Resources.resourceCulture);
            }
        }
        
        internal static string ReplicationMessage1() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7714), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage2() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7806), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage3() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7898), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage4() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(7990), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage5() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8082), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage6() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8144), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage7() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8240), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage8() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8370), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage9() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8502), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage10() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8590), Resources.resourceCulture);
        }
        
        internal static string ReplicationMessage11() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8678), Resources.resourceCulture);
        }
        
        internal static string ReplicationDetails {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8766), Resources.resourceCulture);
            }
        }
        
        internal static string ReplicationType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8806), Resources.resourceCulture);
            }
        }
        
        internal static string ReplicationTypeMessage1() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8840), Resources.resourceCulture);
        }
        
        internal static string ReplicationTypeMessage2() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8906), Resources.resourceCulture);
        }
        
        internal static string ReplicationTypeMessage3() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(8962), Resources.resourceCulture);
        }
        
        internal static string ReplicitionManger {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9008), Resources.resourceCulture);
            }
        }
        
        internal static string Reset {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9046), Resources.resourceCulture);
            }
        }
        
        internal static string RestoreSettingDb {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1960), Resources.resourceCulture);
            }
        }
        
        internal static string ReStoreSettings {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9060), Resources.resourceCulture);
            }
        }
        
        internal static string Retry {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9094), Resources.resourceCulture);
            }
        }
        
        internal static string Return() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9108), Resources.resourceCulture);
        }
        
        internal static string RibbonStyle {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2384), Resources.resourceCulture);
            }
        }
        
        internal static string RibbonStyle_Office2010 {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9124), Resources.resourceCulture);
            }
        }
        
        internal static string RibbonStyle_OfficeSlim {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9172), Resources.resourceCulture);
            }
        }
        
        internal static string RibbonStyle_TabletOffice {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9220), Resources.resourceCulture);
            }
        }
        
        internal static string Run() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9272), Resources.resourceCulture);
        }
        
        internal static string RunAgain() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9282), Resources.resourceCulture);
        }
        
        internal static string Running() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9298), Resources.resourceCulture);
        }
        
        internal static string SameNode {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9316), Resources.resourceCulture);
            }
        }
        
        internal static string SameNodeAllTable {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9336), Resources.resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9372), Resources.resourceCulture);
            }
        }
        
        internal static string SaveChanges() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9384), Resources.resourceCulture);
        }
        
        internal static string SaveSuccses {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1996), Resources.resourceCulture);
            }
        }
        
        internal static string ScheduleDetails {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9410), Resources.resourceCulture);
            }
        }
        
        internal static string ScheduleTimes {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9444), Resources.resourceCulture);
            }
        }
        
        internal static string ScheduleType {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9474), Resources.resourceCulture);
            }
        }
        
        internal static string Secounds {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9502), Resources.resourceCulture);
            }
        }
        
        internal static string SelectSubsecriberDetails {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9522), Resources.resourceCulture);
            }
        }
        
        internal static string ServerAlradyExisit {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3120), Resources.resourceCulture);
            }
        }
        
        internal static string ServerDisplayNameAlradyExisit {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3160), Resources.resourceCulture);
            }
        }
        
        internal static string ServerDisplyName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9574), Resources.resourceCulture);
            }
        }
        
        internal static string ServerName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(1424), Resources.resourceCulture);
            }
        }
        
        internal static string Servers {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9610), Resources.resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9628), Resources.resourceCulture);
            }
        }
        
        internal static string SimelarNode {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9648), Resources.resourceCulture);
            }
        }
        
        internal static string Snapshot() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9674), Resources.resourceCulture);
        }
        
        internal static string SpacifyDataBase {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9698), Resources.resourceCulture);
            }
        }
        
        internal static string SpecifyServer() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9732), Resources.resourceCulture);
        }
        
        internal static string SpicifyArticalForPublisher {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9762), Resources.resourceCulture);
            }
        }
        
        internal static string SpicifyArticalForSubsecriber {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9818), Resources.resourceCulture);
            }
        }
        
        internal static string SpicyfySnapShotFolderPath {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9878), Resources.resourceCulture);
            }
        }
        
        internal static string SqlAuthintication {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9932), Resources.resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9970), Resources.resourceCulture);
            }
        }
        
        internal static string StartAt {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(9984), Resources.resourceCulture);
            }
        }
        
        internal static string StartDate {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10002), Resources.resourceCulture);
            }
        }
        
        internal static string StartTime {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10024), Resources.resourceCulture);
            }
        }
        
        internal static string State {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10046), Resources.resourceCulture);
            }
        }
        
        internal static string StopJobSync {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2516), Resources.resourceCulture);
            }
        }
        
        internal static string StopSync {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10060), Resources.resourceCulture);
            }
        }
        
        internal static string Style {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10080), Resources.resourceCulture);
            }
        }
        
        internal static string SubCountNotAvailable {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3284), Resources.resourceCulture);
            }
        }
        
        internal static string SubscriberDbVersionLess {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3434), Resources.resourceCulture);
            }
        }
        
        internal static string SubscriberDetailsMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10094), Resources.resourceCulture);
            }
        }
        
        internal static string SubsecriberDetailsMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10138), Resources.resourceCulture);
            }
        }
        
        internal static string Subsecriper {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10184), Resources.resourceCulture);
            }
        }
        
        internal static string SubsecriperMoveMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10210), Resources.resourceCulture);
            }
        }
        
        internal static string SubsecriperWelcomeMsg {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10250), Resources.resourceCulture);
            }
        }
        
        internal static string Succeed {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10296), Resources.resourceCulture);
            }
        }
        
        internal static string Success() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10314), Resources.resourceCulture);
        }
        
        internal static string Summary {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10336), Resources.resourceCulture);
            }
        }
        
        internal static string Sync {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10354), Resources.resourceCulture);
            }
        }
        
        internal static string SyncAll {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3028), Resources.resourceCulture);
            }
        }
        
        internal static string SyncAllJob {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10366), Resources.resourceCulture);
            }
        }
        
        internal static string SyncJob() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10390), Resources.resourceCulture);
        }
        
        internal static string SyncLast100 {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2972), Resources.resourceCulture);
            }
        }
        
        internal static string SyncLast24Houers {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2878), Resources.resourceCulture);
            }
        }
        
        internal static string SyncLast2Days {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2914), Resources.resourceCulture);
            }
        }
        
        internal static string SyncLastWeek {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2944), Resources.resourceCulture);
            }
        }
        
        internal static string SyncOnlyError {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2998), Resources.resourceCulture);
            }
        }
        
        internal static string SyncStatus() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10410), Resources.resourceCulture);
        }
        
        internal static string Systype {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10450), Resources.resourceCulture);
            }
        }
        
        internal static string TaskDone {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3222), Resources.resourceCulture);
            }
        }
        
        internal static string Tools {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10468), Resources.resourceCulture);
            }
        }
        
        internal static string ToSubscriberWithEdit {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2784), Resources.resourceCulture);
            }
        }
        
        internal static string ToSubscriberWithOutEdit {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2828), Resources.resourceCulture);
            }
        }
        
        internal static string TwoSide {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(2766), Resources.resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10482), Resources.resourceCulture);
            }
        }
        
        internal static string Update() {
            return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10494), Resources.resourceCulture);
        }
        
        internal static string UploadedCommands {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10512), Resources.resourceCulture);
            }
        }
        
        internal static string UserMessages {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10548), Resources.resourceCulture);
            }
        }
        
        internal static string UserName {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10576), Resources.resourceCulture);
            }
        }
        
        internal static string View {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10596), Resources.resourceCulture);
            }
        }
        
        internal static string WeeksOn {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10608), Resources.resourceCulture);
            }
        }
        
        internal static string WindowsAuthintication {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10626), Resources.resourceCulture);
            }
        }
        
        internal static string Winner {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(10672), Resources.resourceCulture);
            }
        }
        
        internal static string WizardBackButtonText {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3848), Resources.resourceCulture);
            }
        }
        
        internal static string WizardCancelButtonText {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3800), Resources.resourceCulture);
            }
        }
        
        internal static string WizardFinishButtonText {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3752), Resources.resourceCulture);
            }
        }
        
        internal static string WizardNextButtonText {
            get {
                return Resources.ResourceManager.GetString(EncodedStrings.StringTable.Get(3708), Resources.resourceCulture);
            }
        }
    }
}

#pragma warning restore CS1591, CS0108
