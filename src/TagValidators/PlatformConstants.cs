/*
 * Holds tag strings as constants in the nested Tags class, plus two arrays picked from them:
 * ForbiddenTags with two entries and FreePassTags with twenty-six. Nothing here runs logic.
 * Whatever reads these values compares them as text, so the literal value counts, not the
 * constant's name. Most values are hyphenated words, many shaped "A-Of-B", and several names
 * differ noticeably from their values.
 */
namespace TagValidators
{
    public class PlatformConstants
    {
        /// <summary>
        /// Both arrays are static readonly and built only from const strings, so declaring this one
        /// before the nested Tags class is fine. No tag appears in both this array and
        /// FreePassTags. Only the array reference is fixed, so writing an element would change it
        /// for every reader.
        /// </summary>
        public static readonly string[] ForbiddenTags = new string[] { Tags.UserFollowCompany, Tags.PersonForRm };

        /// <summary>
        /// Every member is const, so its literal is copied into each caller at compile time. After
        /// a value changes, other assemblies that use it must be rebuilt or they keep the old text.
        /// Default string equality is ordinal and case-sensitive, so "Post" and "post" do not
        /// match.
        /// </summary>
        public class Tags
        {
            /// <summary>
            /// PostOwner and LikeOwner are not in FreePassTags, while Post and Comment below are.
            /// </summary>
            public const string PostOwner = "Post-Owner";
            public const string Post = "Post";
            public const string Comment = "Comment";
            public const string LikeOwner = "Like-Owner";
            /// <summary>
            /// Like most paired values, this one joins two parts with "-Of-", here Comment and
            /// Post.
            /// </summary>
            public const string CommentOfPost = "Comment-Of-Post";
            public const string BusinessfileOfFile = "Business-File-Of-File";
            public const string VoiceOveredAudioFileOfAudioFile = "Voice-Overed-Audio-File-Of-Audio-File";
            public const string FileInUserCart = "File-In-User-Cart";
            public const string BusinessFile = "Business-File";
            public const string AudioConnector = "Audio-Connector";
            public const string PurchasedFileOfFile = "Purchased-File-Of-File";
            public const string IsAnAudio = "Is-An-Audio";
            public const string PersonForUser = "Person-For-User";
            /// <summary>
            /// This constant and PersonForRm on the next line are the two entries of ForbiddenTags.
            /// </summary>
            public const string UserFollowCompany = "User-Follow-Company";
            public const string PersonForRm = "Person-For-RM";
            public const string UserOfNwp = "User-Of-NWP";
            /// <summary>
            /// Values mix styles. Some hyphenate every word, like "Person-For-User", while others
            /// keep camel-cased words, like "SupportTicket-For-MessageThread". A value therefore
            /// cannot be rebuilt from its name by one fixed rule.
            /// </summary>
            public const string SupportTicketForMessageThread = "SupportTicket-For-MessageThread";
            public const string Friend = "Friend";
            public const string FileInUserWishList = "File-In-User-Wishlist";
            public const string ThreadForNetworkPartner = "Thread-For-NetworkPartner";
            public const string ThreadForRM = "Thread-For-RM";
            public const string SupportTicketForBenefit = "SupportTicket-For-Benefit";
            /// <summary>
            /// Person, SupportTicket, RegisteredUser and File are all FreePassTags entries.
            /// </summary>
            public const string Person = "Person";
            public const string SupportTicket = "SupportTicket";
            public const string RegisteredUser = "Registered-User";
            public const string File = "File";
            public const string MessageThread = "MessageThread";
            public const string IsAText = "Is-A-Text";
            public const string IsAnExternalUrlPreview = "Is-An-External-Url-Preview";
            public const string IsAnImage = "Is-An-Image";
            public const string PurchasedFile = "Purchased-File";
            public const string Feedback = "Feedback";
            public const string SearchResult = "Search-Result";
            public const string CommentOwner = "Comment-Owner";
            public const string GeneralSupportTicket = "GeneralSupportTicket";
            public const string ProductQueryTicket = "ProductQueryTicket";
            public const string MessageThreadForGeneralSupport = "MessageThread-For-GeneralSupport";
            /// <summary>
            /// The name is spelled OwnerofJam, but the value is "Owner-Of-Jam" with a capital O;
            /// matching uses the value.
            /// </summary>
            public const string OwnerofJam = "Owner-Of-Jam";
            public const string ParentJamOfAJam = "ParentJam-Of-A-Jam";
            public const string RootJamOfAJam = "RootJam-Of-A-Jam";
            public const string IsAJam = "Is-A-Jam";
            public const string Dictionary = "Dictionary";
            public const string CollaboratorOfJam = "Collaborator-Of-Jam";
            public const string IsAWaveGraph = "Is-A-Wave-Graph";
            /// <summary>
            /// The value shortens parts of the name, to "WG" and "Conv", so searching for the
            /// name's words will not find data stored under this value.
            /// </summary>
            public const string WaveGraphFixedOfConvAudioFile = "WG-Fixed-Of-Conv-Audio-File";
            public const string ConvertedAudioFileOfAudioFile = "Conv-Audio-File-Of-Audio-File";
            public const string WaveGraphDynamicOfConvAudioFile = "WG-Dynamic-Of-Conv-Audio-File";
            public const string IsASocialShareContent = "Is-A-SocialShareContent";
            public const string ProfileImageOfUser = "Profile-Image-Of-User";
            public const string ProfileImageOfPerson = "Profile-Image-Of-Person";


