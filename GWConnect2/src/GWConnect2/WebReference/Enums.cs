namespace GWConnect2.WebReference {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum AgeAction {

        /// <remarks/>
        archive,

        /// <remarks/>
        delete,

        /// <remarks/>
        retain,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum AppointmentConflict {

        /// <remarks/>
        Yes,

        /// <remarks/>
        No,

        /// <remarks/>
        Ignore,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum AttachmentFlags {

        /// <remarks/>
        ComputeHash,

        /// <remarks/>
        Deflate,

        /// <remarks/>
        ReturnData,

        /// <remarks/>
        ReturnPath,

        /// <remarks/>
        Mime,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum CalendarFolderFlags {

        /// <remarks/>
        ShowInList,

        /// <remarks/>
        DontIncludeContent,

        /// <remarks/>
        Publish,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum CalendarPublishRange {

        /// <remarks/>
        EntireCalendar,

        /// <remarks/>
        Relative,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum CalendarViewType {

        /// <remarks/>
        day,

        /// <remarks/>
        month,

        /// <remarks/>
        multiUser,

        /// <remarks/>
        week,

        /// <remarks/>
        year,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum CategoryType {

        /// <remarks/>
        Normal,

        /// <remarks/>
        Personal,

        /// <remarks/>
        FollowUp,

        /// <remarks/>
        Urgent,

        /// <remarks/>
        LowPriority,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ColumnType {

        /// <remarks/>
        Windows,

        /// <remarks/>
        Java,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ContactType {

        /// <remarks/>
        Contact,

        /// <remarks/>
        Group,

        /// <remarks/>
        Resource,

        /// <remarks/>
        Organization,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum CursorSeek {

        /// <remarks/>
        current,

        /// <remarks/>
        start,

        /// <remarks/>
        end,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum CustomType {

        /// <remarks/>
        String,

        /// <remarks/>
        Numeric,

        /// <remarks/>
        Date,

        /// <remarks/>
        Binary,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum DeltaSyncType {

        /// <remarks/>
        add,

        /// <remarks/>
        delete,

        /// <remarks/>
        update,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum DisplayFolderType {

        /// <remarks/>
        Calendar,

        /// <remarks/>
        Checklist,

        /// <remarks/>
        Contacts,

        /// <remarks/>
        ContactsPersonal,

        /// <remarks/>
        ContactsOffice,

        /// <remarks/>
        ContactsUserDefined,

        /// <remarks/>
        DiscussionThread,

        /// <remarks/>
        DiscussionThreadList,

        /// <remarks/>
        Documents,

        /// <remarks/>
        Draft,

        /// <remarks/>
        Mailbox,

        /// <remarks/>
        MAPIRoot,

        /// <remarks/>
        Newsgroup,

        /// <remarks/>
        NNTPServer,

        /// <remarks/>
        Normal,

        /// <remarks/>
        PanelCalendar,

        /// <remarks/>
        PanelChecklist,

        /// <remarks/>
        PanelRecentActivity,

        /// <remarks/>
        PanelSummaryCalendar,

        /// <remarks/>
        PanelUnreadItems,

        /// <remarks/>
        Query,

        /// <remarks/>
        QueryResults,

        /// <remarks/>
        SentItems,

        /// <remarks/>
        TaskList,

        /// <remarks/>
        Toolbar,

        /// <remarks/>
        Trash,

        /// <remarks/>
        Unknown,

        /// <remarks/>
        UserDefined,

        /// <remarks/>
        VersionList,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum DisplaySettingsType {

        /// <remarks/>
        Folder,

        /// <remarks/>
        FolderDefault,

        /// <remarks/>
        Panel,

        /// <remarks/>
        PanelTemplate,

        /// <remarks/>
        Unknown,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum DistributionType {

        /// <remarks/>
        TO,

        /// <remarks/>
        CC,

        /// <remarks/>
        BC,

        /// <remarks/>
        replyTo,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/events")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum EventType {

        /// <remarks/>
        AddressBookAdd,

        /// <remarks/>
        AddressBookDelete,

        /// <remarks/>
        AddressBookModify,

        /// <remarks/>
        AddressBookItemAdd,

        /// <remarks/>
        AddressBookItemDelete,

        /// <remarks/>
        AddressBookItemModify,

        /// <remarks/>
        FolderAccept,

        /// <remarks/>
        FolderAdd,

        /// <remarks/>
        FolderDelete,

        /// <remarks/>
        FolderItemAdd,

        /// <remarks/>
        FolderItemDelete,

        /// <remarks/>
        FolderItemMove,

        /// <remarks/>
        FolderModify,

        /// <remarks/>
        ItemAccept,

        /// <remarks/>
        ItemArchive,

        /// <remarks/>
        ItemComplete,

        /// <remarks/>
        ItemDecline,

        /// <remarks/>
        ItemDelete,

        /// <remarks/>
        ItemMarkPrivate,

        /// <remarks/>
        ItemMarkRead,

        /// <remarks/>
        ItemMarkUnread,

        /// <remarks/>
        ItemModify,

        /// <remarks/>
        ItemPurge,

        /// <remarks/>
        ItemUnarchive,

        /// <remarks/>
        ItemUndelete,

        /// <remarks/>
        Login,

        /// <remarks/>
        Logout,

        /// <remarks/>
        ProxyAccessAdd,

        /// <remarks/>
        ProxyAccessModify,

        /// <remarks/>
        ProxyAccessDelete,

        /// <remarks/>
        ProxyLogin,

        /// <remarks/>
        SessionTimedOut,

        /// <remarks/>
        TrustedApplicationLogin,

        /// <remarks/>
        ItemMarkUnprivate,

        /// <remarks/>
        ItemUnaccept,

        /// <remarks/>
        ItemUncomplete,

        /// <remarks/>
        PersonalGroupItemAdd,

        /// <remarks/>
        PersonalGroupItemDelete,

        /// <remarks/>
        UserMoveComplete,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum Execution {

        /// <remarks/>
        Startup,

        /// <remarks/>
        Exit,

        /// <remarks/>
        New,

        /// <remarks/>
        FolderOpen,

        /// <remarks/>
        FolderClose,

        /// <remarks/>
        FolderNew,

        /// <remarks/>
        Completed,

        /// <remarks/>
        User,

        /// <remarks/>
        Unknown,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum FilterDate {

        /// <remarks/>
        Today,

        /// <remarks/>
        Tomorrow,

        /// <remarks/>
        ThisMonth,

        /// <remarks/>
        ThisWeek,

        /// <remarks/>
        ThisYear,

        /// <remarks/>
        Yesterday,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum FilterOp {

        /// <remarks/>
        and,

        /// <remarks/>
        or,

        /// <remarks/>
        not,

        /// <remarks/>
        eq,

        /// <remarks/>
        ne,

        /// <remarks/>
        gt,

        /// <remarks/>
        lt,

        /// <remarks/>
        gte,

        /// <remarks/>
        lte,

        /// <remarks/>
        contains,

        /// <remarks/>
        containsWord,

        /// <remarks/>
        begins,

        /// <remarks/>
        exists,

        /// <remarks/>
        notExist,

        /// <remarks/>
        isOf,

        /// <remarks/>
        isNotOf,

        /// <remarks/>
        fieldEqual,

        /// <remarks/>
        fieldGTE,

        /// <remarks/>
        fieldGT,

        /// <remarks/>
        fieldLTE,

        /// <remarks/>
        fieldLT,

        /// <remarks/>
        fieldNE,

        /// <remarks/>
        fieldDateEqual,

        /// <remarks/>
        bitCare,

        /// <remarks/>
        notContains,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum FolderACLStatus {

        /// <remarks/>
        pending,

        /// <remarks/>
        accepted,

        /// <remarks/>
        deleted,

        /// <remarks/>
        opened,

        /// <remarks/>
        owner,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum FolderType {

        /// <remarks/>
        Mailbox,

        /// <remarks/>
        SentItems,

        /// <remarks/>
        Draft,

        /// <remarks/>
        Trash,

        /// <remarks/>
        Calendar,

        /// <remarks/>
        Contacts,

        /// <remarks/>
        Documents,

        /// <remarks/>
        Checklist,

        /// <remarks/>
        Cabinet,

        /// <remarks/>
        MAPIRoot,

        /// <remarks/>
        Normal,

        /// <remarks/>
        NNTPServer,

        /// <remarks/>
        NNTPNewsGroup,

        /// <remarks/>
        IMAP,

        /// <remarks/>
        Query,

        /// <remarks/>
        Root,

        /// <remarks/>
        JunkMail,

        /// <remarks/>
        Notes,

        /// <remarks/>
        RSS,

        /// <remarks/>
        Subscribe,

        /// <remarks/>
        UserContacts,

        /// <remarks/>
        Proxy,

        /// <remarks/>
        Teaming,

        /// <remarks/>
        TeamingMyTeams,

        /// <remarks/>
        TeamingFavorites,

        /// <remarks/>
        Undefined,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum Frequency {

        /// <remarks/>
        Daily,

        /// <remarks/>
        Weekly,

        /// <remarks/>
        Monthly,

        /// <remarks/>
        Yearly,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum HTMLImages {

        /// <remarks/>
        always,

        /// <remarks/>
        never,

        /// <remarks/>
        checkFrequentContacts,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ItemClass {

        /// <remarks/>
        Public,

        /// <remarks/>
        Private,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ItemOptionsPriority {

        /// <remarks/>
        High,

        /// <remarks/>
        Standard,

        /// <remarks/>
        Low,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ItemSecurity {

        /// <remarks/>
        Normal,

        /// <remarks/>
        Proprietary,

        /// <remarks/>
        Confidential,

        /// <remarks/>
        Secret,

        /// <remarks/>
        TopSecret,

        /// <remarks/>
        ForYourEyesOnly,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ItemSource {

        /// <remarks/>
        received,

        /// <remarks/>
        sent,

        /// <remarks/>
        draft,

        /// <remarks/>
        personal,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/events")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum ItemType {

        /// <remarks/>
        AddressBookItem,

        /// <remarks/>
        Appointment,

        /// <remarks/>
        CalendarItem,

        /// <remarks/>
        Contact,

        /// <remarks/>
        Group,

        /// <remarks/>
        Mail,

        /// <remarks/>
        Note,

        /// <remarks/>
        Organization,

        /// <remarks/>
        PhoneMessage,

        /// <remarks/>
        Resource,

        /// <remarks/>
        Task,

        /// <remarks/>
        DocumentRef,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum JunkHandlingListType {

        /// <remarks/>
        junk,

        /// <remarks/>
        block,

        /// <remarks/>
        trust,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum JunkMatchType {

        /// <remarks/>
        email,

        /// <remarks/>
        domain,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum LinkType {

        /// <remarks/>
        forward,

        /// <remarks/>
        reply,

        /// <remarks/>
        draft,

        /// <remarks/>
        resend,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum MessageList {

        /// <remarks/>
        All,

        /// <remarks/>
        Modified,

        /// <remarks/>
        New,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum NotificationType {

        /// <remarks/>
        SharedAddressBook,

        /// <remarks/>
        SharedFolder,

        /// <remarks/>
        SharedCalendar,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum OccurrenceType {

        /// <remarks/>
        First,

        /// <remarks/>
        Second,

        /// <remarks/>
        Third,

        /// <remarks/>
        Fourth,

        /// <remarks/>
        Fifth,

        /// <remarks/>
        Last,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum PhoneNumberType {

        /// <remarks/>
        Fax,

        /// <remarks/>
        Home,

        /// <remarks/>
        Mobile,

        /// <remarks/>
        Office,

        /// <remarks/>
        Pager,

        /// <remarks/>
        CallBack,

        /// <remarks/>
        Office2,

        /// <remarks/>
        Radio,

        /// <remarks/>
        Car,

        /// <remarks/>
        Other,

        /// <remarks/>
        Telex,

        /// <remarks/>
        ISDN,

        /// <remarks/>
        Assistant,

        /// <remarks/>
        Home2,

        /// <remarks/>
        FaxOffice,

        /// <remarks/>
        FaxHome,

        /// <remarks/>
        TTYTDD,

        /// <remarks/>
        Company,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum PostalAddressType {

        /// <remarks/>
        Home,

        /// <remarks/>
        Office,

        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum RecipientType {

        /// <remarks/>
        User,

        /// <remarks/>
        Resource,

        /// <remarks/>
        PersonalGroup,

        /// <remarks/>
        SystemGroup,

        /// <remarks/>
        PersonalGroupMember,

        /// <remarks/>
        SystemGroupMember,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum RetractType {

        /// <remarks/>
        myMailbox,

        /// <remarks/>
        recipientMailboxes,

        /// <remarks/>
        allMailboxes,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    public enum AcceptLevel {

        /// <remarks/>
        Free,

        /// <remarks/>
        Tentative,

        /// <remarks/>
        Busy,

        /// <remarks/>
        OutOfOffice,

        /// <remarks/>
        NoDisplay,
    }
}