            public const string IsAnInvestmentBond = "Is-An-InvestmentBond";

            public const string IsAnInvestment = "Is-An-Investment";
            /// <summary>
            /// These four names say WELVENIA while their values say PRIVALIO; any data that stores
            /// or sends the tag carries the PRIVALIO text.
            /// </summary>
            public const string IsWELVENIACountry = "Is-A-PRIVALIOCountry";
            public const string IsWELVENIADocument = "Is-A-PRIVALIODocument";
            public const string IsWELVENIADocumentCategory = "Is-A-PRIVALIODocumentCategory";
            public const string IsWELVENIADocumentType = "Is-A-PRIVALIODocumentType";

            public const string FileOfPRIVALIODocument = "File-Of-PRIVALIO-Document";
            /// <summary>
            /// This value hyphenates PRIVALIO and Document ("Is-A-PRIVALIO-Document-For-AllFiles"),
            /// unlike IsWELVENIADocument's "Is-A-PRIVALIODocument", so the two differ in more than
            /// the suffix.
            /// </summary>
            public const string IsWELVENIADocumentForAllFiles = "Is-A-PRIVALIO-Document-For-AllFiles";

            public const string AdvisorOfPerson = "Advisor-Of-Person";
            public const string CarrierOfPerson = "Carrier-Of-Person";
            public const string CountryOfPerson = "Country-Of-Person";
            /// <summary>
            /// Same split as the country and document tags: WELVENIA in the name,
            /// "Is-A-PRIVALIO-Carrier" as the value.
            /// </summary>
            public const string IsWELVENIACarrier = "Is-A-PRIVALIO-Carrier";
            public const string KCPOfPerson = "KCP-Of-Person";
            public const string OpsOfPerson = "Ops-Of-Person";

            public const string TemporaryProfileUpdateRequest = "Temporary-Profile-Update-Request";

            public const string IsAnExternalUser = "Is-An-External-User";

            public const string FileForNetworkPartner = "File-For-NetworkPartner";
            public const string NetworkPartner = "NetworkPartner";
            public const string NetworkPartnerOfPerson = "NetworkPartner-Of-Person";

            /// <summary>
            /// These two are the only all-lowercase values, so a case-sensitive check against
            /// "External-Manager" will not match.
            /// </summary>
            public const string ExternalManager = "external-manager";
            public const string ExternalSales = "external-sales";

            public const string IsWELVENIACorporateNews = "Is-A-PRIVALIO-Corporate-News";

            public const string IsInvestmentBondForSave = "Is-Investment-Bond-For-Save";

            public const string IsBlankAdmin = "Is-Blank-Admin";

            public const string IsACategory = "Is-A-Category";
            public const string NewsOfGenericCategory = "News-Of-GenericCategory";
            public const string OrganizationOfPerson = "Organization-Of-Person";
            public const string IsAnOrganization = "Is-An-Organization";
            /// <summary>
            /// The names spell out InternalSalesManager, but the values begin with "ISM". This pair
            /// differs only by Internal versus External.
            /// </summary>
            public const string InternalSalesManagerOfInternalUser = "ISM-Of-Internal-User";
            public const string InternalSalesManagerOfExternalUser = "ISM-Of-External-User";
            public const string CollaboratorOfPRIVALIOWorkflow = "Collaborator-Of-PRIVALIOWorkflow";
            public const string IsAWorkflowPathDefined = "Is-A-WorkflowPathDefined";
            public const string OwnerOfPRIVALIOWorkflow = "Owner-Of-PRIVALIOWorkflow";
            public const string PRIVALIOWorkflowOfWorkflowPathDefined = "PRIVALIOWorkflow-Of-WorkflowPathDefined";
            /// <summary>
            /// The value keeps exactly this spelling, "WorkflowInstences-Of-PRIVALIOWrokflow", and
            /// any lookup must use the text as written to match.
            /// </summary>
            public const string WorkflowInstencesOfPRIVALIOWrokflow = "WorkflowInstences-Of-PRIVALIOWrokflow";
            public const string WorkflowOfWorkflowPathDefined = "Workflow-Of-WorkflowPathDefined";
            public const string InstanceOfWorkflowPathDefined = "Instance-Of-WorkflowPathDefined";
            public const string FileOfWorkflowEntity = "File-Of-WorkflowEntity";

            public const string IsValidEmailForDiscussion = "Is-Valid-Email-For-Discussion";

            public const string ProfileImageOfCustomer = "Profile-Image-Of-Customer";

            public const string CustomerContractMessageThread = "Customer-Contract-Message-Thread";
            public const string NwpPortfolioMessageThread = "Nwp-Portfolio-Message-Thread";
            public const string CustomerGTMessageThread = "Customer-GT-Message-Thread";
            public const string CustomerQuoteMessageThread = "Customer-Quote-Message-Thread";
            public const string NetworkPartnerGTMessageThread = "Network-Partner-GT-Message-Thread";
            public const string NSQDiscussionMessageThread = "NSQ-Discussion-Message-Thread";
            public const string NwpOpportunityMessageThread = "Nwp-Opportunity-Message-Thread";
            public const string ContactPersonOfBeneficiary = "ContactPerson-Of-Beneficiary";
            public const string ContactPersonOfContactDetail = "ContactPerson-Of-ContactDetail";
            public const string ContactPersonOfDeclaration = "ContactPerson-Of-Declaration";

            public const string FileOfDeclaratContactPerson = "File-Of-Declaration-ContactPerson";


            /// <summary>
            /// From here, several names start with Is while their values have no "Is-A" prefix;
            /// IsABeneficiary, for example, holds just "Beneficiary". IsAuthorisedSignatory is the
            /// one in this run that keeps "Is-A-".
            /// </summary>
            public const string IsABeneficiary = "Beneficiary";

            public const string IsAEmployee = "Employee";

            public const string IsAuthorisedSignatory = "Is-A-AuthorisedSignatory";

            public const string IsCompanyBasicInfo = "CompanyBasicInfo";

            public const string IsCompanyInformation = "CompanyInformation";

            public const string IsContactDetail = "ContactDetail";

            public const string IsContactPerson = "ContactPerson";

            public const string IsPremium = "Premium";

            public const string IsUploadLegalDocument = "UploadLegalDocument";

            public const string IsASupportingDocument = "Is-A-SupportingDocument";

            public const string SupportingDocumentOfWorkflowPathDefined = "SupportingDocument-Of-WorkflowPathDefined";
            public const string FileOfPRIVALIOWorkflow = "File-Of-PRIVALIOWorkflow";
            public const string FileOfSupportingDocument = "File-Of-SupportingDocument";
            public const string IsASupportingDocumentConfig = "Is-A-SupportingDocumentConfig";
            public const string SupportingDocumentConfigOfWorkflowPathDefined = "SupportingDocumentConfig-Of-WorkflowPathDefined";
            public const string SupportingDocumentOfPRIVALIOWorkflow = "SupportingDocument-Of-PRIVALIOWorkflow";
            public const string IsAReportInformation = "Is-A-ReportInformation";
            public const string IsAReportOfOrganization = "Is-A-Report-Of-Organization";

            public const string IsAnOrganizationOfDALVABEX = "Is-An-Organization-Of-DALVABEX";

            public const string FileOfSignatoryInformation = "File-Of-SignatoryInformation";

            public const string IsASignatoryInformation = "Is-A-SignatoryInformation";

            public const string SignatoryInformationOfPRIVALIOWorkflow = "SignatoryInformation-Of-PRIVALIOWorkflow";


            public const string AuditorOfClientSite = "Auditor-Of-Client-Site";

            /// <summary>
            /// The name ends in Client, but the value ends "-Client-Site", in line with the
            /// neighbouring client-site values.
            /// </summary>
            public const string ContactPersonOfClient = "Contact-Person-Of-Client-Site";

            public const string ExternalAuditorOfAudit = "External-Auditor-Of-Audit";

            public const string FileOfClientSite = "File-Of-Client-Site";

            public const string InternalManagerOfAudit = "Internal-Manager-Of-Audit";

            public const string IsValidAudit = "Is-Valid-Audit";

            public const string IsValidClientSite = "Is-Valid-Client-Site";

            public const string SiteManagerOfClientSite = "Site-Manager-Of-Client-Site";

            /// <summary>
            /// Each Is-Valid-X-Of-Y value except Verdict-Of-Person joins two parts that also have
            /// their own Is-Valid tag further down, such as Team and Tournament here.
            /// </summary>
            public const string IsValidTeamOfTournament = "Is-Valid-Team-Of-Tournament";

            public const string IsValidLocationOfTournament = "Is-Valid-Location-Of-Tournament";

            public const string IsValidGameOfTournament = "Is-Valid-Game-Of-Tournament";

            public const string IsValidAthleteOfTeam = "Is-Valid-Athlete-Of-Team";

            public const string IsValidOfficialOfTeam = "Is-Valid-Official-Of-Team";

            public const string IsValidClipOfScene = "Is-Valid-Clip-Of-Scene";

            public const string IsValidVerdictOfPerson = "Is-Valid-Verdict-Of-Person";

            public const string IsValidVerdictOfScene = "Is-Valid-Verdict-Of-Scene";

            public const string IsValidSceneOfGame = "Is-Valid-Scene-Of-Game";

            public const string IsValidCameraOfScene = "Is-Valid-Camera-Of-Scene";

            /// <summary>
            /// The single-entity Is-Valid tags from here on appear in neither ForbiddenTags nor
            /// FreePassTags.
            /// </summary>
            public const string IsValidTournament = "Is-Valid-Tournament";

            public const string IsValidAthlete = "Is-Valid-Athlete";

            public const string IsValidOfficial = "Is-Valid-Official";

            public const string IsValidGame = "Is-Valid-Game";

            public const string IsValidTeam = "Is-Valid-Team";

            public const string IsValidDisciplinary = "Is-Valid-Disciplinary";

            public const string IsValidCamera = "Is-Valid-Camera";

            public const string IsValidVerdict = "Is-Valid-Verdict";

            public const string IsValidScene = "Is-Valid-Scene";

            public const string IsValidLocation = "Is-Valid-Location";

            public const string IsValidClip = "Is-Valid-Clip";
        }

        /// <summary>
        /// Twenty-six entries, each referenced by constant, so a changed value in Tags carries over
        /// without editing this list. None of them is in ForbiddenTags.
        /// </summary>
        public static readonly string[] FreePassTags = new string[] { Tags.Person, Tags.SupportTicket, Tags.RegisteredUser, Tags.BusinessFile, Tags.IsAnAudio, Tags.MessageThread, Tags.Comment, Tags.Post, Tags.File, Tags.IsAText, Tags.IsAnExternalUrlPreview, Tags.IsAnImage, Tags.PurchasedFile, Tags.ThreadForNetworkPartner, Tags.ThreadForRM, Tags.Feedback, Tags.SearchResult, Tags.CommentOwner, Tags.GeneralSupportTicket, Tags.MessageThreadForGeneralSupport, Tags.OwnerofJam, Tags.ParentJamOfAJam, Tags.RootJamOfAJam, Tags.IsAJam, Tags.Dictionary, Tags.ProductQueryTicket };
    }
}
